/*
 * A registration dialog with a key box. Its message depends on bExpired, Register always answers
 * with an invalid-key warning, and Close returns Cancel.
 */
using System.Windows.Forms;

namespace ConfigParsing
{
    /// <summary>
    /// The registration dialog. No registration key exists, so every key is refused and the dialog
    /// never closes with OK.
    /// </summary>
    public class RegisterForm : Form
    {
        /// <summary>
        /// Read in OnLoad, so the caller must set it before showing the dialog to get the expired
        /// message.
        /// </summary>
        public bool bExpired;

        private Label lblState = new Label();
        private TextBox txtKey = new TextBox();

        public RegisterForm()
        {
            Text = "Register";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(360, 110);

            lblState.SetBounds(10, 10, 340, 20);
            txtKey.SetBounds(10, 40, 340, 20);
            Controls.Add(lblState);
            Controls.Add(txtKey);

            Button btnRegister = new Button();
            btnRegister.SetBounds(180, 75, 80, 25);
            btnRegister.Text = "Register";
            btnRegister.Click += (sender, e) => { register(); };
            Controls.Add(btnRegister);

            Button btnClose = new Button();
            btnClose.SetBounds(270, 75, 80, 25);
            btnClose.Text = "Close";
            // Close is also CancelButton, so Escape closes the dialog with Cancel.
            btnClose.DialogResult = DialogResult.Cancel;
            Controls.Add(btnClose);
            CancelButton = btnClose;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            lblState.Text = bExpired ? "The trial has expired. Enter a registration key." : "Enter a registration key.";
            base.OnLoad(e);
        }

        private void register()
        {
            // Shows a warning and leaves the dialog open; the entered key is not read.
            MessageBox.Show("The registration key is not valid.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
