using System;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Windows.Forms;
using BPMNDesigner.Tests.BusinessRules;
using BPMNDesigner.Tests.Designer;
using BPMNDesignerPackages;
using BPMNDesignerPackages.ServersExplorer;
using Bravenia.LorneZa.CommonControls;
using JALREVIK.BPMSuite.Common.Entities.DesignerServers;
using Microsoft.Win32;
using TeldeVex;
using Xunit;

namespace BPMNDesigner.Tests.Server
{
    [CollectionDefinition("Designer server", DisableParallelization = true)]
    public class DesignerServer
    {
    }

    /// <summary>
    /// The machine as the product's installer leaves it, without a licence: the registry key with
    /// the version (so the licence checks show activation instead of relaunching elevated), no
    /// DSG6000.bin. With a TeldeVex service on 127.0.0.1:6002 (the designer's fixed port) and the
    /// host stand-in with its packages loaded.
    /// </summary>
    sealed class Installation : IDisposable
    {
        private const string Vendor = @"Software\Jalrevik Technology", LicenceKey = Vendor + @"\Suite\Licenses\DSG6000";
        private readonly bool m_bCreatedKey;
        private readonly ServiceHost m_oService;
        private readonly string m_szData = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        public readonly Ui Ui = new Ui();
        public readonly DesignerHost Host;

        public Installation(bool pbService = true)
        {
            Assert.False(File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\DSG6000.bin"));
            using (RegistryKey oKey = Registry.LocalMachine.OpenSubKey(Vendor))
                m_bCreatedKey = oKey == null;
            if (m_bCreatedKey)
                using (RegistryKey oKey = Registry.LocalMachine.CreateSubKey(LicenceKey))
                    oKey.SetValue("Version", "6.0");
            ServiceHost oService = null;
            if (pbService)
                BriteNexTests.OwnThread(() => oService = TeldeVexService.Open("http://127.0.0.1:6002/TeldeVex/", m_szData, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TeldeVexSeed.xml")));
            m_oService = oService;
            Host = new DesignerHost();
        }

        /// <summary>Answers the licence check's refusal: its message, the activation window (closed) and the signature message.</summary>
        public void RefuseLicence()
        {
            Ui.Answer(DialogResult.OK);
            Ui.On<FrmActivation>(f => f.Close());
            Ui.Answer(DialogResult.OK);
        }

        /// <summary>Selects a connection to the service as frmNewConnection leaves it after a successful login.</summary>
        public void Connect()
        {
            ServerExplorer oExplorer = ((WinServersExplorer)Host.Host.Dte.Windows.Item("Explorador de servidores").Object).DesignerServerExplorer;
            TreeView oServers = Ui.Get<TreeView>(oExplorer, "tvServers");
            oServers.SelectedNode = oServers.Nodes.Add("127.0.0.1 (admin)");
            oServers.SelectedNode.Tag = new ServersServer { ServerName = "127.0.0.1", User = "admin", Password = "admin", FirstName = "Ana", LastName = "García", Gender = "F", EMail = "admin@localhost" };
        }

        /// <summary>The service's data as it stands in its file.</summary>
        public DataTable Data(string pszTable)
        {
            DataSet oData = new DataSet();
            oData.ReadXml(m_szData);
            return oData.Tables[pszTable];
        }

        public void Done()
        {
            Assert.True(Ui.Failure == null, Ui.Failure);
            Assert.Equal(0, Ui.Pending);
        }

        public void Dispose()
        {
            Ui.Dispose();
            Host.Dispose();
            if (m_oService != null)
                BriteNexTests.OwnThread(m_oService.Close);
            File.Delete(m_szData);
            if (m_bCreatedKey)
                Registry.LocalMachine.DeleteSubKeyTree(Vendor);
        }
    }
}
