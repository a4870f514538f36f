/*
 * A progress window for file loading. The caller sets Rules and calls updatePhase with each phase
 * name. A 100 ms timer polls Rules.CurrentRowNumber so the row count keeps moving between phases;
 * the timer is disposed when the form closes.
 */
using System.Windows.Forms;

namespace ConfigParsing
{
    /// <summary>
    /// Shown while a file loads: the current phase and the rows that Rules has read so far.
    /// </summary>
    public class LoadingForm : Form
    {
        /// <summary>
        /// May stay null; both updatePhase and the timer then leave the row label unchanged.
        /// </summary>
        public ConfigParser Rules;

        private Label lblPhase = new Label();
        private Label lblRows = new Label();
        private Timer timer = new Timer();

        public LoadingForm()
        {
            Text = "Loading";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(320, 60);

            lblPhase.SetBounds(10, 8, 300, 20);
            lblRows.SetBounds(10, 32, 300, 20);
            Controls.Add(lblPhase);
            Controls.Add(lblRows);

            // Polling does not depend on the parser raising events; the label refreshes up to ten
            // times a second while the UI thread handles messages.
            timer.Interval = 100;
            timer.Tick += (sender, e) => { updateRows(); };
            timer.Start();
        }

        private void updateRows()
        {
            if (Rules != null)
            {
                lblRows.Text = "Rows read: " + Rules.CurrentRowNumber;
            }
        }

        public void updatePhase(string strPhase)
        {
            lblPhase.Text = strPhase;
            updateRows();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Disposing the timer stops its ticks, so updateRows is not called on a closed form.
            timer.Dispose();
            base.OnFormClosed(e);
        }
    }
}
