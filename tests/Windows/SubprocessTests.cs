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
            using (DesignerHost host = new DesignerHost())
            {
                string path;
                Store store = CommandSetTests.OpenProcess(host, out path).Store;
                string folder = Path.GetDirectoryName(path);
                DesignerModel model = store.ElementDirectory.FindElements<DesignerModel>().Single();
                Subprocess subprocess;
                // A toolbox drop (the element and its shape), then what SubprocessShape.OnPaintShape does after it.
                using (Transaction tx = store.TransactionManager.BeginTransaction("drop"))
                {
                    model.Pools[0].DesignerBPMNElements.Add(subprocess = new Subprocess(store));
                    tx.Commit();
                }
                using (Transaction tx = store.TransactionManager.BeginTransaction("paint"))
                {
                    subprocess.Identity = 7;
                    subprocess.Name = "Aprobar";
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

                using (Transaction tx = store.TransactionManager.BeginTransaction("connect"))
                {
                    Transitions.Connect(subprocess, store.ElementDirectory.FindElements<ConditionAND>().Single());
                    tx.Commit();
                }

                // The Delete command deletes the selected shape's element; its shape and connectors go with it, after one
                // question (a second one would take the spare answer).
                using (BusinessRules.Ui ui = new BusinessRules.Ui())
                {
                    ui.Answer(DialogResult.No);
                    using (Transaction tx = store.TransactionManager.BeginTransaction("delete"))
                        Assert.Throws<InvalidOperationException>(() => subprocess.Delete());
                    Assert.True(!subprocess.IsDeleted && File.Exists(renamed) && File.Exists(renamed + ".diagram") && host.Host.Solution.FindProjectItem(Path.GetFileName(renamed)) != null);
                    ui.Answer(DialogResult.Yes);
                    ui.Answer(DialogResult.Yes);
                    using (Transaction tx = store.TransactionManager.BeginTransaction("delete"))
                    {
                        subprocess.Delete();
                        tx.Commit();
                    }
                    Assert.Equal(new object[] { 2, 1 }, new object[] { ui.Messages.Count, ui.Pending });
                }
                Assert.False(File.Exists(renamed) || File.Exists(renamed + ".diagram"));
                Assert.Null(host.Host.Solution.FindProjectItem(Path.GetFileName(renamed)));
            }
        }
    }
}
