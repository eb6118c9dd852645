/*
 * Drives the designer through EditSession the way a user would. Tests select toolbox tools, click,
 * double-click or drag at pixel points on the diagram surface, and answer dialogs. They then check
 * the store's elements, shapes, links and, where needed, the saved engine scheme. Dialog handlers
 * (Ui.Answer, Ui.AcceptMessage) must be registered before the click that opens the dialog, because
 * the dialogs are modal. One test instead shows frmScriptTask directly through BusinessRules.Ui.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BPMNDesignerPackages;
using Jalrevik.TeldeRa;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Validation;
using Xunit;

namespace BPMNDesigner.Tests.Edit
{
    /// <summary>
    /// Classes in the shared "Designer" collection run one at a time, so only one designer host
    /// window exists at a time.
    /// </summary>
    [Collection("Designer")]
    public class EditTests
    {
        /// <summary>
        /// Drops an OR, an activity and a sub-process from the toolbox onto the "Compras" pool,
        /// then checks their identities, default names, pool, shape, engine id and sub-process
        /// file.
        /// </summary>
        [Fact]
        public void ToolboxDropsCreateTheElementWithItsShapeInThePoolWithTheNextIdentityAndName()
        {
            using (EditSession session = new EditSession())
            {
                Pools pool = session.Element<Pools>("Compras");
                session.Host.SelectTool("Condición OR");
                Ui.Click(session.Surface, new Point(144, 230)); // empty places of the pool, 96 pixels an inch
                session.Surface.Refresh();
                // The pool's bounds are taken after the OR drop, so the equality check that
                // follows covers only the activity drop.
                RectangleD poolBounds = session.ShapeOf(pool).AbsoluteBounds;
                session.Host.SelectTool("Actividad");
                Ui.Click(session.Surface, new Point(192, 38));
                session.Surface.Refresh();
                Assert.Equal(poolBounds, session.ShapeOf(pool).AbsoluteBounds); // a drop inside the pool keeps its bounds
                session.Host.SelectTool("Subproceso");
                Ui.Click(session.Surface, new Point(672, 230));
                session.Surface.Refresh();

                // The OR not named "Aprobado" is the dropped one. Identity 4 and the name
                // "Condición OR 4" show that the next identity is appended to the tool's name.
                ConditionOR or = session.Store.ElementDirectory.FindElements<ConditionOR>().Single(c => c.Name != "Aprobado");
                Assert.Equal(4, or.Identity);
                Assert.Equal("Condición OR 4", or.Name);
                // The new activity is the one whose name matches neither activity of the test
                // process.
                Activities activity = session.Store.ElementDirectory.FindElements<Activities>().Single(a => a.Name != "Comprar" && a.Name != "Registrar pedido");
                Assert.Equal("Actividad " + activity.Identity, activity.Name);
                Subprocess subprocess = session.Store.ElementDirectory.FindElements<Subprocess>().Single(s => s.Name != "Revision");
                // Dropping a sub-process creates its file in Sub-Processes next to the process,
                // named "<Identity>-<Name>.pbpx", the same pattern as "5-Revision.pbpx".
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(session.DocData.FileName), "Sub-Processes", subprocess.Identity + "-" + subprocess.Name + ".pbpx")));
                foreach (DesignerBPMNElement element in new DesignerBPMNElement[] { or, activity, subprocess })
                {
                    Assert.Same(pool, element.Pools);
                    Assert.NotNull(session.ShapeOf(element));
                    // Each dropped element gets a nonzero engine id, and the OR and the activity
                    // must not share one.
                    Assert.NotEqual(0, element.IdActPetri);
                }
                Assert.NotEqual(or.IdActPetri, activity.IdActPetri);
            }
        }

        [Fact]
        public void DoubleClickOpensTheElementsDialogAndOkWritesItsResult()
        {
            using (EditSession session = new EditSession())
            {
                Activities buy = session.Element<Activities>("Comprar");
                // The callback runs while the modal activities dialog opened by the double-click
                // below is on screen.
                Ui.Answer<frmActivities>(form =>
                {
                    Ui.Field<TextBox>(form, "Nombre").Text = "Comprar material";
                    Ui.Field<TextBox>(form, "Descripción").Text = "Pedido al proveedor";
                    // Index 1 of the type list is expected to give ActivityType.Automatic.
                    Ui.Field<ComboBox>(form, "Tipo").SelectedIndex = 1;
                    // A non-numeric due time makes the first accept raise a message. That message
                    // is answered OK, and the form stays open for the corrected values.
                    Ui.Field<TextBox>(form, "Vencimiento").Text = "tres";
                    Ui.Answer(DialogResult.OK); // "El vencimiento y su unidad deben ser números."
                    ((Button)form.AcceptButton).PerformClick();
                    Ui.Field<TextBox>(form, "Vencimiento").Text = "3";
                    Ui.Field<TextBox>(form, "Unidad de vencimiento").Text = "2";
                    Ui.Field<TextBox>(form, "Instrucciones").Text = "Pedir tres presupuestos";
                    ((Button)form.AcceptButton).PerformClick();
                });
                session.Click(buy, true);
                Assert.Equal("Comprar material", buy.Name);
                Assert.Contains("Pedido al proveedor", buy.Description);
                Assert.Equal(ActivityType.Automatic, buy.Type);
                // Due time and instructions save, in the process's engine definition.
                Assert.True(new ValidationController().Validate(session.Store, ValidationCategories.Save));
                XmlDocument scheme = new XmlDocument();
                scheme.LoadXml(((DesignerModel)session.DocData.RootElement).PBPScheme);
                XmlNode activity = scheme.SelectSingleNode("/BPDefinition/JalrevikBPEngine/BusinessProcess/Activities/Activity[ActId='" + buy.IdActPetri + "']");
                // DueTime 3, UnitDueTime 2 and the first language's instruction text are read from
                // the activity's engine entry.
                Assert.Equal("3 2 Pedir tres presupuestos", activity.SelectSingleNode("Due/DueTime").InnerText + " " + activity.SelectSingleNode("Due/UnitDueTime").InnerText + " " + activity.SelectSingleNode("InsDescription/Languages/Language/Description").InnerText);
                string shown = null;
                // Reopening the dialog must show the saved values. Cancel then closes it without
                // changing the activity.
                Ui.Answer<frmActivities>(form =>
                {
                    shown = Ui.Field<TextBox>(form, "Vencimiento").Text + " " + Ui.Field<TextBox>(form, "Unidad de vencimiento").Text + " " + Ui.Field<TextBox>(form, "Instrucciones").Text;
                    ((Button)form.CancelButton).PerformClick();
                });
                session.Click(buy, true);
                Assert.Equal("3 2 Pedir tres presupuestos", shown);

                ConditionAND close = session.Element<ConditionAND>("Cierre");
                // The returned function reports whether a window with this title appeared after
                // this point.
                Func<bool> opened = Ui.AcceptMessage("Condición AND");
                session.Click(close);   // one click after a double-click's dialog selects only
                Assert.False(opened());
                // The AND and OR dialogs are filled through control names, not labelled fields.
                Ui.Answer<frmConditionAND>(form =>
                {
                    Ui.Find<TextBox>(form, "txtName").Text = "Cierre final";
                    Ui.Find<Button>(form, "button1").PerformClick();
                });
                session.Click(close, true);
                Assert.Equal("Cierre final", close.Name);

                ConditionOR approved = session.Element<ConditionOR>("Aprobado");
                Ui.Answer<frmConditionOR>(form =>
                {
                    Ui.Find<TextBox>(form, "txtName").Text = "Aprobado final";
                    Ui.Find<Button>(form, "button1").PerformClick();
                });
                session.Click(approved, true);
                Assert.Equal("Aprobado final", approved.Name);
                // The OR's Rules text must name Comprar by its element Id, since Comprar follows
                // the OR.
                Assert.Contains("<ElementGuid>" + buy.Id + "</ElementGuid>", approved.Rules);

                // Clicking the event tool on Comprar's shape attaches an intermediate message
                // event to that activity's ActivityEvents instead of placing a free shape.
                session.Host.SelectTool("Evento script");
                Ui.Click(session.Surface, session.PixelOf(session.ShapeOf(buy)));
                session.Surface.Refresh();
                EventIntermediateMSG message = buy.ActivityEvents.OfType<EventIntermediateMSG>().Single();
                Ui.Answer<frmEventMSG>(form =>
                {
                    Ui.Field<TextBox>(form, "Nombre").Text = "Aviso";
                    Ui.Field<TextBox>(form, "Definición").Text = "MsgBox \"Hola\"";
                    ((Button)form.AcceptButton).PerformClick();
                });
                session.Click(message, true);
                Assert.Equal("Aviso", message.Name);
                Assert.Equal("MsgBox \"Hola\"", message.EventDefinition);

                session.Host.SelectTool("Script Task");
                Ui.Click(session.Surface, new Point(192, 38));
                session.Surface.Refresh();
                // The Script Task tool creates an Activities element with WWFLaunch set, and that
                // flag is how the new element is found.
                Activities script = session.Store.ElementDirectory.FindElements<Activities>().Single(a => a.WWFLaunch);
                Ui.Answer<frmScriptTask>(form =>
                {
                    Ui.Find<TextBox>(form, "txtName").Text = "Enviar pedido";
                    Ui.Find<Button>(form, "btnOK").PerformClick();
                });
                session.Click(script, true);
                Assert.Equal("Enviar pedido", script.Name);

                DesignerModel process = (DesignerModel)session.DocData.RootElement;
                Ui.Answer<frmBusinessProcess>(form =>
                {
                    Ui.Find<TextBox>(form, "txtName_RO").Text = "Compras 2";
                    Ui.Find<Button>(form, "button1").PerformClick();
                });
                // A double-click on empty diagram space outside the pool opens the process's own
                // dialog, which renames the root DesignerModel.
                Ui.Click(session.Surface, new Point(100, 320), true);
                Assert.Equal("Compras 2", process.Name);
            }
        }

        [Fact]
        public void ScriptTaskDispatchersThatCannotBeReadAreReportedAndKept()
        {
            // As the dialog stores a script holding "]]>", which the stored list then cannot read back.
            string stored = "<ScriptTaskDispatchers><ScriptTaskDispatcher><Id>1</Id><Name><![CDATA[Aviso]]></Name><Interface>Robot Script</Interface>"
                + "<Script><![CDATA[x = a[b[0]]>1]]></Script></ScriptTaskDispatcher><ScriptTaskDispatcher><Id>2</Id></ScriptTaskDispatcher></ScriptTaskDispatchers>";
            // The form is shown directly with BusinessRules.Ui, not through a designer host. The
            // first dispatcher's script cannot be read back, and the second holds only an Id.
            using (BusinessRules.Ui ui = new BusinessRules.Ui())
            using (frmScriptTask form = new frmScriptTask { STName = "Enviar pedido", XmlDispatchers = stored })
            {
                // Queues an OK answer for the message the unreadable dispatcher list raises.
                ui.Answer(DialogResult.OK);
                // When the form shows, OK is clicked. If the form is still visible, OK was
                // refused, so Cancel closes it and ShowDialog returns.
                ui.On<frmScriptTask>(f =>
                {
                    BusinessRules.Ui.Click(f, "btnOK");
                    if (f.Visible)
                        BusinessRules.Ui.Click(f, "btnCancel");
                });
                form.ShowDialog();
                // No handler may have failed, and exactly one message must have been shown.
                Assert.Null(ui.Failure);
                Assert.Single(ui.Messages);
                // The list that could not be read is kept verbatim in STResult[2], not dropped or
                // rewritten.
                Assert.Equal(stored, form.STResult[2]);
            }
        }

        [Fact]
        public void ClickShowsTheElementsDocumentationAndKeepsWhatWasWrittenThere()
        {
            using (EditSession session = new EditSession())
            {
                Activities buy = session.Element<Activities>("Comprar");
                session.Click(buy);
                Control document = session.Host.Documentation.BraveniaDesignerDocument;
                Assert.True(document.Visible);
                // The documentation tab title combines identity, name and kind, for example "4 -
                // Comprar ( ACTIVITY )".
                Assert.Contains("4 - Comprar ( ACTIVITY )", Ui.Find<TabPage>(document, "tabDocument").Text);
                // The text goes into the rich text box inside the rtxtDocumentation control, as a
                // user would type it.
                Ui.Find<Control>(document, "rtxtDocumentation").Controls.OfType<RichTextBox>().Single().Text = "Compra al proveedor";
                // Selecting another element is what writes the text typed for the previous one
                // into its Documentation.
                session.Click(session.Element<ConditionOR>("Aprobado"));
                Assert.Contains("Aprobado", Ui.Find<TabPage>(document, "tabDocument").Text);
                Assert.Contains("Compra al proveedor", buy.Documentation);
            }
        }

        [Fact]
        public void ClickOnTheDiagramKeepsWhatWasWrittenForTheSubprocess()
        {
            using (EditSession session = new EditSession())
            {
                Subprocess review = session.Element<Subprocess>("Revision");
                session.Click(review);
                Control document = session.Host.Documentation.BraveniaDesignerDocument;
                Ui.Find<Control>(document, "rtxtDocumentation").Controls.OfType<RichTextBox>().Single().Text = "Revisar el pedido";
                // A click on empty diagram space also writes the pending text to the sub-process
                // that was selected.
                Ui.Click(session.Surface, new Point(100, 320));   // the diagram, outside the pool
                Assert.Contains("Revisar el pedido", review.Documentation);
            }
        }

        [Fact]
        public void TheTransitionsToolConnectsOnlyThePairsTheRulesAccept()
        {
            using (EditSession session = new EditSession())
            {
                Activities buy = session.Element<Activities>("Comprar");
                ConditionOR approved = session.Element<ConditionOR>("Aprobado");
                EndTerminate end = session.Store.ElementDirectory.FindElements<EndTerminate>().Single();
                // Counts every link first, so any link created by the three attempts below would
                // change the total.
                int links = session.Store.ElementDirectory.FindElements<ElementLink>().Count;
                // These three pairs are refused: Comprar to the start event, and Aprobado or
                // Cierre to Comprar. Aprobado already leads to Comprar in the test process.
                session.Connect(buy, session.Element<StartNormal>("Inicio"));
                session.Connect(approved, buy);
                session.Connect(session.Element<ConditionAND>("Cierre"), buy);
                Assert.Equal(links, session.Store.ElementDirectory.FindElements<ElementLink>().Count);

                session.Connect(approved, end);
                // The accepted OR-to-end pair creates exactly one link, and that link has a
                // connector shape on the diagram.
                ConditionsReferencesEndEvents link = ConditionsReferencesEndEvents.GetLinks(approved, end).Single();
                Assert.NotNull(session.Diagram.FindShape(link));
            }
        }

        [Fact]
        public void BadNamesAreRefusedWithTheProgramsMessage()
        {
            using (EditSession session = new EditSession())
            {
                Activities buy = session.Element<Activities>("Comprar");
                // A '#' raises the error, but the name is still stored with the character removed:
                // "Comprar#1" becomes "Comprar1".
                Assert.True(session.RenameRefused(buy, "Comprar#1"));
                Assert.Equal("Comprar1", buy.Name);

                Subprocess review = session.Element<Subprocess>("Revision");
                // Sub-process names are limited to 50 characters. 51 is refused and the name stays
                // unchanged, while exactly 50 is accepted.
                Assert.True(session.RenameRefused(review, new string('R', 51)));
                Assert.Equal("Revision", review.Name);
                Assert.False(session.RenameRefused(review, new string('R', 50)));
                Assert.Equal(new string('R', 50), review.Name);
            }
        }

        [Fact]
        public void TheQuickAddMenuOfASubProcessCreatesTheElementWithItsConnector()
        {
            using (EditSession session = new EditSession())
            {
                ConditionOR approved = session.Element<ConditionOR>("Aprobado");
                // The OR's quick add menu creates a second sub-process linked from Aprobado, found
                // as the one not named "Revision".
                Ui.ClickItem(session.OpenQuickAddMenu(approved), "Sub-Process");
                Subprocess subprocess = approved.SubproConditions.Single(s => s.Name != "Revision");
                ContextMenuStrip menu = session.OpenQuickAddMenu(subprocess);
                // A sub-process's menu lists seven items, including "Condition AND". The OR's menu
                // in the next test has six, without it.
                Assert.Equal(new[] { "Activity", "Script Task", "Sub-Process", "Condition OR", "Condition AND", "End", "End Link" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                Ui.ClickItem(menu, "Activity");

                // The activity added from the sub-process's menu becomes the sub-process's single
                // Activities target.
                Activities added = subprocess.Activities;
                Assert.Equal("Actividad " + added.Identity, added.Name);
                Assert.Same(approved.Pools, added.Pools);
                // The new shape shares the sub-process shape's parent, the pool.
                Assert.Same(session.ShapeOf(subprocess).ParentShape, session.ShapeOf(added).ParentShape);
            }
        }

        [Fact]
        public void TheQuickAddMenuOfAShapeCreatesTheElementWithItsConnector()
        {
            using (EditSession session = new EditSession())
            {
                ConditionOR approved = session.Element<ConditionOR>("Aprobado");
                ContextMenuStrip menu = session.OpenQuickAddMenu(approved);
                Assert.Equal(new[] { "Activity", "Script Task", "Sub-Process", "Condition OR", "End", "End Link" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                Ui.ClickItem(menu, "Activity");

                // The added activity is the OR's target that is not Comprar.
                Activities added = approved.Activities.Single(a => a.Name != "Comprar");
                Assert.Equal("Actividad " + added.Identity, added.Name);
                Assert.Same(approved.Pools, added.Pools);
                Assert.NotNull(session.ShapeOf(added));
                // The connector drawn for the new OR-to-activity link must end on the new
                // activity's shape.
                BinaryLinkShape connector = (BinaryLinkShape)session.Diagram.FindShape(ConditionsReferencesActivities.GetLinks(approved, added).Single());
                Assert.Same(session.ShapeOf(added), connector.ToShape);
                // The new shape must also have its own add handle. Its menu is opened and closed
                // without choosing anything.
                session.OpenQuickAddMenu(added).Close();
            }
        }

        [Fact]
        public void TheQuickAddMenuPutsTheNewShapeInThePoolOfItsShape()
        {
            using (EditSession session = new EditSession())
            {
                Pools first = session.Element<Pools>("Compras");
                session.Host.SelectTool("Pool");
                // A new pool is dropped below the process's existing pool, at a point outside that
                // pool.
                Ui.Click(session.Surface, new Point(100, 320));   // below the process's pool
                session.Surface.Refresh();
                Pools second = session.Store.ElementDirectory.FindElements<Pools>().Single(p => p != first);
                session.Host.SelectTool("Condición OR");
                Ui.Click(session.Surface, new Point(200, 360));
                session.Surface.Refresh();
                // The OR dropped at 200,360 must land in the second pool.
                ConditionOR or = second.DesignerBPMNElements.OfType<ConditionOR>().Single();
                Ui.ClickItem(session.OpenQuickAddMenu(or), "Activity");

                Activities added = or.Activities.Single();
                Assert.Same(second, added.Pools);
                // Quick add uses the pool of the shape it was opened on, so the new shape's parent
                // is the second pool's shape.
                Assert.Same(session.ShapeOf(second), session.ShapeOf(added).ParentShape);
            }
        }
    }
}
