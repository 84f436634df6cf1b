/*
 * Rebuilds a local Windows event log and its event source from scratch, then checks the result. It
 * deletes any existing source and log, registers the source against the log on the local machine
 * ("."), and sets the log to overwrite old entries when full. It then writes one test entry
 * through that source, and reports each step on the console.
 */
using System;
using System.Diagnostics;

namespace telnoZa {
    class Program {

        #region Methods

        static void Main(string[] args) {
            string log = "e.control Cyrelia";
            string eventSource = "e.control Cyrelia";
           
            //FIRST setup eventsource
            //Delete obsolete EventSource
            Console.WriteLine("Deleting existing EventlogSource");
            // Failures while deleting the source are swallowed, so setup goes on to the log step.
            if(System.Diagnostics.EventLog.SourceExists(eventSource)) {
                try {
                    System.Diagnostics.EventLog.DeleteEventSource(eventSource);
                }
                catch {}
            }            
            
            //NEXT setup eventlog
            //Delete existing log
            Console.WriteLine("Deleting existing Eventlog");
            if(System.Diagnostics.EventLog.Exists(log)) {
                System.Diagnostics.EventLog.Delete(log);
            }

            //Create new SourceCreationData
            System.Diagnostics.EventSourceCreationData source = new System.Diagnostics.EventSourceCreationData(eventSource, log);

            //Create EventSource and Log
            string returnString = "Eventsource '" + eventSource + "' set up successfully in Log '" + log + "'";
            // The success text is set in advance and only an exception replaces it, so it is also
            // printed when the source already existed and creation was skipped.
            try {
                if(!System.Diagnostics.EventLog.SourceExists(eventSource, ".")) {
                    System.Diagnostics.EventLog.CreateEventSource(source);
                }
            }
            catch(Exception ex) {
                returnString = ex.Message;
            }
            Console.WriteLine(returnString);

            //Create EventlogObjekt and do some checks
            System.Diagnostics.EventLog ccuEventLog = new System.Diagnostics.EventLog(log);
            // The retention argument of 0 matters only for OverwriteOlder, not for
            // OverwriteAsNeeded.
            if(ccuEventLog.OverflowAction != System.Diagnostics.OverflowAction.OverwriteAsNeeded) {
                //Overwrite oldest content, if log is full
                ccuEventLog.ModifyOverflowPolicy(System.Diagnostics.OverflowAction.OverwriteAsNeeded, 0);
            }

            //Write testentry into log to create it physically
            Console.WriteLine("Trying to write test entry for source '" + eventSource + "' into log '" + log + "' ...");
            returnString = "... Entry has been successfully written. Please check the log.";
            //Write testentry
            string entry = "Eventlog '" + log + "' succesfully set up for source '" + eventSource + "'. OverflowPolicy set to " + ccuEventLog.OverflowAction;
            // WriteEntry needs a Source on the instance, and it must be the source registered for
            // this log.
            ccuEventLog.Source = eventSource;
            try {
                ccuEventLog.WriteEntry(entry, System.Diagnostics.EventLogEntryType.Information);
            }
            catch(Exception ex) {
                returnString = "..." + "failed! " + ex.Message;
            }
            finally {
                // The log object is released whether or not the write succeeded.
                ccuEventLog.Dispose();
            }
            Console.WriteLine(returnString);
        }

        #endregion Methods

    }
}
