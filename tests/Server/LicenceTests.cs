using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BPMNDesigner.Tests.Designer;
using BPMNDesignerPackages;
using Microsoft.VisualStudio.Package;
using Xunit;

namespace BPMNDesigner.Tests.Server
{
    [Collection("Designer server")]
    public class LicenceTests
    {
        [Fact]
        public void CreateProject_WithoutLicence_ShowsActivationAndOpensNoProject()
        {
            string szProject = Path.ChangeExtension(DesignerHost.CopyProcess(), ".pbdproj");
            using (Installation oMachine = new Installation(false))
            {
                FrmActivation oActivation = null;
                oMachine.Refused(() =>
                {
                    oMachine.Ui.Answer(DialogResult.OK);
                    oMachine.Ui.On<FrmActivation>(f => { oActivation = f; f.Close(); });
                    oMachine.Ui.Answer(DialogResult.OK);
                    oMachine.Host.Host.OpenProject(szProject);
                });

                Assert.Null(oMachine.Ui.Failure);
                Assert.Equal(new[] { typeof(FrmActivation).Assembly.GetType("BPMNDesignerPlatform.Properties.Resources").GetProperty("zFirmaDigital", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null), new System.ComponentModel.ComponentResourceManager(typeof(FrmActivation)).GetString("zInvalidSignature") }, oMachine.Ui.Messages);
                Assert.False(oActivation.ProductActive);
                Assert.All(oMachine.Host.Host.Solution.Projects.Cast<EnvDTE.Project>().Select(p => p.Object).OfType<ProjectNode>(), p => Assert.Null(p.Site));
            }
        }
    }
}
