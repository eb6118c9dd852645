using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BPMNDesignerPackages;
using Jalrevik.TeldeRa;
using Microsoft.VisualStudio.Modeling;
using Xunit;

namespace BPMNDesigner.Tests.Edit
{
    public class EditTests
    {
        [Fact]
        public void ToolboxDropsCreateTheElementWithItsShapeInThePoolWithTheNextIdentityAndName()
        {
            using (EditSession session = new EditSession())
            {
                Pools pool = session.Element<Pools>("Compras");
                session.SelectTool("Condición OR");
                Ui.Click(session.Surface, new Point(144, 230));
                session.Surface.Refresh();
                session.SelectTool("Actividad");
                Ui.Click(session.Surface, new Point(192, 38));
                session.Surface.Refresh();

                ConditionOR or = session.Store.ElementDirectory.FindElements<ConditionOR>().Single(c => c.Name != "Aprobado");
                Assert.Equal(4, or.Identity);
                Assert.Equal("Condición OR 4", or.Name);
                Activities activity = session.Store.ElementDirectory.FindElements<Activities>().Single(a => a.Name != "Comprar" && a.Name != "Registrar pedido");
                Assert.Equal("Actividad " + activity.Identity, activity.Name);
                foreach (DesignerBPMNElement element in new DesignerBPMNElement[] { or, activity })
                {
                    Assert.Same(pool, element.Pools);
                    Assert.NotNull(session.ShapeOf(element));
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
                Ui.Answer<frmActivities>(form =>
                {
                    Ui.Field<TextBox>(form, "Nombre").Text = "Comprar material";
                    Ui.Field<TextBox>(form, "Descripción").Text = "Pedido al proveedor";
                    Ui.Field<ComboBox>(form, "Tipo").SelectedIndex = 1;
                    ((Button)form.AcceptButton).PerformClick();
                });
                session.Click(buy, true);
                Assert.Equal("Comprar material", buy.Name);
                Assert.Contains("Pedido al proveedor", buy.Description);
                Assert.Equal(ActivityType.Automatic, buy.Type);

                ConditionAND close = session.Element<ConditionAND>("Cierre");
                Ui.Answer<frmConditionAND>(form =>
                {
                    Ui.Find<TextBox>(form, "txtName").Text = "Cierre final";
                    Ui.Find<Button>(form, "button1").PerformClick();
                });
                session.Click(close, true);
                Assert.Equal("Cierre final", close.Name);

                DesignerModel process = (DesignerModel)session.DocData.RootElement;
                Ui.Answer<frmBusinessProcess>(form =>
                {
                    Ui.Find<TextBox>(form, "txtName_RO").Text = "Compras 2";
                    Ui.Find<Button>(form, "button1").PerformClick();
                });
                Ui.Click(session.Surface, new Point(100, 320), true);
                Assert.Equal("Compras 2", process.Name);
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
                Assert.Contains("4 - Comprar ( ACTIVITY )", Ui.Find<TabPage>(document, "tabDocument").Text);
                Ui.Find<Control>(document, "rtxtDocumentation").Controls.OfType<RichTextBox>().Single().Text = "Compra al proveedor";
                session.Click(session.Element<ConditionOR>("Aprobado"));
                Assert.Contains("Aprobado", Ui.Find<TabPage>(document, "tabDocument").Text);
                Assert.Contains("Compra al proveedor", buy.Documentation);
            }
        }
    }
}
