using System;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.Text.RegularExpressions;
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

        /// <summary>
        /// Runs a job that passes the licence check's refusal (pfJob queues its steps and starts it). The refusal ends every
        /// BPMNDesigner* process by reading the name of each process of the machine (frmSync, FrmActivation, frmNewConnection,
        /// BPMNDesignerProjectFactory); under Mono a process that exits during that walk makes ProcessName throw
        /// InvalidOperationException ("Cannot process request because the process (N) has exited" or "Process has exited or is
        /// inaccessible"; Windows takes the names in GetProcesses' snapshot), and the job ends there: thrown at the test (the
        /// project factory) or logged in BPMNLOG.txt with the sync error message (frmSync, whose dialog never opens). Another
        /// process of the machine that ends at that moment is no failure of the job, and CI refuses a red run, so then, and only
        /// then, the job runs again from its start, a second later so that a burst of ending processes has passed (at most 10
        /// times); any other failure fails the job as before.
        /// </summary>
        public void Refused(Action pfJob)
        {
            Func<string, int> fExits = s => Regex.Matches(s, @"Cannot process request because the process \(\d+\) has exited|Process has exited or is inaccessible").Count;
            string szLog = AppDomain.CurrentDomain.BaseDirectory + @"\BPMNLOG.txt";
            int iMessages = Ui.Messages.Count;
            for (int iTry = 1; ; iTry++)
            {
                int iExits = File.Exists(szLog) ? fExits(File.ReadAllText(szLog)) : 0;
                try
                {
                    pfJob();
                    if (iTry == 10 || !File.Exists(szLog) || fExits(File.ReadAllText(szLog)) == iExits)
                        return;
                }
                catch (InvalidOperationException ex) when (iTry < 10 && fExits(ex.Message) == 1)
                {
                }
                System.Threading.Thread.Sleep(1000);
                Ui.Drop(iMessages);
            }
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
