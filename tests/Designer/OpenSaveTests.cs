/*
 * Checks that the designer opens a copied BPMN process through the host, saves it, and reloads it
 * with the same content. It also checks that the model service reads the active process, and that
 * a lone process still draws and saves. Key and Snapshot turn a store into a sorted list of
 * strings, so two stores loaded in separate hosts can be compared without relying on element
 * order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jalrevik.TeldeRa;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Xunit;

namespace BPMNDesigner.Tests.Designer
{
    [Collection("Designer")]
    public class OpenSaveTests
    {
        /// <summary>
        /// Links are keyed by the keys of their source and target role players, presentation
        /// elements by the key of their model element, and all other elements by type name and Id.
        /// For example, a shape on an activity gives "ShapeType of Activities &lt;id&gt;". A null
        /// element gives "".
        /// </summary>
        private static string Key(ModelElement e)
        {
            ElementLink link = e as ElementLink;
            return e == null ? "" : e.GetType().Name + " " + (link != null ? "(" + Key(DomainRoleInfo.GetSourceRolePlayer(link)) + "->" + Key(DomainRoleInfo.GetTargetRolePlayer(link)) + ")" : e is PresentationElement ? "of " + Key(((PresentationElement)e).ModelElement) : e.Id.ToString());
        }

        private static string[] Snapshot(Store store)
        {
            // PresentationViewsSubject links are left out. Each element adds every domain property
            // value and, for node shapes, its absolute bounds; sorting makes the comparison
            // order-independent.
            return store.ElementDirectory.FindElements<ModelElement>(true).Where(e => !(e is PresentationViewsSubject)).Select(e =>
                Key(e) + string.Concat(e.GetDomainClass().AllDomainProperties.Select(p => " " + p.Name + "=" + p.GetValue(e)))
                + (e is NodeShape ? " at " + ((NodeShape)e).AbsoluteBounds : ""))
                .OrderBy(s => s).ToArray();
        }

        [Fact]
        public void EditorFactoryOpensTheProcessAndSaveWritesBothFilesThatLoadTheSame()
        {
            string path = DesignerHost.CopyProcess();
            string[] saved;
            using (DesignerHost host = new DesignerHost())
            {
                host.AddProject(Path.ChangeExtension(path, ".pbdproj"));
                TeldeRaDocData docData = host.Open(path);
                Store store = docData.Store;
                Assert.Equal(new[] { "Comprar", "Registrar pedido" }, store.ElementDirectory.FindElements<Activities>().Select(a => a.Name).OrderBy(n => n));
                Assert.Single(store.ElementDirectory.FindElements<ConditionOR>());
                Assert.Single(store.ElementDirectory.FindElements<ConditionAND>());
                Assert.Equal("Revision", store.ElementDirectory.FindElements<Subprocess>().Single().Name);
                Assert.Equal(new[] { "Enlace", "Fin" }, store.ElementDirectory.FindElements<EndEvent>().Select(e => e.Name).OrderBy(n => n));
                Assert.Single(store.ElementDirectory.FindElements<EventIntermediateRULE>());
                Assert.Equal(8, store.ElementDirectory.FindElements<BinaryLinkShape>().Count);
                Assert.Same(docData.RootElement, DesignerHost.DiagramOf(docData).ModelElement);
                // Every non-presentation element, other than embedding links, whose type is in the
                // Jalrevik.TeldeRa namespace must have exactly one presentation.
                foreach (ModelElement element in store.ElementDirectory.FindElements<ModelElement>(true).Where(e => !(e is PresentationElement) && !(e is ElementLink && ((ElementLink)e).GetDomainRelationship().IsEmbedding)))
                    Assert.True(element.GetType().Namespace != "Jalrevik.TeldeRa" || PresentationViewsSubject.GetPresentation(element).Count == 1, element.GetType().Name);
                // Both files are deleted before Save, so the second host can only load what this
                // save wrote.
                File.Delete(path);
                File.Delete(path + ".diagram");
                host.Host.DocumentTable.Find(path).Save();
                saved = Snapshot(store);
            }
            using (DesignerHost host = new DesignerHost())
            {
                host.AddProject(Path.ChangeExtension(path, ".pbdproj"));
                host.Form.Show();
                // The sub-process is opened before its process, in the same order as the startup
                // described below.
                host.Open(Path.Combine(Path.GetDirectoryName(path), "Sub-Processes", "5-Revision.pbpx"));
                Store store = host.Open(path).Store;
                string[] loaded = Snapshot(store);
                // Each side lists only what the other lacks, so a mismatch shows the differing
                // lines. The length check then catches duplicate entries that Except would hide.
                Assert.Equal(string.Join("\n", saved.Except(loaded)), string.Join("\n", loaded.Except(saved)));
                Assert.Equal(saved.Length, loaded.Length);
                // As the README starts it (the sub-process, then its process): drawn, then idle. Each paint of the process runs SaveStore.
                int saves = 0;
                // At the tenth SaveStore the form is hidden so painting stops. The range check
                // below then fails rather than the loop repainting for the full two seconds.
                store.TransactionManager.TransactionCommitted += (s, e) => { if (e.Transaction.Name == "SaveStore" && ++saves == 10) host.Form.Hide(); };
                for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end; System.Threading.Thread.Sleep(20))
                    System.Windows.Forms.Application.DoEvents();
                // Between one and three saves during two seconds of message pumping means the
                // process settles instead of saving on every repaint.
                Assert.InRange(saves, 1, 3);
            }
        }

        [Fact]
        public void TheModelServiceReadsTheActiveProcessAndNotADocumentOpenedBeforeIt()
        {
            string path = DesignerHost.CopyProcess();
            using (DesignerHost host = new DesignerHost())
            {
                host.AddProject(Path.ChangeExtension(path, ".pbdproj"));
                host.Open(Path.Combine(Path.GetDirectoryName(path), "Sub-Processes", "5-Revision.pbpx"));
                host.Open(path);
                // "Comprar" is an activity of Proceso.pbpx. The sub-process was opened first, so
                // this shows the service reads the process opened last.
                Assert.Contains("Comprar", new global::TeldeRa.Service.SrvDsl().GetBusinessProcessXML());
            }
        }

        [Fact]
        public void AProcessOpenedAloneKeepsDrawingAndKeepsItsSubprocessWhenItsDeleteIsRefused()
        {
            string path = DesignerHost.CopyProcess();
            using (DesignerHost host = new DesignerHost())
            using (Edit.Ui.AnswerEach("No", "OK"))   // "¿Desea eliminar el subproceso y sus archivos?" (twice in a paint) and the graph error that follows
            {
                host.Form.Show();
                Store store = host.Open(path).Store;
                // No project is added here. The only frame holding a document is the opened
                // process's design surface.
                ScrollableControl surface = (ScrollableControl)host.Host.Frames.Single(f => f.HostDocument != null).Control;
                // Refresh forces a synchronous paint, so the delete prompts answered above come up
                // during this call.
                surface.Refresh();
                Assert.False(store.TransactionManager.InTransaction);
                Assert.NotEqual(Size.Empty, surface.AutoScrollMinSize);   // drawn
                Assert.Equal("Compras", store.ElementDirectory.FindElements<Subprocess>().Single().Pools.Name);
                host.Host.DocumentTable.Find(path).Save();
                // The saved file still contains the sub-process with the same Id, so the refused
                // delete left it in place.
                Assert.Contains("<subprocess Id=\"" + store.ElementDirectory.FindElements<Subprocess>().Single().Id, File.ReadAllText(path));
            }
        }
    }
}
