/*
 * Checks, against the designer service, that the business-rule dialog binds a dropped rule
 * parameter to a process attribute. The dialog's steps are given first: a drop onto grdParameters,
 * choosing rbtDue, and then button1. After that ShowBusinessRules runs, and the XML it returns is
 * checked down to the nested rule definition.
 */
using System.Windows.Forms;
using System.Xml;
using BPMNDesigner.Tests.BusinessRules;
using BPMNDesignerPackages;
using BPMNDesignerPackages.Service;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using Microsoft.VisualStudio.Shell;
using Xunit;

namespace BPMNDesigner.Tests.Server
{
    /// <summary>
    /// Shares the "Designer server" collection, which has parallel runs turned off; every test in
    /// it uses the same registry key and the fixed port 6002.
    /// </summary>
    [Collection("Designer server")]
    public class BusinessRulesTests
    {
        [Fact]
        public void BusinessRuleEvent_BindsTheRuleParameterToAProcessAttribute()
        {
            using (Installation oMachine = new Installation())
            {
                // Selects a logged-in connection to the local service in the server explorer
                // before any designer call is made.
                oMachine.Connect();
                ISrvDesigner oDesigner = (ISrvDesigner)Package.GetGlobalService(typeof(SSrvDesigner));
                // Gives the designer a single attribute, MONTO, with a default Spanish
                // description.
                oDesigner.FillDataGridAttributes(new Attributes { Items = new[] { new AttributesAttribute { Id = "MONTO", Description = new AttributesAttributeDescription { Languages = new[] { new AttributesAttributeDescriptionLanguage { IdLanguage = "Spanish", Default = 1, Description = "Monto" } } } } } });
                oMachine.Ui.On<frmBusinessRules>(f =>
                {
                    DataGridView oParameters = Ui.Get<DataGridView>(f, "grdParameters");
                    // Drops DataObject(0) on the parameters grid, which carries row index 0 as the
                    // drag data.
                    Ui.Raise(oParameters, "DragDrop", new DragEventArgs(new DataObject(0), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                    Ui.Get<RadioButton>(f, "rbtDue").Checked = true;
                    Ui.Click(f, "button1");
                });
                // Is called only after the steps for the dialog are set up.
                string szConfiguration = oDesigner.ShowBusinessRules("", "");
                // Asserts that no failure was recorded and that no scripted step is still pending.
                oMachine.Done();

                XmlDocument oCondition = new XmlDocument();
                oCondition.LoadXml(szConfiguration);
                Assert.Equal("RUL", oCondition.SelectSingleNode("//Dispatcher/DispatcherType").InnerText);
                XmlDocument oRule = new XmlDocument();
                // The EvalCode text is itself XML, so it is parsed a second time to compare the
                // rule.
                oRule.LoadXml(oCondition.SelectSingleNode("//RobotScript/Script/EvalCode").InnerText);
                // The rule parameter Importe ends up bound to MONTO, and MONTO is also the result
                // attribute, with value TRUE.
                Assert.Equal("<BusinessRule><Id>1</Id><Definition><Parameters><Parameter>Importe</Parameter><Attribute>MONTO</Attribute></Parameters><Result><Attribute>MONTO</Attribute><Value>TRUE</Value></Result></Definition></BusinessRule>", oRule.OuterXml);
                Assert.Equal("EventMiddle", oDesigner.GetEventType());
            }
        }
    }
}
