using System;
using System.Windows.Forms;

namespace BusinessRules
{
    /// <summary>
    /// Entry point for the rules administration tool; builds the configuration form from the
    /// command-line arguments and runs it.
    /// </summary>
    static class JalrevikMonitor
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmConfigurations oForm=null;

            try
            {
                // With no arguments nothing runs. With exactly one, args[1] throws and only the
                // event log entry is written, so both the endpoint and the language must be given.
                if (args.Length > 0)
                {                                                     
                        oForm = new frmConfigurations(args[1]);
                        if (args.Length > 0) oForm.AddressEndpoint = args[0];
                        else
                           oForm.AddressEndpoint = "net.tcp://localhost:8010/JalrevikESIService";                       

                        Application.Run(oForm);
                }
            }
            catch (Exception oEx)
            {
                // Every startup or run failure goes to the event log rather than to a dialog.
                System.Diagnostics.EventLog.WriteEntry("Email", oEx.Message + oEx.StackTrace, System.Diagnostics.EventLogEntryType.Error);
            }
            finally
            {
                if (null != oForm)
                {
                    oForm.Dispose();
                }
            }
        }
    }
}
