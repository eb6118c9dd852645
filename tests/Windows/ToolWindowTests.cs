/*
 * Drives the designer's tool windows on an opened process diagram. The windows covered are the
 * attribute list (add, edit, delete through its toolbar), the model explorer's tree of activities,
 * and the documentation editor, which stores Spanish and English text per element and runs a spell
 * check. Click fires a shape's OnClick at its centre to change the selected element. Press clicks
 * a named toolbar button.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BPMNDesigner.Tests.Designer;
using BPMNDesigner.Tests.Edit;
using BPMNDesigner.Tests.Word;
using BPMNDesignerPackages.TabAttributes;
using BPMNDesignerPackages.TabDocumentation;
using Bravenia.LorneZa.CommonControls;
using Bravenia.TalviVan.CommonControls.Corrector;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using Jalrevik.TeldeRa;
using Microsoft.VisualStudio.Modeling.Diagrams;
using Microsoft.VisualStudio.Modeling.Shell;
using Microsoft.VisualStudio.Shell;
using Xunit;

namespace BPMNDesigner.Tests.Windows
{
    /// <summary>
    /// Shares the "Designer" test collection.
    /// </summary>
    [Collection("Designer")]
    public class ToolWindowTests
    {
        /// <summary>
        /// Raises the shape's OnClick through the active view's client view, at the centre of the
        /// shape's absolute bounds, with the view's cursor set to SizeAll first.
        /// </summary>
        internal static void Click(TeldeRaDiagram diagram, ShapeElement shape)
        {
            DiagramClientView view = diagram.ActiveDiagramView.DiagramClientView;
            view.Cursor = Cursors.SizeAll;
            shape.OnClick(new DiagramPointEventArgs(view, new DiagramItem(shape), shape.AbsoluteBounds.Center));
        }

        /// <summary>
        /// Looks only in ToolStrips that are direct children of parent; Single throws if no item,
        /// or more than one item, has the name.
        /// </summary>
        private static void Press(Control parent, string name) => parent.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == name).PerformClick();

        [Fact]
        public void AttributesStartWithTheSixDefaultsAndAreAddedEditedAndDeleted()
        {
            using (DesignerHost host = new DesignerHost())
            {
                string path;
                TeldeRaDiagram diagram = CommandSetTests.OpenProcess(host, out path);
                diagram.CreateBitmap(new object[] { diagram }, Diagram.CreateBitmapPreference.FavorClarityOverSmallSize).Dispose();
                ucAttributes attributes = ((WinAttributes)host.Host.Dte.Windows.Item("Atributos").Object).BraveniaDesignerAttributes;
                // A new process starts with these six attributes, in this order.
                Assert.Equal(new[] { "OrgId", "PrfAssigned", "PrfNextAssigned", "UoId", "UsrId", "UsrIdOrgChart" }, attributes.GetAllAttributes().Items.Select(a => a.Id));

                // The frmAttributesProperties steps are set up before btnAddAttribute is pressed:
                // they fill the id and the Spanish description, then press OK.
                Ui.Answer<frmAttributesProperties>(f =>
                {
                    Ui.Find<TextBox>(f, "txtIdAttribute").Text = "Importe";
                    Ui.Find<TextBox>(f, "txtDescriptionES").Text = "Importe del pedido";
                    Ui.Find<Button>(f, "btnOk").PerformClick();
                });
                Press(attributes, "btnAddAttribute");
                // The new attribute is added after the six defaults, with its Spanish description
                // taken from txtDescriptionES.
                Assert.Equal("Importe del pedido", attributes.GetAllAttributes().Items.Last().Description.Languages.Single(l => l.IdLanguage == "Spanish").Description);

                DataGridView grid = Ui.Find<DataGridView>(attributes, "grdAttributes");
                // Row 6 is the seventh row, the attribute just added, so that one is the one
                // edited and then deleted.
                grid.CurrentCell = grid.Rows[6].Cells[0];
                Ui.Answer<frmAttributesProperties>(f =>
                {
                    Ui.Find<TextBox>(f, "txtDescriptionES").Text = "Importe total";
                    Ui.Find<Button>(f, "btnOk").PerformClick();
                });
                Press(attributes, "btnEditAttribute");
                Assert.Equal("Importe total", attributes.GetAllAttributes().Items.Last().Description.Languages.Single(l => l.IdLanguage == "Spanish").Description);

                // DialogResult.Yes is set up before the delete press.
                Ui.Answer(DialogResult.Yes);
                Press(attributes, "btnDeleteAttribute");
                // After the delete, only the six defaults are left.
                Assert.Equal(6, attributes.GetCantAttributes());
            }
        }

        [Fact]
        public void AttributesWithoutASpanishDescriptionKeepTheirOwnRow()
        {
            // Builds an attribute whose one description, in the given language, is its own id; no
            // Default is set.
            Func<string, string, AttributesAttribute> fAttribute = (id, language) => new AttributesAttribute { Id = id, Description = new AttributesAttributeDescription { Languages = new[] { new AttributesAttributeDescriptionLanguage { IdLanguage = language, Description = id } } } };
            using (ucAttributes attributes = new ucAttributes())
            {
                attributes.FillDataGridAttributes(new Attributes { Items = new[] { fAttribute("Importe", "Spanish"), fAttribute("Country", "English") } });
                // An attribute with only an English description still gets its own row, and the
                // input order is kept.
                Assert.Equal(new[] { "Importe", "Country" }, attributes.GetAllAttributes().Items.Select(a => a.Id));
            }
        }

        [Fact]
        public void ModelExplorerListsTheElementsOfTheOpenProcess()
        {
            using (DesignerHost host = new DesignerHost())
            {
                string path;
                CommandSetTests.OpenProcess(host, out path);
                // The model explorer window is looked up by its GUID rather than by a caption.
                ModelExplorerTreeContainer explorer = (ModelExplorerTreeContainer)((WindowPane)host.Host.Dte.Windows.Item("{4FF90537-379E-4912-AFB7-58A6E42E978E}").Object).Window;
                explorer.RefreshBrowser();
                // Nodes["Activities"] selects the child node by its key.
                TreeNode activities = explorer.ObjectModelBrowser.Nodes[0].Nodes["Activities"];
                Assert.Equal(new[] { "Registrar pedido", "Comprar" }, activities.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void DocumentationKeepsTheSpanishAndEnglishTextOfEachElement()
        {
            using (DesignerHost host = new DesignerHost())
            {
                string path;
                TeldeRaDiagram diagram = CommandSetTests.OpenProcess(host, out path);
                ShapeElement first = CommandSetTests.ShapeOf(diagram, "Registrar pedido"), second = CommandSetTests.ShapeOf(diagram, "Comprar");
                Control editor = ((WinDocumentation)host.Host.Dte.Windows.Item("Documentación").Object).BraveniaDesignerDocument;
                // Documentation text is typed while the first shape is selected. Selecting the
                // second shape afterwards is what makes the first element's Documentation hold
                // both texts.
                Click(diagram, first);
                ((BraveniaTextCorrector)editor.Controls.Find("rtxtDocumentation", true).Single()).SetNormalText("Registrar el pedido");
                ((BraveniaTextCorrector)editor.Controls.Find("rtxtdocumentationENG", true).Single()).SetNormalText("Register the order");
                Click(diagram, second);
                string documentation = ((Activities)first.ModelElement).Documentation;
                // Carriage returns, newlines and tabs are removed so the regex can match the
                // description as a single line; Spanish must come before English.
                Assert.Matches("^<Description><Languages><Language>.*Spanish.*Registrar el pedido.*</Language><Language>.*English.*Register the order.*</Language></Languages></Description>$", documentation.Replace("\r", "").Replace("\n", "").Replace("\t", ""));
                Click(diagram, first);
                // Brings the documentation tab to the front in a shown form, with an OK answer
                // ready, and asserts that no message was recorded along the way.
                using (BusinessRules.Ui ui = new BusinessRules.Ui())
                {
                    ui.Answer(DialogResult.OK);
                    host.Form.Show();
                    Application.DoEvents();
                    host.Form.ToolWindows.SelectedTab = (TabPage)editor.Parent;
                    Assert.Empty(ui.Messages);
                }
                // Selects the first shape again, so that the editor's Spanish box is reloaded from
                // the stored documentation.
                Click(diagram, first);
                BraveniaTextCorrector spanish = (BraveniaTextCorrector)editor.Controls.Find("rtxtDocumentation", true).Single();
                Assert.Contains("Registrar el pedido", spanish.GetText());

                // The spell check started from toolStripButton1 has to stop at the same two
                // misspelt words, with the same first suggestions, as the corrector does on its
                // own; "Ignorar." is the entry clicked at each stop.
                spanish.SetNormalText(BraveniaTextCorrectorTests.Sentence);
                BraveniaTextCorrectorTests.AssertStopsAtTheMisspeltWords(BraveniaTextCorrectorTests.Walk(spanish, () => Press(editor, "toolStripButton1"), "Ignorar."));
            }
        }
    }
}
