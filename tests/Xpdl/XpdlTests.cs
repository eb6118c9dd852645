/*
 * Tests that the designer's XPDL export writes one file for each process of a solution folder, and
 * that an exported process imported into a new project rebuilds the same pool elements and links.
 * Each test runs on a copy of the sample project that CopyProject makes in a fresh temp folder, so
 * edits and outputs never touch the shared data. The export and import commands run while an
 * AnswerDialogs timer fills in and confirms the modal file dialogs and closes message boxes.
 * Summary turns a store into sorted type-and-name strings, so the stores before and after a round
 * trip can be compared with Assert.Equal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BPMNDesigner.Tests.Designer;
using Jalrevik.TeldeRa;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
using Xunit;

namespace BPMNDesigner.Tests.Xpdl
{
    [Collection("Designer")]
    public class XpdlTests
    {
        /// <summary>
        /// This is a depth-first, pre-order walk: each control is yielded before its own
        /// descendants, and parent itself is never yielded.
        /// </summary>
        internal static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }

        /// <summary>Answers the modal dialogs while they are open: a file dialog gets the path and Save/Open, a message box is closed.</summary>
        internal static Timer AnswerDialogs(string fileName)
        {
            // This is a Windows Forms timer, so Tick runs on the UI thread's message loop. That
            // loop keeps pumping while a modal dialog is shown, which lets the handler reach
            // dialogs opened by a blocking command.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot, because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                        form.Close();
                    else if (form.GetType().Name == "DialogForm")
                    {
                        // The path goes into the first combo box that is exactly a ComboBox and
                        // whose text has no "*", which passes over a box showing a wildcard
                        // pattern.
                        Controls(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = fileName;
                        Controls(form).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    }
                }
            };
            // Callers wrap the returned timer in using, and disposing a Windows Forms timer stops
            // its ticks once the blocking call has returned.
            timer.Start();
            return timer;
        }

        internal static string CopyProject()
        {
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Designer", "Data");
            string folder = Path.Combine(Path.GetTempPath(), "xpdl-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // Skipping source.Length + 1 characters drops the source folder and its separator.
                // For example, ".../Data/Sub-Processes/5-Revision.pbpx" becomes
                // "Sub-Processes/5-Revision.pbpx" under the new folder.
                string target = Path.Combine(folder, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            return folder;
        }

        private static string NameOf(ModelElement element)
        {
            // An element with no Name domain property gets only its type name and a trailing
            // space, because concatenating null adds nothing.
            return element.GetType().Name + " " + element.GetDomainClass().AllDomainProperties.FirstOrDefault(p => p.Name == "Name")?.GetValue(element);
        }

        /// <summary>The pool elements and the links between them, by type and name, with each link's number of connectors.</summary>
        private static string[] Summary(Store store)
        {
            // Only BPMN elements and end events count, and a link is kept only when both of its
            // role players pass this test.
            Func<ModelElement, bool> inPool = e => e is DesignerBPMNElement || e is EndEvent;
            // Sorting makes the result independent of the directory's order, and "x" followed by a
            // number is the count of presentation elements (connectors) drawn for the link.
            return store.ElementDirectory.FindElements<ModelElement>(true).Where(inPool).Select(NameOf)
                .Concat(store.ElementDirectory.FindElements<ElementLink>(true)
                    .Where(l => inPool(DomainRoleInfo.GetSourceRolePlayer(l)) && inPool(DomainRoleInfo.GetTargetRolePlayer(l)))
                    .Select(l => l.GetType().Name + ": " + NameOf(DomainRoleInfo.GetSourceRolePlayer(l)) + " -> " + NameOf(DomainRoleInfo.GetTargetRolePlayer(l)) + " x" + PresentationViewsSubject.GetPresentation(l).Count))
                .OrderBy(s => s).ToArray();
        }

        // The XPDL export command of the designer's menu, its save dialog answered with the given file.
        private static void Export(DesignerHost host, string file)
        {
            // The timer answers the save dialog that the command opens, and it is disposed as soon
            // as Invoke returns.
            using (AnswerDialogs(file))
                host.FindCommand(new Guid("93729CA4-F36F-4D5B-825C-2514F0086557"), 24745).Invoke();
        }

        [Fact]
        public void ExportedProcessImportsIntoANewProjectWithTheSameElementsAndLinks()
        {
            string folder = CopyProject();
            string output = Path.Combine(folder, "out");
            Directory.CreateDirectory(output);
            string[] process, subprocess;
            using (DesignerHost host = new DesignerHost())
            {
                host.AddProject(Path.Combine(folder, "Proceso.pbdproj"));
                host.Form.Show();
                process = Summary(host.Open(Path.Combine(folder, "Proceso.pbpx")).Store);
                TeldeRaDocData child = host.Open(Path.Combine(folder, "Sub-Processes", "5-Revision.pbpx"));
                host.Host.DocumentTable.Find(child.FileName).Save(); // its input's links go into the export
                // An activity dropped in the sub-process's pool, then the parent's tab in front; the save dialog disables and enables the shown window (Mono repaints the view then).
                host.SelectTool("Actividad");
                // The click lands on the control of the frame that hosts the sub-process's
                // document, so the activity goes into that diagram.
                Edit.Ui.Click(host.Host.Frames.Single(f => f.HostDocument?.DocData == child).Control, new System.Drawing.Point(432, 60));
                // The sub-process summary is taken after the drop, so the import must reproduce
                // the added activity too.
                subprocess = Summary(child.Store);
                host.Open(Path.Combine(folder, "Proceso.pbpx"));
                // Pending messages are processed so the parent's tab is in front before the export
                // command runs.
                Application.DoEvents();
                Export(host, Path.Combine(output, "Proceso.xpdl"));
            }
            // The export writes a folder named after the process beside the chosen file, with
            // sub-processes in its Sub-Processes subfolder.
            Assert.True(File.Exists(Path.Combine(output, "Proceso", "Proceso.xpdl")));
            Assert.True(File.Exists(Path.Combine(output, "Proceso", "Sub-Processes", "5-Revision.xpdl")));

            using (DesignerHost host = new DesignerHost())
            using (frmImportXpdl log = new frmImportXpdl())
            using (AnswerDialogs(""))
            {
                // The new project as File.NewProject leaves it behind the project factory's licence check: one empty process.
                string project = Path.GetDirectoryName(host.NewProject());
                host.Open(Path.Combine(project, "BusinessProcess1.pbpx"));
                log.Show();
                // What the import command does once File.NewProject has left the new project open.
                MenuCommand import = host.FindCommand(new Guid("63577C03-3321-46FD-9562-58A700DDFC79"), 18873);
                // The command set is taken from the Target of the MenuCommand's private
                // EventHandler delegate, which gives reflection access to its private fields and
                // methods.
                object commandSet = ((EventHandler)typeof(MenuCommand).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).First(f => f.FieldType == typeof(EventHandler)).GetValue(import)).Target;
                // This helper writes one private instance field of that command set by name.
                Action<string, object> set = (name, value) => commandSet.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(commandSet, value);
                set("m_FullName", host.Host.Dte.Solution.FullName);
                set("m_oListProfiles", new List<ProfilesProfile>());
                set("m_oListArt", new List<AttributesAttribute>());
                set("m_GuidsChanges", new Dictionary<string, string>());
                // The import runs with the export's process folder, the new project's folder, the
                // file name and the log form.
                commandSet.GetType().GetMethod("ProcesarArchivo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(commandSet, new object[] { Path.Combine(output, "Proceso"), project, "Proceso.xpdl", log, null });
                // ... and its forced save of every open document.
                host.Host.DocumentTable.SaveDocuments((uint)Microsoft.VisualStudio.Shell.Interop.__VSRDTSAVEOPTIONS.RDTSAVEOPT_ForceSave, null, 0, 0);

                // The imported main process lands in the new project's BusinessProcess1.pbpx, and
                // its summary must equal the exported one's.
                Assert.Equal(process, Summary(((ModelingDocData)host.Host.DocumentTable.Find(Path.Combine(project, "BusinessProcess1.pbpx")).DocData).Store));
                // The sub-process is written under the new project's Sub-Processes folder with its
                // exported name.
                Assert.Equal(subprocess, Summary(((ModelingDocData)host.Host.DocumentTable.Find(Path.Combine(project, "Sub-Processes", "5-Revision.pbpx")).DocData).Store));
            }
        }

        [Fact]
        public void ExportWritesEachProcessOfTheSolutionFolderToItsOwnFile()
        {
            string folder = CopyProject();
            // Copying both the model and its .diagram file yields a second, identical process
            // named Pedido.
            File.Copy(Path.Combine(folder, "Proceso.pbpx"), Path.Combine(folder, "Pedido.pbpx"));
            File.Copy(Path.Combine(folder, "Proceso.pbpx.diagram"), Path.Combine(folder, "Pedido.pbpx.diagram"));
            string output = Path.Combine(folder, "out");
            Directory.CreateDirectory(output);
            using (DesignerHost host = new DesignerHost())
            {
                host.AddProject(Path.Combine(folder, "Proceso.pbdproj"));
                host.Form.Show();
                host.Open(Path.Combine(folder, "Proceso.pbpx"));
                host.Open(Path.Combine(folder, "Pedido.pbpx"));
                Application.DoEvents();
                Export(host, Path.Combine(output, "Proceso.xpdl"));
            }
            Assert.True(File.Exists(Path.Combine(output, "Proceso", "Proceso.xpdl")));
            // Both processes are exported into the same folder, which is named after the file
            // chosen in the save dialog.
            Assert.True(File.Exists(Path.Combine(output, "Proceso", "Pedido.xpdl")));
        }
    }
}
