using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BPMNDesigner.Tests.Designer;
using Jalrevik.TeldeRa;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Xunit;

namespace BPMNDesigner.Tests.Windows
{
    public class SubprocessTests
    {
        /// <summary>A project (.pbdproj) holding a new, empty process, in a fresh folder.</summary>
        internal static string NewProject()
        {
            string folder = Path.Combine(Path.GetTempPath(), "windows-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Proceso.pbpx"), "");
            File.WriteAllText(Path.Combine(folder, "Proceso.pbdproj"), "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\"><ItemGroup><Content Include=\"Proceso.pbpx\" /></ItemGroup></Project>");
            return folder;
        }

        private static DesignerModel Load(string path)
        {
            Store store = new Store(typeof(CoreDesignSurfaceDomainModel), typeof(TeldeRaDomainModel));
            using (Transaction tx = store.TransactionManager.BeginTransaction("load", true))
            {
                DesignerModel model = TeldeRaSerializationHelper.Instance.LoadModel(store, path, null, null);
                tx.Commit();
                return model;
            }
        }

        [Fact]
        public void SubprocessFileIsCreatedFromTheTemplateLinkedRenamedAndDeleted()
        {
            string folder = NewProject();
            using (DesignerHost host = new DesignerHost())
            {
                host.AddProject(Path.Combine(folder, "Proceso.pbdproj"));
                TeldeRaDocData doc = host.Open(Path.Combine(folder, "Proceso.pbpx"));
                Store store = doc.Store;
                DesignerModel model = (DesignerModel)doc.RootElement;
                Subprocess subprocess;
                using (Transaction tx = store.TransactionManager.BeginTransaction("drop"))
                {
                    subprocess = new Subprocess(store) { Identity = 7, Name = "Aprobar" };
                    model.Pools[0].DesignerBPMNElements.Add(subprocess);
                    DesignerBPMNElement.CreateSubprocess(subprocess, model.ParentLevel);
                    tx.Commit();
                }
                string child = Path.Combine(folder, "Sub-Processes", "7-Aprobar.pbpx");
                Assert.Equal(child + "|" + child + ".diagram", subprocess.Rules);
                Assert.True(File.Exists(child + ".diagram"));
                DesignerModel childModel = Load(child);
                Assert.Equal(new object[] { "Aprobar", 1L, subprocess.Id }, new object[] { childModel.Name, childModel.ParentLevel, childModel.SubprocessId });

                using (Transaction tx = store.TransactionManager.BeginTransaction("connect"))
                {
                    ConditionOR condition = new ConditionOR(store) { Identity = 1, Name = "Decidir" };
                    model.Pools[0].DesignerBPMNElements.Add(condition);
                    Transitions.Connect(condition, subprocess);
                    tx.Commit();
                }
                Assert.Equal(subprocess.Id.ToString(), Load(child).Store.ElementDirectory.FindElements<InputEntity>().Single().InputOutputIdSubprocess);

                using (Transaction tx = store.TransactionManager.BeginTransaction("rename"))
                {
                    subprocess.Name = "Revisar";
                    tx.Commit();
                }
                string renamed = Path.Combine(folder, "Sub-Processes", "7-Revisar.pbpx");
                Assert.False(File.Exists(child));
                Assert.Equal("Revisar", Load(renamed).Name);

                ShapeElement shape = PresentationViewsSubject.GetPresentation(subprocess).OfType<SubprocessShape>().Single();
                Answer(DialogResult.Yes);
                using (Transaction tx = store.TransactionManager.BeginTransaction("delete"))
                {
                    shape.Delete();
                    subprocess.Delete();
                    tx.Commit();
                }
                Assert.False(File.Exists(renamed));
                Assert.Null(host.Host.Solution.FindProjectItem("7-Revisar.pbpx"));
            }
        }

        /// <summary>Answers the next modal dialog by clicking its button that gives the result.</summary>
        internal static void Answer(DialogResult result)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    Button target = form.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == result || b.Text.Replace("&", "") == result.ToString());
                    if (target != null && form.Modal)
                    {
                        timer.Dispose();
                        target.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
