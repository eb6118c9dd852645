using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BPMNDesigner.Tests.BusinessRules;
using BPMNDesigner.Tests.Designer;
using BPMNDesignerPackages;
using BPMNDesignerPackages.TabProfiles;
using Elrevio.LorneZa.Helpers.Compression;
using Xunit;

namespace BPMNDesigner.Tests.Server
{
    [Collection("Designer server")]
    public class SyncTests
    {
        [Fact]
        public void ProcessProperties_RemovingAServerWhoseNameHoldsADash_GivesItsWholeId()
        {
            const string Server = "<Server><ServerId>http://{0}/pectrasoapport</ServerId><PngId>{1}</PngId><VersionId>1</VersionId><LastUpdate><DateValue>45000</DateValue><TimeValue>5</TimeValue></LastUpdate><User><FirstName>Ana</FirstName><LastName>García</LastName></User></Server>";
            using (Ui oUi = new Ui())
            using (frmBusinessProcess oForm = new frmBusinessProcess { ProcessDESCRIPTION = "Compras", ProcessSERVERS = "<Servers>" + string.Format(Server, "srv-bpm", 3) + string.Format(Server, "127.0.0.1", 4) + "</Servers>" })
            {
                oUi.On<frmBusinessProcess>(f =>
                {
                    TreeView oServers = Ui.Get<TreeView>(f, "tvProcesses");
                    oServers.SelectedNode = oServers.Nodes[0];
                    Ui.Click(f, "button3");
                });
                oUi.Answer(DialogResult.Yes);
                oUi.On<frmBusinessProcess>(f => Ui.Click(f, "button1"));
                oForm.ShowDialog();

                Assert.True(oUi.Failure == null && oUi.Pending == 0, oUi.Failure);
                Assert.Equal("http://srv-bpm/pectrasoapport|", oForm.ProcessSERVERDELETE);
            }
        }

        [Fact]
        public void Synchronize_AsNewVersionThenAsUpdate_SendsProcessSubProcessesAndRuleStates()
        {
            string szProcess = DesignerHost.CopyProcess(), szOrganizations = null;
            using (Installation oMachine = new Installation())
            {
                oMachine.Host.AddProject(Path.ChangeExtension(szProcess, ".pbdproj"));
                oMachine.Host.Open(szProcess);
                oMachine.Connect();
                ((WinProfiles)oMachine.Host.Host.Dte.Windows.Item("Perfiles").Object).BraveniaDesignerProfiles.AddNewProfile("Comprador");
                object oNewVersionUpdate = null;
                Func<frmSync, bool> fIdle = f => f.Cursor == Cursors.Default; // the sync's Application.DoEvents would run the next step inside it
                oMachine.Refused(() =>
                {
                    oMachine.RefuseLicence();
                    oMachine.Ui.On<frmSyncOrganizationsProfiles>(f =>
                    {
                        Ui.Get<TreeView>(f, "tvOrgProf").Nodes[0].Nodes[0].Checked = true;
                        Ui.Click(f, "btnOk");
                        szOrganizations = f.Organizations;
                    });
                    oMachine.Ui.On<frmSync>(f => Ui.Click(f, "btnNewVersion"));
                    oMachine.Ui.On<frmSync>(f =>
                    {
                        oNewVersionUpdate = oMachine.Data("Processes").Rows[0]["LastUpdate"];
                        Ui.Get<DataGridView>(f, "gridAllVersions").Rows[0].Selected = true;
                        Ui.Click(f, "btnUpdateVersion");
                        Ui.Click(f, "btnClose");
                    }, fIdle);
                    oMachine.Host.FindCommand(DesignerHost.JalrevikMenu, 0x101).Invoke();
                });
                oMachine.Done();
                Assert.Equal(2, oMachine.Ui.Messages.Count);

                DataRow oVersion = oMachine.Data("Processes").Rows.Cast<DataRow>().Single();
                Assert.Equal("1 1 1 admin http://127.0.0.1/pectrasoapport", string.Join(" ", oVersion["PngId"], oVersion["VersionId"], oVersion["Active"], oVersion["UsrId"], oVersion["ServerId"]));
                Assert.StartsWith("<BPDefinition>", CompressionHelper.Decompress((string)oVersion["PngDefinition"]));

                DataRow[] oFiles = oMachine.Data("BPMNFiles").Rows.Cast<DataRow>().OrderBy(r => (string)r["ProcessName"] == "5-Revision").ToArray();
                Assert.Equal(2, oFiles.Length);
                Assert.Equal("5-Revision 1", oFiles[1]["ProcessName"] + " " + oFiles[1]["LevelNet"]);
                XmlDocument oMain = new XmlDocument();
                oMain.LoadXml(CompressionHelper.Decompress((string)oFiles[0]["Pbpx"]));
                Assert.Equal("", oMain.DocumentElement.GetAttribute("pBPScheme"));
                XmlDocument oOrganizations = new XmlDocument();
                oOrganizations.LoadXml(szOrganizations);
                Assert.Equal("Comprador", oOrganizations.SelectSingleNode("/Organizations/Organization[OrgId='1' and UOId='1' and OrgDescription='Sede central']/Profiles/Profile/PrfId").InnerText);
                Assert.Contains("Revision", CompressionHelper.Decompress((string)oFiles[1]["Pbpx"]));

                DataRow[] oStates = oMachine.Data("RuleStates").Rows.Cast<DataRow>().ToArray();
                Assert.NotEqual(oNewVersionUpdate, oVersion["LastUpdate"]);
                Assert.Equal("0 0 1 1", string.Join(" ", oStates.Single().ItemArray));

                string szLastUpdate = null, szVersionDate = null;
                Func<frmBusinessProcess, TreeNode[]> fLastUpdate = f => Ui.Get<TreeView>(f, "tvProcesses").Nodes.Find("NodeLastUpdate", true);
                oMachine.Ui.On<frmBusinessProcess>(f =>
                {
                    szLastUpdate = fLastUpdate(f).Single().Text;
                    Ui.Click(f, "button2");
                }, f => fLastUpdate(f).Length > 0); // a Load that fails shows its message and closes the dialog unfilled
                Edit.Ui.Click(oMachine.Host.Host.Frames.Single(f => f.HostDocument != null).Control, new Point(100, 320), true); // Propiedades del proceso
                oMachine.Done();
                Assert.InRange(DateTime.Parse(szLastUpdate.Substring("LastUpdate: ".Length), new CultureInfo("es-ES")), DateTime.Now.AddMinutes(-1), DateTime.Now);

                oMachine.Refused(() =>
                {
                    oMachine.RefuseLicence();
                    oMachine.Ui.On<frmSync>(f =>
                    {
                        szVersionDate = (string)Ui.Get<DataGridView>(f, "gridAllVersions").Rows[0].Cells[2].Value;
                        Ui.Click(f, "btnNewVersion");
                    }, f => Ui.Get<DataGridView>(f, "gridAllVersions").Rows.Count == 1);
                    oMachine.Ui.Answer(DialogResult.Yes);
                    oMachine.Ui.On<frmSync>(f => Ui.Click(f, "btnClose"), fIdle);
                    oMachine.Host.FindCommand(DesignerHost.JalrevikMenu, 0x101).Invoke();
                });
                oMachine.Done();
                Assert.Equal(DateTime.FromOADate(double.Parse((string)oVersion["LastUpdate"], CultureInfo.InvariantCulture)).ToString(new CultureInfo("es-ES")), szVersionDate);
                Assert.Equal("1 1, 1 2", string.Join(", ", oMachine.Data("Processes").Select("", "VersionId").Select(r => r["PngId"] + " " + r["VersionId"])));
            }
        }

        [Fact]
        public void Synchronize_AsNewVersionOfASynchronizedProcess_LeavesTheActiveVersionAsItWas()
        {
            string szProcess = DesignerHost.CopyProcess();
            using (Installation oMachine = new Installation())
            {
                oMachine.Host.AddProject(Path.ChangeExtension(szProcess, ".pbdproj"));
                oMachine.Host.Open(szProcess);
                oMachine.Connect();
                Func<frmSync, bool> fIdle = f => f.Cursor == Cursors.Default;
                Action<bool> fSync = bAgain => oMachine.Refused(() =>
                {
                    oMachine.RefuseLicence();
                    if (!bAgain)
                        oMachine.Ui.On<frmSyncOrganizationsProfiles>(f => Ui.Click(f, "btnOk"));
                    oMachine.Ui.On<frmSync>(f => Ui.Click(f, "btnNewVersion"), f => fIdle(f) && Ui.Get<DataGridView>(f, "gridAllVersions").Rows.Count == (bAgain ? 1 : 0));
                    if (bAgain)
                        oMachine.Ui.Answer(DialogResult.Yes);
                    oMachine.Ui.On<frmSync>(f => Ui.Click(f, "btnClose"), fIdle);
                    oMachine.Host.FindCommand(DesignerHost.JalrevikMenu, 0x101).Invoke();
                });
                fSync(false);
                oMachine.Done();
                object oFirst = oMachine.Data("Processes").Rows[0]["LastUpdate"];
                fSync(true);
                oMachine.Done();

                DataRow[] oVersions = oMachine.Data("Processes").Select("", "VersionId");
                Assert.Equal("1 1, 2 0", string.Join(", ", oVersions.Select(r => r["VersionId"] + " " + r["Active"])));
                Assert.Equal(oFirst, oVersions[0]["LastUpdate"]);
            }
        }
    }
}
