/*
 * Builds a fixed-size About dialog in code: the title and a label show Application.ProductName,
 * the label adds ProductVersion, and the one OK button closes it.
 */
using System.Windows.Forms;

namespace ConfigParsing
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Text = "About " + Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 90);

            Label lblName = new Label();
            lblName.SetBounds(10, 10, 280, 40);
            lblName.Text = Application.ProductName + " " + Application.ProductVersion;
            Controls.Add(lblName);

            Button btnOK = new Button();
            btnOK.SetBounds(210, 55, 80, 25);
            btnOK.Text = "OK";
            // Because DialogResult is OK, a click closes a modal dialog and returns OK without a
            // Click handler; AcceptButton lets Enter do the same.
            btnOK.DialogResult = DialogResult.OK;
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
