/*
 * Starts the WinForms editor: it builds frmConfigurations from the command-line arguments, runs it
 * as the main window, writes any failure to the Windows event log under the "Email" source and
 * disposes the form at the end.
 */
using System;
using System.Windows.Forms;

namespace BusinessRules
{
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
                // With no arguments nothing runs. The first argument is the endpoint; the language
                // may follow it, and without it the form falls back to English.
                if (args.Length > 0)
                {                                                     
                        // The constructor receives the language before the endpoint is assigned;
                        // the endpoint is only read in the form's Load handler, which runs inside
                        // Application.Run.
                        oForm = new frmConfigurations(args.Length > 1 ? args[1] : string.Empty);
                        if (args.Length > 0) oForm.AddressEndpoint = args[0];
                        else
                           oForm.AddressEndpoint = "net.tcp://localhost:8010/JalrevikESIService";                       

                        Application.Run(oForm);
                }
            }
            catch (Exception oEx)
            {
                // Covers exceptions thrown while building or running the form, including one
                // rethrown from the form's Load handler; the entry holds the message followed by
                // the stack trace.
                System.Diagnostics.EventLog.WriteEntry("Email", oEx.Message + oEx.StackTrace, System.Diagnostics.EventLogEntryType.Error);
            }
            finally
            {
                // oForm stays null when no arguments were given or the constructor threw, so the
                // check avoids a NullReferenceException in the finally block.
                if (null != oForm)
                {
                    oForm.Dispose();
                }
            }
        }
    }
}
