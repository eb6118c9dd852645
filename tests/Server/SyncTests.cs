using System.IO;
using System.Linq;
using System.Windows.Forms;
using BPMNDesigner.Tests.BusinessRules;
using BPMNDesigner.Tests.Designer;
using BPMNDesignerPackages;
using Xunit;

namespace BPMNDesigner.Tests.Server
{
    [Collection("Designer server")]
    public class SyncTests
    {
        [Fact]
        public void Synchronize_AsNewVersion_SendsProcessSubProcessesAndRuleStates()
        {
            string szProcess = DesignerHost.CopyProcess();
            using (Installation oMachine = new Installation())
            {
                oMachine.Host.AddProject(Path.ChangeExtension(szProcess, ".pbdproj"));
                oMachine.Host.Open(szProcess);
                oMachine.Connect();
                oMachine.RefuseLicence();
                oMachine.Ui.On<frmSyncOrganizationsProfiles>(f =>
                {
                    try {
                    TreeView oTree = Ui.Get<TreeView>(f, "tvOrgProf");
                    System.Console.WriteLine("DBG nodes " + string.Join(",", oTree.Nodes.Cast<TreeNode>().Select(n => n.Text + "[" + n.Nodes.Count + "]")));
                    oTree.Nodes[0].Checked = true;
                    Ui.Click(f, "btnOk");
                    } catch (System.Exception ex) { System.Console.WriteLine("DBG " + ex); throw; }
                });
                oMachine.Ui.On<frmSync>(f => Ui.Click(f, "btnNewVersion"));
                oMachine.Ui.On<frmSync>(f => Ui.Click(f, "btnClose"));
                oMachine.Host.FindCommand(DesignerHost.JalrevikMenu, 0x101).Invoke();
                System.Console.WriteLine(string.Join("\n", oMachine.Ui.Messages));
                oMachine.Done();
            }
        }
    }
}
