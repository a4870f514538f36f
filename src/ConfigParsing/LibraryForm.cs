/*
 * A filter picker. On load it copies the entries of a caller-supplied ComboBox into its list.
 * Double-clicking an entry, or pressing Use, writes the entry's text back to the combo and closes
 * the form.
 */
using System.Windows.Forms;

namespace ConfigParsing
{
    /// <summary>
    /// Lists the filters kept in FilterCombo and puts the one chosen into FilterCombo.Text.
    /// </summary>
    public class LibraryForm : Form
    {
        /// <summary>
        /// Must be set before the form loads, because OnLoad copies its items only once. If it is
        /// left null, the list stays empty and choosing does nothing.
        /// </summary>
        public ComboBox FilterCombo;

        private ListBox lstFilters = new ListBox();

        public LibraryForm()
        {
            Text = "Filters";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(500, 240);

            lstFilters.SetBounds(10, 10, 480, 185);
            lstFilters.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstFilters.DoubleClick += (sender, e) => { useFilter(); };
            Controls.Add(lstFilters);

            Button btnUse = new Button();
            btnUse.SetBounds(410, 205, 80, 25);
            btnUse.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnUse.Text = "Use";
            btnUse.Click += (sender, e) => { useFilter(); };
            Controls.Add(btnUse);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            if (FilterCombo != null)
            {
                // Copies the items, so items added to the combo later are not shown until the form
                // opens again.
                foreach (object filter in FilterCombo.Items)
                {
                    lstFilters.Items.Add(filter);
                }
            }
            base.OnLoad(e);
        }

        private void useFilter()
        {
            // With nothing selected, the click is ignored and the form stays open.
            if (FilterCombo != null && lstFilters.SelectedItem != null)
            {
                FilterCombo.Text = lstFilters.SelectedItem.ToString();
                Close();
            }
        }
    }
}
