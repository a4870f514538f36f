/*
 * Records exception details to a text log next to the running assembly, then asks the user whether
 * to quit. Report hands the exception to WriteLog with no log path, so WriteLog falls back to
 * GetLogFileName. GetLogFileName builds the path once and caches it in the static logFileName
 * field, which every instance shares and which the constructor also fills. WriteLog builds one
 * text entry from environment, thread, process and exception-chain details, appends it to the
 * file, and returns the path or null. Report then shows a Yes/No dialog, and Yes ends the process
 * with exit code 0.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;

using ConfigParsing;

namespace ConfigParsing
{
    /// <summary>
    /// Used to easily provide debug information about errors.
    /// </summary>
    public class ErrorLogger
    {
        // Constructor
        public ErrorLogger()
        {
            if (logFileName == null)
            {
                // The path is the executing assembly's directory, a separator, and the value from
                // fa.fp.r(). Because the field is static, only the first construction or
                // GetLogFileName call computes it.
                logFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + fa.fp.r();
            }
        }

        /// <summary>
        /// Logs the error and shows a dialog to the user with the error message.
        /// If the user answers yes, the application exits.
        /// </summary>
        /// <param name="exception">Exception to process</param>
        /// <param name="closeApplication">Not used.</param>
        /// <param name="detailedReport">Not used.</param>
        public void Report(Exception exception, bool closeApplication, bool detailedReport)
        {
            string fileName = null;
            // Logging failures are swallowed so the dialog below still appears when the log cannot
            // be written. The null log path makes WriteLog use GetLogFileName.
            try
            {
                WriteLog(exception, System.DateTime.Now, fileName, null, null);
            }
            catch
            {
            }
            /**
             * Now where were getting maybe a message displayed to the user.
             */
            string message = exception.Message + fa.fp.s();
            // Only a Yes answer ends the process; No returns to the caller and the application
            // keeps running.
            if (MessageBox.Show(fa.fp.S() + message, fa.fp.T(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                try
                {
                    // Environment.Exit can throw, for example a SecurityException when permission
                    // is lacking; the catch keeps Report from throwing out of an error handler.
                    Environment.Exit(0);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Shared cache of the log path, filled on first use and never reset afterwards.
        /// </summary>
        private static string logFileName;

        /// <summary>
        /// Gets the current log file name.
        /// </summary>
        /// <returns>The string containing the log file name.</returns>
        public static string GetLogFileName()
        {
            if (logFileName == null)
            {
                logFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + fa.fp.r();
            }
            return logFileName;
        }

        /// <summary>
        /// A basic exception logger.
        /// </summary>
        /// <param name="ex">The exception that occured</param>
        /// <param name="currentTime">The DateTime of the exception error.</param>
        /// <param name="strFileName">The currentily processed filename</param> 
        /// <param name="strLogFile">The log filename</param>
        /// <returns>The directory and file for the log</returns>
        public static string WriteLog(Exception ex, DateTime currentTime, string strFileName, string strLogFile, string versionCSharpPanel)
        {
            // A null or empty path means the default file from GetLogFileName; any other value is
            // used as given.
            if ((strLogFile == null) || (strLogFile.Length < 1))
            {
                strLogFile = GetLogFileName();
            }

            // Prepended to the finished entry near the end, so consecutive entries in the file are
            // set apart.
            string blankLine = fa.fp.t() + Environment.NewLine;

            // The entry is built by concatenation, one labelled fact per line, each ended with
            // Environment.NewLine.
            string logEntry = fa.fp.c();
            logEntry += fa.fp.U() + currentTime + Environment.NewLine;
            logEntry += fa.fp.u() + System.Threading.Thread.CurrentThread.CurrentCulture.ToString() + Environment.NewLine;
            // An unauthenticated principal can have an empty identity name, and an unnamed thread
            // has a null Name, which concatenates as nothing.
            logEntry += fa.fp.V() + System.Threading.Thread.CurrentPrincipal.Identity.Name + Environment.NewLine;
            logEntry += fa.fp.v() + System.Threading.Thread.CurrentThread.Name + Environment.NewLine;
            logEntry += fa.fp.W() + Environment.UserDomainName + Environment.NewLine;
            logEntry += fa.fp.w() + Environment.OSVersion + Environment.NewLine;
            logEntry += fa.fp.X() + Environment.MachineName + Environment.NewLine;
            logEntry += fa.fp.x() + Environment.Version + Environment.NewLine;
            logEntry += fa.fp.Y() + Environment.CommandLine + Environment.NewLine;
            // The version line is written only when the caller supplies one; Report passes null,
            // so its entries omit it.
            if ((versionCSharpPanel != null))
            {
                logEntry += fa.fp.y() + versionCSharpPanel + Environment.NewLine;
            }

            // The try keeps a failure while reading the row, such as a row whose values can no
            // longer be read, from losing the rest of the entry; that failure's message is
            // recorded instead.
            try
            {
                if (ex is DBConcurrencyException)
                {
                    // Row is the DataRow that was being updated when the concurrency check failed;
                    // when it is null, a fixed line is logged instead of row data.
                    DataRow row = ((DBConcurrencyException)ex).Row;
                    if (row == null)
                    {
                        logEntry += fa.fp.Z() + Environment.NewLine;
                    }
                    else
                    {
                        logEntry += fa.fp.z() + row.Table.TableName + Environment.NewLine;
                        logEntry += fa.fp.aA() + Environment.NewLine;
                        // Writes every column of the row as its name, fa.fp.aa(), and the value
                        // looked up by that name.
                        for (int i = 0; i < row.Table.Columns.Count; i++)
                        {
                            logEntry += row.Table.Columns[i].ColumnName + fa.fp.aa()
                                + row[row.Table.Columns[i].ColumnName].ToString() + Environment.NewLine;
                        }
                    }
                }
            }
            catch (Exception loggingError)
            {
                logEntry += fa.fp.aB() + loggingError.Message + Environment.NewLine;
            }

            // Process queries can fail, for example StartTime when access is denied. The catch
            // logs that failure's stack trace, and the exception details below are still added.
            try
            {
                Process process = Process.GetCurrentProcess();
                logEntry += fa.fp.ab() + Environment.NewLine;
                logEntry += fa.fp.aC() + process.Responding.ToString() + Environment.NewLine;
                logEntry += fa.fp.ac() + process.ProcessName + Environment.NewLine;
                logEntry += fa.fp.aD() + process.TotalProcessorTime + Environment.NewLine;
                logEntry += fa.fp.ad() + process.UserProcessorTime + Environment.NewLine;
                logEntry += fa.fp.aE() + process.StartTime + Environment.NewLine;
                if (process.StartInfo != null)
                {
                    logEntry += fa.fp.ae() + process.StartInfo.WorkingDirectory + Environment.NewLine;
                }
            }
            catch (Exception loggingError)
            {
                logEntry += fa.fp.aF() + loggingError.StackTrace + Environment.NewLine;
            }

            // Walks the exception and then each InnerException in turn, outermost first. A wrapper
            // and its root cause each get their own block, ended by the fa.fp.aN() line.
            for (Exception processEx = ex; processEx != null; processEx = processEx.InnerException)
            {
                logEntry += fa.fp.af() + processEx.GetType().ToString() + Environment.NewLine;
                logEntry += fa.fp.aG() + processEx.Message + Environment.NewLine;
                logEntry += fa.fp.ag() + processEx.Source + Environment.NewLine;
                logEntry += fa.fp.aH() + processEx.TargetSite + Environment.NewLine;
                // The stack trace starts on its own line after the label because it spans several
                // lines.
                logEntry += fa.fp.ah() + Environment.NewLine + processEx.StackTrace + Environment.NewLine;
                try
                {
                    // HelpLink is read inside its own try, so a failure here skips only this line.
                    logEntry += fa.fp.aI() + processEx.HelpLink + Environment.NewLine;
                }
                catch { }

                // A FileNotFoundException adds the missing file name and the assembly-binding
                // FusionLog, which can explain a failed assembly load.
                if (processEx is System.IO.FileNotFoundException)
                {
                    System.IO.FileNotFoundException fnfEx = (System.IO.FileNotFoundException)processEx;
                    logEntry += fa.fp.ai() + fnfEx.FileName + Environment.NewLine;
                    logEntry += fa.fp.aJ() + fnfEx.FusionLog + Environment.NewLine;
                }

                if (processEx is System.Threading.ThreadAbortException)
                {
                    System.Threading.ThreadAbortException threadEx = (System.Threading.ThreadAbortException)processEx;
                    string exceptionResult = fa.fp.c();
                    // ExceptionState is the object passed to Thread.Abort; when none was passed,
                    // fa.fp.aj() is recorded in its place.
                    if (threadEx.ExceptionState == null)
                    {
                        exceptionResult += fa.fp.aj();
                    }
                    else
                    {
                        exceptionResult += threadEx.ExceptionState.ToString();
                    }
                    logEntry += fa.fp.aK() + exceptionResult + Environment.NewLine;
                }

                if (processEx is System.Data.OleDb.OleDbException)
                {
                    logEntry += fa.fp.ak() + Environment.NewLine;
                    System.Data.OleDb.OleDbException oleDbEx = (System.Data.OleDb.OleDbException)processEx;
                    // Each provider error in the collection adds lines for its message, native
                    // code, source and SQLState.
                    if (oleDbEx.Errors != null)
                    {
                        foreach (OleDbError dbError in oleDbEx.Errors)
                        {
                            logEntry += fa.fp.aL() + dbError.Message + Environment.NewLine;
                            logEntry += fa.fp.al() + dbError.NativeError.ToString() + Environment.NewLine;
                            logEntry += fa.fp.aM() + dbError.Source + Environment.NewLine;
                            logEntry += fa.fp.am() + dbError.SQLState + Environment.NewLine;
                        }
                    }
                }
                logEntry += fa.fp.aN() + Environment.NewLine;
            }
            logEntry = blankLine + logEntry;
            try
            {
                // OpenOrCreate keeps an existing log or starts a new one. Moving the position to
                // the end appends the entry instead of overwriting the file's start.
                using (FileStream file = File.Open(strLogFile, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    file.Position = file.Length; // Place the reader cursor at the end of file - so that we can append to it
                    using (StreamWriter writer = new StreamWriter(file))
                    {
                        writer.WriteLine(logEntry);
                        // Returning from inside the using blocks still disposes the writer and the
                        // stream, which flushes the entry first.
                        return strLogFile;
                    }
                }
            }
            catch
            {
                // Any I/O failure, such as a locked or read-only log file, yields null instead of
                // an exception.
                return null;
            }
        }
    }
}
