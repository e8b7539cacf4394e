/*
 * Edits a tournament's name, date and single-elimination flag, or makes a new tournament. On load
 * an existing CurrentTournament fills the controls. OK writes the values back into it, or into a
 * new Tournament when it is null, and closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace DBZTS
{
    public partial class DlgAddUpdateTournament : Form
    {
        private IContainer components;

        private Label label1;

        private Label label2;

        private TextBox txtName;

        private DateTimePicker dtpDate;

        private CheckBox chkSingleElimination;

        private Button btnCancel;

        private Button btnOK;

        /// <summary>
        /// The tournament to change; null for a new tournament, which OK makes.
        /// </summary>
        public Tournament CurrentTournament;

        public DlgAddUpdateTournament()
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
            string name = txtName.Text.Trim();
            // A blank name keeps the dialog open and changes nothing.
            if (name.Length > 0)
            {
                if (CurrentTournament == null)
                {
                    CurrentTournament = new Tournament();
                    // The file name is set only when the tournament is made, so a later rename
                    // keeps the same file. Each character that is invalid in a file name becomes
                    // an underscore: "A/B?" gives "A_B_" followed by the extension.
                    CurrentTournament.Filename = string.Join("_", name.Split(Path.GetInvalidFileNameChars())) + Utility.DEFAULT_TOURNAMENT_EXTENSION;
                }
                CurrentTournament.Name = name;
                // Taking .Date drops the time of day, in line with the DateTime.Today default of
                // Tournament.Date.
                CurrentTournament.Date = dtpDate.Value.Date;
                CurrentTournament.SingleElimination = chkSingleElimination.Checked;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void DlgAddUpdateTournament_Load(object sender, EventArgs e)
        {
            if (CurrentTournament != null)
            {
                Text = "Change Tournament Name or Date";
                txtName.Text = CurrentTournament.Name;
                dtpDate.Value = CurrentTournament.Date;
                chkSingleElimination.Checked = CurrentTournament.SingleElimination;
            }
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
