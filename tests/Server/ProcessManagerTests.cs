using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BPMNDesigner.Tests.BusinessRules;
using BPMNDesigner.Tests.Designer;
using BPMNDesignerPackages;
using BPMNDesignerPackages.Service;
using BPMNDesignerPackages.TeldeVex;
using Elrevio.LorneZa.Helpers.Compression;
using Xunit;

namespace BPMNDesigner.Tests.Server
{
    [Collection("Designer server")]
    public class ProcessManagerTests
    {
        private static BusinessProcessBPMNDefinition Net(string pszFile, string pszName, int piLevel)
        {
            return new BusinessProcessBPMNDefinition
            {
                NetId = Guid.Empty.ToString(), ParentNetId = Guid.Empty.ToString(), ProcessName = pszName, LevelNet = piLevel, StartLinks = "",
                PbpxDefinition = CompressionHelper.Compress(File.ReadAllText(DesignerHost.DataFile(pszFile))),
                PbpxDefinitionDiag = CompressionHelper.Compress(File.ReadAllText(DesignerHost.DataFile(pszFile + ".diagram")))
            };
        }

        private static TreeNode Version(TreeView poTree, string pszText)
        {
            return poTree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text.StartsWith(pszText));
        }

        /// <summary>
        /// The dialog's loader has filled the tree. Its Load runs Application.DoEvents before it starts the loader, so a step
        /// taken as soon as the dialog shows would run before the loader and race it.
        /// </summary>
        private static bool Loaded(frmProcessManager poForm)
        {
            return !Ui.Get<BackgroundWorker>(poForm, "bgWorkerProcess").IsBusy && Ui.Get<TreeView>(poForm, "tvProcesses").Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count) >= 2;
        }

        [Fact]
        public void ProcessManager_ActivatesDeletesAndSavesALocalCopy()
        {
            string szFolder = Path.Combine(Path.GetTempPath(), "manager-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(szFolder);
            using (Installation oMachine = new Installation())
            {
                oMachine.Connect();
                PxyService oService = new PxyService();
                foreach (int iVersion in new[] { 1, 2 })
                    oService.BusinessProcessAdd(7, iVersion, "Compras", "<BPDefinition><JalrevikBPEngine><BusinessProcess><Properties><Description><Languages><Language><Default>1</Default><Description>Compras</Description><LanguageId>Spanish</LanguageId></Language></Languages></Description></Properties></BusinessProcess></JalrevikBPEngine></BPDefinition>", "http://127.0.0.1/pectrasoapport", 1);
                oService.BusinessProcessBPMNAdd(7, 1, new List<BusinessProcessBPMNDefinition> { Net("Proceso.pbpx", "Compras", 0), Net(@"Sub-Processes\5-Revision.pbpx", "5-Revision", 1) });
                FolderBrowserDialog oFolders = null;
                // Activating and deleting refresh the versions with Application.DoEvents, which would run the next step inside the
                // refresh: that step waits until the refresh has replaced the version node the last one acted on and has ended.
                TreeNode oActedOn = null;
                Func<frmProcessManager, bool> fRefreshed = f => f.Cursor == Cursors.Default && Ui.Get<TreeView>(f, "tvProcesses").Nodes.Cast<TreeNode>().All(n => !n.Nodes.Contains(oActedOn));

                oMachine.Ui.On<frmProcessManager>(f =>
                {
                    TreeView oTree = Ui.Get<TreeView>(f, "tvProcesses");
                    oTree.SelectedNode = oActedOn = Version(oTree, "Version 1");
                    Ui.Click(f, "btnSetAsActiveVersion");
                }, Loaded);
                oMachine.Ui.Answer(DialogResult.Yes);
                oMachine.Ui.On<frmProcessManager>(f =>
                {
                    TreeView oTree = Ui.Get<TreeView>(f, "tvProcesses");
                    oTree.SelectedNode = oActedOn = Version(oTree, "Version 2");
                    Ui.Click(f, "btnDeleteVersion");
                }, fRefreshed);
                oMachine.Ui.Answer(DialogResult.Yes);
                oMachine.Ui.On<frmProcessManager>(f =>
                {
                    TreeView oTree = Ui.Get<TreeView>(f, "tvProcesses");
                    oTree.SelectedNode = Version(oTree, "Version 1");
                    oFolders = Ui.Get<FolderBrowserDialog>(f, "fbDialogSaveProcess");
                    oFolders.SelectedPath = szFolder;
                    Ui.Click(f, "btnSaveLocalCopy");
                }, fRefreshed);
                oMachine.Ui.On<Form>(f => Ui.Get<Button>(oFolders, "okButton").PerformClick());
                oMachine.Ui.Answer(DialogResult.No);
                oMachine.Ui.On<frmProcessManager>(f => Ui.Click(f, "btnClose"));
                oMachine.Host.FindCommand(DesignerHost.JalrevikMenu, 0x106).Invoke();
                oMachine.Done();

                Assert.Equal("7 1 1", string.Join(" ", oMachine.Data("Processes").Rows.Cast<DataRow>().Select(r => r["PngId"] + " " + r["VersionId"] + " " + r["Active"])));
                string szName = "Version 1 - Compras", szProject = Path.Combine(szFolder, szName, szName);
                Assert.Contains("\"" + szName + "\\" + szName + ".pbdproj\"", File.ReadAllText(Path.Combine(szFolder, szName, szName + ".pbdsln")));
                Assert.Contains("<Content Include=\"Sub-Processes\\5-Revision.pbpx\" />", File.ReadAllText(Path.Combine(szProject, szName + ".pbdproj")));
                foreach (string szFile in new[] { szName + ".pbpx", szName + ".pbpx.diagram", "Sub-Processes/5-Revision.pbpx", "Sub-Processes/5-Revision.pbpx.diagram" })
                    Assert.True(File.Exists(Path.Combine(szProject, szFile)), szFile);
            }
        }
    }
}
