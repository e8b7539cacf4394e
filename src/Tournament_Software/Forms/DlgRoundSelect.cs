/*
 * Asks for a round from 1 to MaximumRound and, optionally, whether to count active players only.
 * The caller sets MaximumRound and ShowActivePlayerCheckbox before showing it. OK stores the
 * chosen round in SelectedRound and closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DBZTS
{
    public partial class DlgRoundSelect : Form
    {
        private IContainer components;

        private Label label1;

        private ComboBox cboRound;

        private CheckBox chkActivePlayersOnly;

        private Button btnCancel;

        private Button btnOK;

        public int MaximumRound;

        public int SelectedRound;

        public bool ShowActivePlayerCheckbox;

        /// <summary>
        /// Reads and writes the check box directly, so it can be set before the dialog is shown and
        /// read after it closes.
        /// </summary>
        public bool ActivePlayersOnly
        {
            get { return chkActivePlayersOnly.Checked; }
            set { chkActivePlayersOnly.Checked = value; }
        }

        public DlgRoundSelect()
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
            // With MaximumRound 0 or less the list is empty, nothing is selected, and OK does
            // nothing.
            if (cboRound.SelectedItem != null)
            {
                SelectedRound = (int)cboRound.SelectedItem;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void DlgRoundSelect_Load(object sender, EventArgs e)
        {
            for (int i = 1; i <= MaximumRound; i++)
            {
                cboRound.Items.Add(i);
            }
            // The highest round is selected by default: with MaximumRound 3 the list holds 1, 2
            // and 3, and 3 is chosen.
            cboRound.SelectedIndex = cboRound.Items.Count - 1;
            chkActivePlayersOnly.Visible = ShowActivePlayerCheckbox;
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
