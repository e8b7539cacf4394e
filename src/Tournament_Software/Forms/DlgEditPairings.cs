/*
 * Lets the user rearrange the players of one round by dragging names between seats. Load reads the
 * round's matches from CurrentTournament, sorts them by table and lays out two seat labels per
 * match, so seats 2i and 2i+1 belong to the i-th pairing. A drag swaps the player IDs held in two
 * seats' Tags. OK rebuilds NewPairings from the seats in that same order, and the caller reads
 * NewPairings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DBZTS
{
    public partial class DlgEditPairings : Form
    {
        private IContainer components;

        private Label label1;

        private Panel pnlPairings;

        private Button btnCancel;

        private Button btnOK;

        /// <summary>
        /// Must be set, together with TargetRound, before the dialog loads, because Load and every
        /// seat's name read from it.
        /// </summary>
        public Tournament CurrentTournament;

        public int TargetRound;

        public List<Pairing> NewPairings = new List<Pairing>();

        /// <summary>
        /// The round's matches in table order; index i belongs to seats 2i and 2i+1.
        /// </summary>
        private List<Pairing> _pairings = new List<Pairing>();

        // two seats a table, in table order; each seat's Tag is the player's ID
        private List<Label> _seats = new List<Label>();

        public DlgEditPairings()
        {
            InitializeComponent();
        }

        private void AddSeat(Guid playerId, int left, int top)
        {
            Label seat = new Label();
            seat.AllowDrop = true;
            seat.BackColor = Color.White;
            seat.BorderStyle = BorderStyle.FixedSingle;
            seat.Location = new Point(left, top);
            seat.Size = new Size(230, 24);
            seat.Tag = playerId;
            // OpponentFriendlyName supplies the shown name for any ID, including the bye marker.
            seat.Text = CurrentTournament.OpponentFriendlyName(playerId, out bool notify);
            seat.TextAlign = ContentAlignment.MiddleLeft;
            seat.MouseDown += seat_MouseDown;
            seat.DragEnter += seat_DragEnter;
            seat.DragDrop += seat_DragDrop;
            pnlPairings.Controls.Add(seat);
            _seats.Add(seat);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cleared first so that each press of OK rebuilds the list from the seats alone.
            NewPairings.Clear();
            for (int i = 0; i < _pairings.Count; i++)
            {
                Pairing old = _pairings[i];
                Guid p1 = (Guid)_seats[i * 2].Tag;
                Guid p2 = (Guid)_seats[i * 2 + 1].Tag;
                // A match whose two players are unchanged, in either seat order, is kept as the
                // same object with its own seats and result.
                if ((p1 == old.Player_1 && p2 == old.Player_2) || (p1 == old.Player_2 && p2 == old.Player_1))
                {
                    // the same two players keep their result
                    NewPairings.Add(old);
                    continue;
                }

                Pairing p = new Pairing();
                p.Round = TargetRound;
                p.Table = old.Table;
                // When the bye marker ends up in the left seat, the players shift so the real
                // player is Player_1 and the bye is Player_2: seats (bye, X) give Player_1 X and
                // Player_2 bye.
                p.Player_1 = (p1 == Utility.NO_OPPONENT_ID) ? p2 : p1;
                p.Player_2 = (p1 == Utility.NO_OPPONENT_ID) ? Utility.NO_OPPONENT_ID : p2;
                // A bye counts as a win for the lone player; any other changed match starts in
                // progress, so the earlier result is not carried over.
                p.Winner = (p.Player_2 == Utility.NO_OPPONENT_ID) ? p.Player_1 : Utility.MATCH_RESULT_IN_PROGRESS;
                NewPairings.Add(p);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void DlgEditPairings_Load(object sender, EventArgs e)
        {
            Text = $"Edit Matches - Round {TargetRound}";
            _pairings = CurrentTournament.GetMatches(TargetRound);
            // Sort uses Pairing.CompareTo, which orders by table number, so seat order follows
            // table order and btnOK_Click can pair seats by index.
            _pairings.Sort();
            for (int i = 0; i < _pairings.Count; i++)
            {
                // Rows are 30 pixels apart starting at 10; the table label sits 4 pixels lower to
                // line up with the 24-pixel-high seats.
                int top = 10 + i * 30;
                Label table = new Label();
                table.AutoSize = true;
                table.Location = new Point(10, top + 4);
                table.Text = $"Table {_pairings[i].Table}";
                pnlPairings.Controls.Add(table);

                AddSeat(_pairings[i].Player_1, 80, top);
                AddSeat(_pairings[i].Player_2, 320, top);
            }
        }

        private void seat_DragDrop(object sender, DragEventArgs e)
        {
            // Package holds the dragged seat's player ID, taken at mouse-down.
            DragDropItem item = (DragDropItem)e.Data.GetData(typeof(DragDropItem));
            Label source = (Label)item.Source;
            Label target = (Label)sender;

            // swap the two players
            string sourceText = source.Text;
            // Tag and Text are swapped together so each seat's name stays in step with its ID;
            // dropping a seat on itself leaves it as it was.
            source.Tag = target.Tag;
            source.Text = target.Text;
            target.Tag = item.Package;
            target.Text = sourceText;
        }

        private void seat_DragEnter(object sender, DragEventArgs e)
        {
            // Only DragDropItem data is accepted, so drags from anywhere other than a seat are
            // refused.
            e.Effect = e.Data.GetDataPresent(typeof(DragDropItem)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void seat_MouseDown(object sender, MouseEventArgs e)
        {
            Label seat = (Label)sender;
            DragDropItem item = new DragDropItem();
            item.Package = seat.Tag;
            item.Source = seat;
            // Any mouse button pressed on a seat starts a drag carrying that seat and its player
            // ID.
            seat.DoDragDrop(item, DragDropEffects.Move);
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
