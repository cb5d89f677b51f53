/*
 * Appends timestamped lines to a text file, reopening it on every call so no handle stays open
 * between writes. Both info overloads swallow any I/O error, so logging never throws to the
 * caller.
 */
using System;
using System.IO;

namespace solrorix.argentina
{
    internal class Logger
    {
        private string fileName;

        
        public Logger(String file)
        {
            fileName = file;
        }

        public Logger()
        {
            // With no argument, the log goes to a fixed absolute path on drive C.
            fileName = "C:/fiscal.log"; 
        }

        public void info(String logText) 
        {
            try
            {  
                using (StreamWriter w = File.AppendText(fileName)) { 
                    // Each line is prefixed with the local time in the current culture's default
                    // format.
                    w.WriteLine(DateTime.Now.ToString() + " - " + logText); 
                }
            }
            catch{     
            }
        }

        public void info(Exception ex) 
        {
            try
            { 
                using (StreamWriter w = File.AppendText(fileName)) { 
                    w.WriteLine("--------------------------------------------------------------------------------");
                    w.WriteLine(DateTime.Now.ToString() + " - EXCEPCION"); 
                    w.WriteLine("Message: " + ex.Message);
                    w.WriteLine("Source: " + ex.Source);
                    w.WriteLine("TargetSite: " + ex.TargetSite);
                    w.WriteLine("StackTrace: " + ex.StackTrace);
                    // Concatenating the inner exception calls its ToString, so its message and
                    // stack trace appear here too, or nothing if it is null.
                    w.WriteLine("InnerException: " + ex.InnerException);
                    w.WriteLine("--------------------------------------------------------------------------------");
                }
            }
            catch{
            }
        }
    }
}
