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
    [Collection("Designer")]
    public class SubprocessTests
    {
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
            Watchdog();
            using (DesignerHost host = new DesignerHost())
            {
                string path;
                Store store = CommandSetTests.OpenProcess(host, out path).Store;
                string folder = Path.GetDirectoryName(path);
                DesignerModel model = store.ElementDirectory.FindElements<DesignerModel>().Single();
                Subprocess subprocess;
                // What SubprocessShape.OnPaintShape does after a toolbox drop.
                using (Transaction tx = store.TransactionManager.BeginTransaction("drop"))
                {
                    subprocess = new Subprocess(store) { Identity = 7, Name = "Aprobar" };
                    model.Pools[0].DesignerBPMNElements.Add(subprocess);
                    DesignerBPMNElement.CreateSubprocess(subprocess, model.ParentLevel);
                    tx.Commit();
                }
                string child = Path.Combine(folder, "Sub-Processes", subprocess.Identity + "-" + subprocess.Name + ".pbpx");
                Assert.Equal(child + "|" + child + ".diagram", subprocess.Rules);
                Assert.True(File.Exists(child + ".diagram"));
                DesignerModel childModel = Load(child);
                Assert.Equal(new object[] { subprocess.Name, 1L, subprocess.Id }, new object[] { childModel.Name, childModel.ParentLevel, childModel.SubprocessId });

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
                string renamed = Path.Combine(folder, "Sub-Processes", subprocess.Identity + "-Revisar.pbpx");
                Assert.False(File.Exists(child));
                Assert.Equal("Revisar", Load(renamed).Name);

                ShapeElement shape = PresentationViewsSubject.GetPresentation(subprocess).OfType<SubprocessShape>().Single();
                Answer(DialogResult.No);
                using (Transaction tx = store.TransactionManager.BeginTransaction("delete"))
                    Assert.Throws<InvalidOperationException>(() => shape.Delete());
                Assert.True(File.Exists(renamed));
                Answer(DialogResult.Yes);
                using (Transaction tx = store.TransactionManager.BeginTransaction("delete"))
                {
                    shape.Delete();
                    subprocess.Delete();
                    tx.Commit();
                }
                Assert.False(File.Exists(renamed));
                Assert.Null(host.Host.Solution.FindProjectItem(Path.GetFileName(renamed)));
            }
        }

        /// <summary>Closes a modal dialog left open for 5 s, so that a broken job fails its test instead of blocking it.</summary>
        internal static void Watchdog()
        {
            Form seen = null;
            Timer timer = new Timer { Interval = 5000 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (modal != null && modal == seen)
                    modal.Close();
                seen = modal;
            };
            timer.Start();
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
