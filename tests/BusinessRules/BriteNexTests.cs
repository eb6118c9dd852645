/*
 * Runs BriteNex's business-rules forms end to end against a TeldeVex service hosted in-process.
 * Each test gets its own service on a free loopback port, backed by a new temp data file built
 * from TeldeVexSeed.xml, and opens the main frmConfigurations window in Spanish; Dispose tears all
 * of this down. A test first registers, through m_oUi, what to do in each dialog form and which
 * DialogResults to answer. Only then does it click the main-window button that opens them. It then
 * checks the main grids and compares m_oUi.Messages with the exact texts from BriteNex's Spanish
 * resources.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using BusinessRules;
using TeldeVex;
using Xunit;

namespace BPMNDesigner.Tests.BusinessRules
{
    /// <summary>
    /// Business-rules administration through BriteNex's forms, against the TeldeVex stand-in hosted on a loopback port with
    /// a fresh data file started from its seed (rule types General, Riesgo; attributes Importe,
    /// Pais with ES and AR; rule ImporteAlto of type Riesgo).
    /// </summary>
    [CollectionDefinition("BriteNex forms", DisableParallelization = true)]
    public class BriteNexForms
    {
    }

    /// <summary>
    /// One instance per test, so each test starts from the unmodified seed and never sees another
    /// test's rows.
    /// </summary>
    [Collection("BriteNex forms")]
    public class BriteNexTests : IDisposable
    {
        private readonly ServiceHost m_oHost;
        /// <summary>
        /// A new GUID-named file under the temp folder, deleted in Dispose, so the service's writes
        /// never touch the seed file.
        /// </summary>
        private readonly string m_szData = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        private readonly frmConfigurations m_oMain;
        private readonly Ui m_oUi = new Ui();
        /// <summary>
        /// Both cultures are captured at construction and put back in Dispose, so a culture left on
        /// the thread by one test does not carry into the next.
        /// </summary>
        private readonly CultureInfo m_oCulture = Thread.CurrentThread.CurrentCulture, m_oUICulture = Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// Reads BriteNex's own Spanish resource set, so expected messages follow its resource
        /// texts rather than copies written into the test.
        /// </summary>
        private readonly ResourceManager m_oSpa = new ResourceManager("BriteNex.Properties.ResourcesSPA", typeof(frmConfigurations).Assembly);

        public BriteNexTests()
        {
            // Port 0 lets the OS pick a free loopback port; the listener is stopped right away so
            // the service can bind that same port.
            TcpListener oFree = new TcpListener(IPAddress.Loopback, 0);
            oFree.Start();
            int iPort = ((IPEndPoint)oFree.LocalEndpoint).Port;
            oFree.Stop();
            string szAddress = "http://127.0.0.1:" + iPort + "/TeldeVex/";
            ServiceHost oHost = null;
            // The lambda assigns the outer local oHost; OwnThread joins before returning, so oHost
            // is set by the next line.
            OwnThread(() => oHost = TeldeVexService.Open(szAddress, m_szData, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TeldeVexSeed.xml")));
            m_oHost = oHost;
            // Language is set both in the constructor argument and in the property, and
            // AddressEndpoint points the form at this test's service.
            m_oMain = new frmConfigurations("spanish") { Language = "spanish", AddressEndpoint = szAddress };
            m_oMain.Show();
        }

        public void Dispose()
        {
            m_oUi.Dispose();
            m_oMain.Dispose();
            // Close runs on its own thread for the same reason as Open; the data file is deleted
            // only after the host has closed.
            OwnThread(m_oHost.Close);
            File.Delete(m_szData);
            Thread.CurrentThread.CurrentCulture = m_oCulture;
            Thread.CurrentThread.CurrentUICulture = m_oUICulture;
        }

        /// <summary>Mono's ServiceHost leaves a completed ambient transaction on the thread that opens and closes it (Transaction.Current then throws there), so both run on a thread of their own.</summary>
        internal static void OwnThread(ThreadStart pfAction)
        {
            Exception oError = null;
            // An exception is caught on the worker thread and rethrown on the caller after Join,
            // so a failing Open or Close still fails the test.
            Thread oThread = new Thread(() => { try { pfAction(); } catch (Exception e) { oError = e; } });
            oThread.Start();
            oThread.Join();
            if (oError != null) throw oError;
        }

        private string Spa(string pszKey)
        {
            return m_oSpa.GetString(pszKey);
        }

        private DataGridViewRow Row(string pszGrid, string pszName)
        {
            // Returns null when no row has that Name. The delete tests rely on this with
            // Assert.Null.
            return Ui.Get<DataGridView>(m_oMain, pszGrid).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["Name"].Value.ToString() == pszName);
        }

        private void Select(string pszGrid, string pszName)
        {
            // Setting CurrentCell is how a row is picked before Modify or Delete. The named row
            // must exist, or Row's null result throws here.
            Ui.Get<DataGridView>(m_oMain, pszGrid).CurrentCell = Row(pszGrid, pszName).Cells["Name"];
        }

        private void Done()
        {
            // Called last in each test, after every click has returned.
            Assert.Null(m_oUi.Failure);
            Assert.Equal(0, m_oUi.Pending);
        }

        [Fact]
        public void RuleWithTwoConditionsAndResult_AfterADeletedCondition_IsAddedEditedAndDeleted()
        {
            // Queued before btnNewRule is clicked. The three m_oUi steps are registered in the
            // order the form and its prompts appear.
            m_oUi.On<frmBusinessRule>(f =>
            {
                Ui.Get<TextBox>(f, "txtName").Text = "Prueba";
                Ui.Get<TextBox>(f, "txtDescripcion").Text = "Dos condiciones";
                ComboBox oAtr = Ui.Get<ComboBox>(f, "cboAtributos1");
                oAtr.SelectedIndex = oAtr.FindStringExact("Importe");
                // Operator index 5 is what produces "IMPORTE > 500" in the assertion below.
                Ui.Get<ComboBox>(f, "cboOperador11").SelectedIndex = 5;
                Ui.Get<TextBox>(f, "txtvalue1").Text = "500";
                Ui.Click(f, "btnAddCondition");
                Ui.Get<ComboBox>(f, "cboCondicion1").SelectedItem = "OR";
                oAtr.SelectedIndex = oAtr.FindStringExact("Pais");
                Ui.Get<ComboBox>(f, "cbovalor11").SelectedItem = "ES";
                Ui.Click(f, "btnAddCondition");
                // Clicks row 1, the "OR PAIS == ES" condition; the Yes answered next removes it,
                // so only the AR condition stays as the second line.
                Ui.Raise(Ui.Get<DataGridView>(f, "gridRules11"), "CellClick", new DataGridViewCellEventArgs(0, 1));
            });
            m_oUi.Answer(DialogResult.Yes);
            m_oUi.On<frmBusinessRule>(f =>
            {
                Ui.Get<ComboBox>(f, "cboCondicion1").SelectedItem = "OR";
                Ui.Get<ComboBox>(f, "cbovalor11").SelectedItem = "AR";
                Ui.Click(f, "btnAddCondition");
                Ui.Get<ComboBox>(f, "cboResultado").SelectedIndex = 1;
                Ui.Click(f, "btnSave_Rule");
            });
            m_oUi.Answer(DialogResult.OK);
            Ui.Click(m_oMain, "btnNewRule");
            Assert.Equal("Dos condiciones", Row("dgrRules", "Prueba").Cells["Description"].Value);
            // No type is picked in the form, yet the saved row reads General.
            Assert.Equal("General", Row("dgrRules", "Prueba").Cells["Type_Name"].Value);

            string[] szConditions = null;
            int iResult = -1;
            m_oUi.On<frmBusinessRule>(f =>
            {
                // Cells 1 to 4 are joined and trimmed. For the first condition the connector cell
                // is empty, so " IMPORTE > 500" trims to "IMPORTE > 500".
                szConditions = Ui.Get<DataGridView>(f, "gridRules11").Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join(" ", r.Cells[1].Value, r.Cells[2].Value, r.Cells[3].Value, r.Cells[4].Value).Trim()).ToArray();
                iResult = Ui.Get<ComboBox>(f, "cboResultado").SelectedIndex;
                Ui.Get<TextBox>(f, "txtDescripcion").Text = "Editada";
                Ui.Click(f, "btnSave_Rule");
            });
            m_oUi.Answer(DialogResult.OK);
            Select("dgrRules", "Prueba");
            Ui.Click(m_oMain, "btnModifyRule");
            // These values were captured while the modify form was open. They show the stored rule
            // reloads with the deleted ES condition gone and result index 1 kept.
            Assert.Equal(new[] { "IMPORTE > 500", "OR PAIS == AR" }, szConditions);
            Assert.Equal(1, iResult);
            Assert.Equal("Editada", Row("dgrRules", "Prueba").Cells["Description"].Value);

            // Yes confirms the delete and OK dismisses what follows it. These answers are queued
            // before btnDeleteRule is clicked.
            m_oUi.Answer(DialogResult.Yes);
            m_oUi.Answer(DialogResult.OK);
            Select("dgrRules", "Prueba");
            Ui.Click(m_oMain, "btnDeleteRule");
            Assert.Null(Row("dgrRules", "Prueba"));
            // One text per answer given, in order: the condition-delete confirmation, the message
            // after the add save, the same one after the edit save, then the two from deleting the
            // rule.
            Assert.Equal(new[] { Spa("IDS_CONFIRM4"), Spa("IDS_MSG6"), Spa("IDS_MSG6"), Spa("IDS_MSG12"), Spa("IDS_MSG2") }, m_oUi.Messages);
            Done();
        }

        [Fact]
        public void RuleType_IsAddedEditedAndDeleted_ButNotWhileARuleUsesIt()
        {
            m_oUi.On<frmRuleType>(f =>
            {
                Ui.Get<TextBox>(f, "txtTypeRuleName").Text = "Credito";
                Ui.Get<TextBox>(f, "txtTypeRuleDescription").Text = "Nueva";
                Ui.Click(f, "btnSave_RuleType");
            });
            m_oUi.Answer(DialogResult.OK);
            Ui.Click(m_oMain, "btnNewRuleType");
            Assert.Equal("Nueva", Row("grdTypesRules", "Credito").Cells["Description"].Value);

            m_oUi.On<frmRuleType>(f =>
            {
                Ui.Get<TextBox>(f, "txtTypeRuleDescription").Text = "Editada";
                Ui.Get<CheckBox>(f, "chkEnabled").Checked = false;
                Ui.Click(f, "btnSave_RuleType");
            });
            m_oUi.Answer(DialogResult.OK);
            Select("grdTypesRules", "Credito");
            Ui.Click(m_oMain, "btnModifyRuleType");
            Assert.Equal("Editada", Row("grdTypesRules", "Credito").Cells["Description"].Value);
            Assert.Equal(false, Row("grdTypesRules", "Credito").Cells["Enabled"].Value);

            // Riesgo is still used by the seed rule ImporteAlto. So this delete is refused, the OK
            // answers the refusal, and the row stays.
            m_oUi.Answer(DialogResult.OK);
            Select("grdTypesRules", "Riesgo");
            Ui.Click(m_oMain, "btnDeleteRuleType");
            Assert.NotNull(Row("grdTypesRules", "Riesgo"));

            m_oUi.Answer(DialogResult.Yes);
            Select("grdTypesRules", "Credito");
            Ui.Click(m_oMain, "btnDeleteRuleType");
            Assert.Null(Row("grdTypesRules", "Credito"));
            // The same message appears twice, once for the add and once for the edit. IDS_MSG27 is
            // the refused delete and IDS_CONFIRM1 the accepted one.
            Assert.Equal(new[] { Spa("IDS_MSG1"), Spa("IDS_MSG1"), Spa("IDS_MSG27"), Spa("IDS_CONFIRM1") }, m_oUi.Messages);
            Done();
        }

        [Fact]
        public void AttributeTypeWithTwoValues_AfterADeletedValue_IsAddedEditedAndDeleted()
        {
            m_oUi.On<frmTypeAttribute>(f =>
            {
                Ui.Get<TextBox>(f, "txtTypeAttrName").Text = "Segmento";
                // Type index 1 shows up as "Text" in the main grid's Type column after saving.
                Ui.Get<ComboBox>(f, "cboTypes").SelectedIndex = 1;
                Ui.Get<RadioButton>(f, "rbList").Checked = true;
                foreach (string szValue in new[] { "Alto", "Medio" })
                {
                    Ui.Get<TextBox>(f, "txtValueName").Text = szValue;
                    Ui.Click(f, "btnAddValue");
                }
                // Row 1 is "Medio". After the Yes, "Bajo" is added, which is why the values read
                // back as Alto and Bajo.
                Ui.Raise(Ui.Get<DataGridView>(f, "grdValues"), "CellClick", new DataGridViewCellEventArgs(0, 1));
            });
            m_oUi.Answer(DialogResult.Yes);
            m_oUi.On<frmTypeAttribute>(f =>
            {
                Ui.Get<TextBox>(f, "txtValueName").Text = "Bajo";
                Ui.Click(f, "btnAddValue");
                Ui.Click(f, "btnSave_Attribute");
            });
            m_oUi.Answer(DialogResult.OK);
            Ui.Click(m_oMain, "btnNewAttribute");
            Assert.Equal("Text", Row("grdTypesAttributes", "Segmento").Cells["Type"].Value);

            string[] szValues = null;
            m_oUi.On<frmTypeAttribute>(f =>
            {
                // The value column of grdValues is named "1".
                szValues = Ui.Get<DataGridView>(f, "grdValues").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["1"].Value.ToString()).ToArray();
                Ui.Get<TextBox>(f, "txtTypeAttrDescription").Text = "Editado";
                Ui.Click(f, "btnSave_Attribute");
            });
            m_oUi.Answer(DialogResult.OK);
            Select("grdTypesAttributes", "Segmento");
            Ui.Click(m_oMain, "btnModifyAttribute");
            Assert.Equal(new[] { "Alto", "Bajo" }, szValues);
            Assert.Equal("Editado", Row("grdTypesAttributes", "Segmento").Cells["Description"].Value);

            m_oUi.Answer(DialogResult.Yes);
            Select("grdTypesAttributes", "Segmento");
            Ui.Click(m_oMain, "btnDeleteAttribute");
            Assert.Null(Row("grdTypesAttributes", "Segmento"));
            // As in the rule tests, the same message appears once for the add save and once for
            // the edit save.
            Assert.Equal(new[] { Spa("IDS_CONFIRM3"), Spa("IDS_MSG17"), Spa("IDS_MSG17"), Spa("IDS_CONFIRM2") }, m_oUi.Messages);
            Done();
        }

        [Fact]
        public void StartWithTheEndpointAlone_OpensInEnglishWithTheServicesRules()
        {
            string szLanguage = null, szRule = null;
            m_oUi.On<frmConfigurations>(f =>
            {
                szLanguage = f.Language;
                szRule = Ui.Get<DataGridView>(f, "dgrRules").Rows[0].Cells["Name"].Value.ToString();
                // Only the window opened by the entry point passes the filter f != m_oMain. It is
                // read and then closed inside the handler.
                f.Close();
            }, f => f != m_oMain);
            // Passes the endpoint as the only argument, with no language. The new window comes up
            // in English and lists the seed rule ImporteAlto.
            typeof(frmConfigurations).Assembly.EntryPoint.Invoke(null, new object[] { new[] { m_oMain.AddressEndpoint } });
            Assert.Equal("English", szLanguage);
            Assert.Equal("ImporteAlto", szRule);
            Done();
        }

        [Fact]
        public void EmptyName_IsRefusedWithTheProgramsMessage()
        {
            // Saving with nothing typed is answered with OK, then the form is cancelled.
            m_oUi.On<frmRuleType>(f => Ui.Click(f, "btnSave_RuleType"));
            m_oUi.Answer(DialogResult.OK);
            m_oUi.On<frmRuleType>(f => Ui.Click(f, "btnCancel_Rule"));
            Ui.Click(m_oMain, "btnNewRuleType");
            Assert.Equal(new[] { Spa("IDS_VALID2") }, m_oUi.Messages);
            // Still only the two seed rule types, General and Riesgo.
            Assert.Equal(2, Ui.Get<DataGridView>(m_oMain, "grdTypesRules").Rows.Count);
            Done();
        }
    }
}
