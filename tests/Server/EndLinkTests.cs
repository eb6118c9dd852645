using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BPMNDesigner.Tests.BusinessRules;
using BPMNDesigner.Tests.Designer;
using BPMNDesignerPackages;
using BPMNDesignerPackages.Service;
using BPMNDesignerPackages.TeldeVex;
using Elrevio.LorneZa.Helpers.Compression;
using Microsoft.VisualStudio.Shell;
using Xunit;

namespace BPMNDesigner.Tests.Server
{
    [Collection("Designer server")]
    public class EndLinkTests
    {
        private const string Definition = "<BPDefinition><JalrevikBPEngine><BusinessProcess><Properties><Synchronize><Servers><Server><ServerId>http://127.0.0.1/pectrasoapport</ServerId><PngId>3</PngId>"
            + "<Organizations><Organization><OrgId>1</OrgId><UOId>2</UOId><OrgDescription>Sede central - Sucursales</OrgDescription><Profiles><Profile><PrfId>Comprador</PrfId></Profile></Profiles></Organization></Organizations>"
            + "</Server></Servers></Synchronize><Description><Languages><Language><Default>1</Default><Description>Pedidos</Description><LanguageId>Spanish</LanguageId></Language></Languages></Description></Properties></BusinessProcess></JalrevikBPEngine></BPDefinition>";

        [Fact]
        public void EndLink_PointsAtAStartLinkOfAnotherProcess()
        {
            using (Installation oMachine = new Installation())
            {
                oMachine.Connect();
                PxyService oService = new PxyService();
                oService.BusinessProcessAdd(3, 1, "Pedidos", Definition, "http://127.0.0.1/pectrasoapport", 1);
                oService.BusinessProcessBPMNAdd(3, 1, new List<BusinessProcessBPMNDefinition> { new BusinessProcessBPMNDefinition
                {
                    NetId = Guid.Empty.ToString(), ParentNetId = Guid.Empty.ToString(), ProcessName = "Pedidos", LevelNet = 0, StartLinks = "4^Alta de pedido^0|",
                    PbpxDefinition = CompressionHelper.Compress(File.ReadAllText(DesignerHost.DataFile("Proceso.pbpx"))), PbpxDefinitionDiag = CompressionHelper.Compress(File.ReadAllText(DesignerHost.DataFile("Proceso.pbpx.diagram")))
                } });

                oMachine.Ui.On<frmEndLink>(f =>
                {
                    TreeView oTree = Ui.Get<TreeView>(f, "tvProcesses");
                    oTree.SelectedNode = Walk(oTree.Nodes).First(n => n.Level == 4);
                    Ui.Get<DataGridView>(f, "dataGridView2").Rows[0].Selected = true;
                    Ui.Click(f, "button1");
                });
                string[] szResult = ((ISrvDesigner)Package.GetGlobalService(typeof(SSrvDesigner))).ShowEndLinkConfig("9", "Enlace", "", "", Guid.NewGuid().ToString());
                oMachine.Done();
                Assert.Equal("HTTP://127.0.0.1/pectrasoapport|admin|admin|1|2|Comprador|3|1|4|Alta de pedido|0", string.Join("|", szResult[1].Split('|').Select(s => s.Trim())));
            }
        }

        private static IEnumerable<TreeNode> Walk(TreeNodeCollection poNodes)
        {
            return poNodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Walk(n.Nodes)));
        }
    }
}
