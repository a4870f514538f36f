/*
 * The entry point. It hooks both unhandled-exception events to one ErrorLogger before creating any
 * window. It then builds and runs MainForm inside a try, so failures while constructing it are
 * reported too.
 */
using System;
using System.Windows.Forms;

namespace ConfigParsing
{
    static class Program
    {
        /// <summary>
        /// Starts the main window. Unhandled exceptions, one raised while the window is built
        /// included, go to ErrorLogger.Report.
        /// </summary>
        [STAThread]
        static void Main()
        {
            ErrorLogger errorLogger = new ErrorLogger();
            // UI-thread exceptions pass false as the first flag; AppDomain exceptions and the
            // outer catch pass true.
            Application.ThreadException += (sender, e) => { errorLogger.Report(e.Exception, false, false); };
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => { errorLogger.Report((Exception)e.ExceptionObject, true, false); };

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // Settings and AutoRefresh are set before Application.Run, so the form has them
                // when it first loads.
                MainForm form = new MainForm();
                form.Settings = new LocalizedStrings();
                form.AutoRefresh = true;
                Application.Run(form);
            }
            catch (Exception ex)
            {
                errorLogger.Report(ex, true, false);
            }
        }
    }
}
