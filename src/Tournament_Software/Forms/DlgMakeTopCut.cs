/*
 * Asks for a positive whole-number top cut size. The caller sets TopCutSize before showing the
 * form, Load writes that value into the text box and the suggestion label, and OK writes the
 * parsed entry back to TopCutSize before closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DBZTS
{
    public partial class DlgMakeTopCut : Form
    {
        private IContainer components;

        private Label lblSuggestion;

        private TextBox txtTopCutSize;

        private Label label1;

        private Button btnCancel;

        private Button btnOK;

        /// <summary>
        /// Read on load as the suggestion; after an OK result it holds the accepted entry.
        /// </summary>
        public int TopCutSize;

        public DlgMakeTopCut()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Empty, non-numeric, zero or negative text (such as "0" or "abc") leaves the dialog
            // open with no message.
            if (txtTopCutSize.Text.Length > 0 && int.TryParse(txtTopCutSize.Text, out int result) && result > 0)
            {
                TopCutSize = result;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void DlgMakeTopCut_Load(object sender, EventArgs e)
        {
            // Runs after the caller has set TopCutSize, replacing the designer's placeholder label
            // text.
            txtTopCutSize.Text = TopCutSize.ToString();
            lblSuggestion.Text = string.Format("The suggested size of the Top Cut for this tournament is {0}", TopCutSize);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
