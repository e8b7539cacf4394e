/*
 * Edits the name of a player, or makes a new one. The caller may set CurrentPlayer before showing
 * the dialog; on load its names fill the text boxes and the title changes. OK writes the trimmed
 * names back into that same object, or into a new Player when CurrentPlayer is null, and closes
 * with DialogResult.OK, after which the caller reads CurrentPlayer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DBZTS
{
    public partial class DlgAddUpdatePlayer : Form
    {
        private IContainer components;

        private Label label1;

        private Label label2;

        private Label label3;

        private TextBox txtFirstName;

        private TextBox txtInitial;

        private TextBox txtLastName;

        private Button btnCancel;

        private Button btnOK;

        /// <summary>
        /// The player to update; null for a new player, which OK makes.
        /// </summary>
        public Player CurrentPlayer;

        public DlgAddUpdatePlayer()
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
            // First and last names must both be non-blank after trimming, while the initial may be
            // empty; if either is blank, OK does nothing and the dialog stays open.
            if (txtFirstName.Text.Trim().Length > 0 && txtLastName.Text.Trim().Length > 0)
            {
                if (CurrentPlayer == null)
                {
                    // A new Player gets a fresh ID from its initializer.
                    CurrentPlayer = new Player();
                }
                // The object is changed in place, so a caller that passed an existing player sees
                // the new names on it; Cancel leaves it untouched.
                CurrentPlayer.FirstName = txtFirstName.Text.Trim();
                CurrentPlayer.Initial = txtInitial.Text.Trim();
                CurrentPlayer.LastName = txtLastName.Text.Trim();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void DlgAddUpdatePlayer_Load(object sender, EventArgs e)
        {
            if (CurrentPlayer != null)
            {
                Text = "Update Player";
                txtFirstName.Text = CurrentPlayer.FirstName;
                txtInitial.Text = CurrentPlayer.Initial;
                txtLastName.Text = CurrentPlayer.LastName;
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
