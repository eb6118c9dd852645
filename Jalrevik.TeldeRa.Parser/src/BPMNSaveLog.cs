/*
 * Writes an error report to two places: an entry in the Windows event log under a fixed source,
 * then a formatted block appended to the text file at m_LogPath. The event log step has its own
 * catch, so failing to create or write the source still lets the file write run. Errors from the
 * file write are caught by the outer handler, so neither step's failure reaches the caller.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace Jalrevik.TeldeRa.Parser
{
    public class BPMNSaveLog
    {

        /// <summary>
        /// Used as both the event source name and the name of the log it is registered under.
        /// </summary>
        private string EventLogName = "Jalrevik Business Process Designer BPMN";

        public void SaveToEventLog(string m_LogPath, string _NameSpace, string _Class, string _Method, string _message)
        {
            

            try
            {
                // Creating an event source needs administrative rights. A failure there still
                // lets the file write below run.
                try
                {
                if (!EventLog.SourceExists(EventLogName))
                {
                    // Registers the source in a custom log of the same name. This requires rights
                    // the process may lack, and the inner catch absorbs that failure.
                    EventLog.CreateEventSource(EventLogName, EventLogName);
                }

                //Escribimos en el Visor de eventos
                EventLog oEventLog = new EventLog();

                oEventLog.Source = EventLogName;
                // Every message is recorded as an Error entry.
                oEventLog.WriteEntry(_message, EventLogEntryType.Error);
                }
                catch (Exception)
                {
                }
                
                //Escribimos en el Log una excepcion, solo si existe la carpeta
                using (StreamWriter writer = new StreamWriter(m_LogPath, true))
                {
                    lock (writer)
                    {
                        // The append-mode writer creates the file if it is missing, but the folder
                        // must already exist. Each block holds a timestamped header, namespace,
                        // class, method and message lines, and three separator lines.
                        writer.WriteLine("//- ..::BUSINESS PROCESS DESIGNER BPMN ERROR::.. - " + DateTime.Now.ToString() + "\r\n" +
                                        "//- NameSpace: " + _NameSpace + "\r\n" +
                                        "//- Class:     " + _Class + "\r\n" +
                                        "//- Method:    " + _Method + "\r\n" +
                                        "//- Error:     " + _message + "\r\n" +
                                        "//-----------------------------------------------------------///\r\n"+
                                        "//-----------------------------------------------------------///\r\n"+
                                        "//-----------------------------------------------------------///\r\n");
                    }

                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }



    }
}
