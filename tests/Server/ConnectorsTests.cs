/*
 * Steps through the chain of windows that adds a WorkFlow Foundation dispatcher to a script task,
 * then checks the configuration that ShowScriptTaskConfig returns. The handlers are given in the
 * order the windows come up: frmScriptTask, frmDispatcherSelection, FrmWWFLaunch, frmConnectors,
 * FrmWWFLaunch again, and frmScriptTask. Two of them also take a readiness condition on the form.
 * The connector rows seen in frmConnectors are kept in a captured array. They are asserted, along
 * with the generated dispatcher XML and its script, only after Done has confirmed that every step
 * ran.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BPMNDesigner.Tests.BusinessRules;
using BPMNDesignerPackages;
using BPMNDesignerPackages.Service;
using Bravenia.LorneZa.CommonControls;
using JALREVIK.BPMSuite.Common.Entities.DesignerAttributes;
using Microsoft.VisualStudio.Shell;
using Xunit;

namespace BPMNDesigner.Tests.Server
{
    [Collection("Designer server")]
    public class ConnectorsTests
    {
        /// <summary>
        /// Builds an attribute whose only description is a Spanish one marked as the default.
        /// </summary>
        private static AttributesAttribute Attribute(string pszId, string pszDescription)
        {
            return new AttributesAttribute { Id = pszId, Description = new AttributesAttributeDescription { Languages = new[] { new AttributesAttributeDescriptionLanguage { IdLanguage = "Spanish", Default = 1, Description = pszDescription } } } };
        }

        [Fact]
        public void ScriptTaskWorkflowDispatcher_OffersOnlyWorkflowConnectorsAndScriptsTheChosenOne()
        {
            using (Installation oMachine = new Installation())
            {
                oMachine.Connect();
                ISrvDesigner oDesigner = (ISrvDesigner)Package.GetGlobalService(typeof(SSrvDesigner));
                // MONTO and APROBADO become the targets of the input and output workflow arguments
                // mapped below.
                oDesigner.FillDataGridAttributes(new Attributes { Items = new[] { Attribute("MONTO", "Monto"), Attribute("APROBADO", "Aprobado") } });
                // Filled from inside the frmConnectors handler; it stays null if that window never
                // comes up.
                string[] aszConnectors = null;

                oMachine.Ui.On<frmScriptTask>(f => Ui.Click(f, "btnDispatcherAdd"));
                oMachine.Ui.On<frmDispatcherSelection>(f =>
                {
                    DataGridView oTypes = Ui.Get<DataGridView>(f, "grdDispatchersType");
                    // Makes current the row whose colInterface reads "WorkFlow Foundation"; First
                    // throws if no such row exists.
                    oTypes.CurrentCell = oTypes.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colInterface"].Value == "WorkFlow Foundation").Cells["colInterface"];
                    Ui.Click(f, "btnOK");
                });
                oMachine.Ui.On<FrmWWFLaunch>(f => Ui.Raise(Ui.Get<PictureBox>(f, "ImgBuscar"), "Click", EventArgs.Empty));
                oMachine.Ui.On<frmConnectors>(f =>
                {
                    DataGridView oGrid = Ui.Get<DataGridView>(f, "gridConnectors");
                    // Records each listed connector as the values of columns 1 and 3, joined by a
                    // space.
                    aszConnectors = oGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[3].Value).ToArray();
                    // Ticks the first row, then confirms.
                    oGrid.Rows[0].Cells[0].Value = true;
                    Ui.Click(f, "btnOk");
                }, f => !Ui.Get<BackgroundWorker>(f, "bgWorkerFillConnectors").IsBusy && Ui.Get<Button>(f, "btnOk").Enabled);
                oMachine.Ui.On<FrmWWFLaunch>(f =>
                {
                    Ui.Click(f, "btnNext");
                    Ui.Click(f, "btnNext");
                    DataGridView oParameters = Ui.Get<DataGridView>(f, "grdParametersInOut");
                    // For each of parameter rows 0 and 1, a click on column 1 is followed by a
                    // drop that carries that row's index.
                    foreach (int iRow in new[] { 0, 1 })
                    {
                        Ui.Raise(oParameters, "CellClick", new DataGridViewCellEventArgs(1, iRow));
                        Ui.Raise(oParameters, "DragDrop", new DragEventArgs(new DataObject(iRow), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                    }
                    Ui.Click(f, "btnNext");
                    Ui.Click(f, "btnNext");
                }, f => Ui.Get<TextBox>(f, "txtConector").Text != "");
                oMachine.Ui.On<frmScriptTask>(f => Ui.Click(f, "btnOK"));
                // Element 2 of the returned array holds the dispatchers XML.
                string[] aszResult = oDesigner.ShowScriptTaskConfig("8", "Aprobar", "", Guid.NewGuid().ToString(), "");
                oMachine.Done();

                // Exactly one connector was listed.
                Assert.Equal(new[] { "2 WF" }, aszConnectors);
                XmlDocument oDispatchers = new XmlDocument();
                oDispatchers.LoadXml(aszResult[2]);
                Assert.Equal("WorkFlow Foundation", oDispatchers.SelectSingleNode("//ScriptTaskDispatcher/Interface").InnerText);
                Assert.Equal("2 - Aprobación", oDispatchers.SelectSingleNode("//ScriptTaskDispatcher/Name").InnerText);
                Assert.Equal("WF Sync MONTO", oDispatchers.SelectSingleNode("//ScriptTaskDispatcher/Description").InnerText);
                string szScript = oDispatchers.SelectSingleNode("//ScriptTaskDispatcher/Script").InnerText;
                // Carriage returns are removed so that the \n-joined expectations below match
                // whatever line endings the script uses.
                szScript = szScript.Replace("\r", "");
                Assert.Contains("res = \"MONTO\"", szScript);
                // The input argument Importe maps to MONTO and the output argument Aprobado maps
                // to APROBADO; both appear in the AddCommand call asserted below.
                Assert.Contains("Array_ArgsIn(0).WF = \"Importe\"\n      Array_ArgsIn(0).Jalrevik = \"MONTO\"", szScript);
                Assert.Contains("Array_ArgsOut(0).WF = \"Aprobado\"\n      Array_ArgsOut(0).Jalrevik = \"APROBADO\"", szScript);
                Assert.Contains("wfg.AddCommand TrxId, 2, 1, (Array_ArgsIn), (Array_ArgsOut), (Array_ArgsInOut), res", szScript);
            }
        }
    }
}
