using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DBZTS.Tests
{
    public class MatchesTests
    {
        private static List<PairingDataGridItem> Rows(Form1 form)
        {
            return Ui.Get<DataGridView>(form, "dgMatches").Rows.Cast<DataGridViewRow>().Select(r => (PairingDataGridItem)r.DataBoundItem).ToList();
        }

        [Fact]
        public void PairNextRoundShowsTheRoundWithItsBye()
        {
            Tournament t = Data.MakeTournament(5);
            using (Form1 form = Ui.StartProgram(t))
            {
                Ui.Menu(form, "pairNextRoundToolStripMenuItem_Click");
                Assert.Equal("MATCHES - ROUND 1", Ui.Get<Label>(form, "labelHeader").Text);
                List<PairingDataGridItem> rows = Rows(form);
                Assert.Equal(new[] { 1, 2, 3 }, rows.Select(r => r.Table));
                Assert.Single(rows, r => r.Player2 == Utility.NO_OPPONENT && r.Result == "Player 1 Wins");
                Assert.Equal(2, rows.Count(r => r.Result == "In Progress"));
                Assert.Equal(new[] { "Round 1" }, Ui.Get<ToolStripMenuItem>(form, "matchesToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void FilterByTableOrNameAndByProgress()
        {
            Tournament t = Data.MakeTournament(6);
            t.PairNextRound();
            t.GetMatches(1).Find(m => m.Table == 2).Winner = Utility.MATCH_RESULT_DRAW;
            using (Form1 form = Ui.StartProgram(t))
            {
                TextBox filter = Ui.Get<TextBox>(form, "txtMatches_MatchFilterBox");
                filter.Text = "3";
                Assert.Equal(new[] { 3 }, Rows(form).Select(r => r.Table));

                Player p = t.GetPlayer(t.GetMatches(1).Find(m => m.Table == 1).Player_2);
                filter.Text = p.LastName;
                Assert.Equal(new[] { 1 }, Rows(form).Select(r => r.Table));

                filter.Text = "";
                Ui.Get<RadioButton>(form, "rdoMatches_InProgress").Checked = true;
                Assert.Equal(new[] { 1, 3 }, Rows(form).Select(r => r.Table));
                Ui.Get<RadioButton>(form, "rdoMatches_Complete").Checked = true;
                Assert.Equal(new[] { 2 }, Rows(form).Select(r => r.Table));
            }
        }

        [Fact]
        public void ViewMatchesOfAnEarlierRound()
        {
            Tournament t = Data.MakeTournament(4);
            t.PairNextRound();
            Data.PlayRound(t);
            t.PairNextRound();
            using (Form1 form = Ui.StartProgram(t))
            {
                ToolStripItem round1 = Ui.Get<ToolStripMenuItem>(form, "matchesToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Round 1");
                round1.PerformClick();
                Assert.Equal("MATCHES - ROUND 1", Ui.Get<Label>(form, "labelHeader").Text);
                Assert.All(Rows(form), r => Assert.Equal(1, r.PairingObject.Round));
            }
        }

        [Fact]
        public void ResultForOneRowAndForSeveralSelectedRows()
        {
            Tournament t = Data.MakeTournament(6);
            t.PairNextRound();
            using (Form1 form = Ui.StartProgram(t))
            {
                DataGridView grid = Ui.Get<DataGridView>(form, "dgMatches");
                int result = Ui.Get<DataGridViewColumn>(form, "dgMatches_ResultColumn").Index;
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                Ui.Call(form, "dgMatches_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(result, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                grid.Rows[0].Cells[result].Value = "Player 2 Wins";
                Pairing first = Rows(form)[0].PairingObject;
                Assert.Equal(first.Player_2, first.Winner);

                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                grid.Rows[2].Selected = true;
                Ui.Call(form, "dgMatches_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(result, 2, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                grid.Rows[2].Cells[result].Value = "Draw";
                Assert.All(Rows(form).Skip(1), r => Assert.Equal(Utility.MATCH_RESULT_DRAW, r.PairingObject.Winner));

                Tournament saved = Utility.LoadTournament(System.IO.Path.Combine(Utility.DEFAULT_FOLDER, t.Filename));
                Assert.Equal(2, saved.Matches.Count(m => m.Winner == Utility.MATCH_RESULT_DRAW));
            }
        }

        [Fact]
        public void DropAndUndropWithTheGridDropBox()
        {
            Tournament t = Data.MakeTournament(5);
            t.PairNextRound();
            using (Form1 form = Ui.StartProgram(t))
            {
                DataGridView grid = Ui.Get<DataGridView>(form, "dgMatches");
                int dropColumn = Ui.Get<DataGridViewColumn>(form, "dgMatches_Drop1Column").Index;
                Player player = t.GetPlayer(Rows(form)[0].PairingObject.Player_1);
                List<string> said = new List<string>();

                // a click on the box: the grid toggles it and raises CellContentClick
                void ClickDropBox(DialogResult answer, int row, int column)
                {
                    grid.ClearSelection();
                    grid.Rows[row].Selected = true;
                    grid.CurrentCell = grid.Rows[row].Cells[column];
                    Ui.AnswerMessage(answer, said);
                    typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
                    Application.DoEvents();
                }

                ClickDropBox(DialogResult.No, 0, dropColumn);
                Assert.Contains($"drop player {player.LastFirst}?", said.Last());
                Assert.Equal(Utility.DROPROUND_ACTIVE, player.DropRound);

                ClickDropBox(DialogResult.Yes, 0, dropColumn);
                Assert.Equal(1, player.DropRound);
                Assert.Equal(CheckState.Indeterminate, Ui.Get<CheckedListBox>(form, "clbPlayerList").GetItemCheckState(Ui.Get<CheckedListBox>(form, "clbPlayerList").Items.IndexOf(player)));

                ClickDropBox(DialogResult.Yes, 0, dropColumn);
                Assert.Contains($"undrop player {player.LastFirst}?", said.Last());
                Assert.Equal(Utility.DROPROUND_ACTIVE, player.DropRound);

                // the bye of the last table has no player to drop
                int drop2Column = Ui.Get<DataGridViewColumn>(form, "dgMatches_Drop2Column").Index;
                ClickDropBox(DialogResult.Yes, 2, drop2Column);
                Assert.Contains($"drop player {Utility.NO_OPPONENT}?", said.Last());
                Assert.Equal(false, grid.Rows[2].Cells[drop2Column].Value);
            }
        }

        [Fact]
        public void DropUndropAndLateEnrolmentFromThePlayerList()
        {
            Tournament t = Data.MakeTournament(4);
            Player late = new Player();
            late.FirstName = "Late";
            late.LastName = "Trunks" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Utility.AddUpdatePlayer(late, true);
            t.PairNextRound();
            Data.PlayRound(t);
            using (Form1 form = Ui.StartProgram(t))
            {
                CheckedListBox list = Ui.Get<CheckedListBox>(form, "clbPlayerList");
                Player dropper = t.Players[0];

                Ui.AnswerMessage(DialogResult.Yes);
                list.SetItemChecked(list.Items.IndexOf(dropper), false);
                Assert.Equal(1, dropper.DropRound);
                Assert.Equal(CheckState.Indeterminate, list.GetItemCheckState(list.Items.IndexOf(dropper)));

                Ui.AnswerMessage(DialogResult.Yes);
                list.SetItemCheckState(list.Items.IndexOf(dropper), CheckState.Checked);
                Assert.Equal(Utility.DROPROUND_ACTIVE, dropper.DropRound);

                Ui.AnswerMessage(DialogResult.Yes);
                list.SetItemChecked(list.Items.IndexOf(Utility.PlayerList.Find(p => p.ID == late.ID)), true);
                Pairing missed = t.GetMatches(1).Single(m => m.Player_1 == late.ID);
                Assert.Equal(Utility.NO_OPPONENT_ID, missed.Player_2);
                Assert.Equal(3, missed.Table);

                t.PairNextRound();
                Assert.Contains(t.GetMatches(2), m => m.Player_1 == late.ID || m.Player_2 == late.ID);
            }
        }

        [Fact]
        public void EditMatchesSwapsPlayersAndCancelLeavesTheRound()
        {
            Tournament t = Data.MakeTournament(6);
            t.PairNextRound();
            t.GetMatches(1).ForEach(m => m.Winner = m.Player_1);
            List<Pairing> before = t.GetMatches(1).OrderBy(m => m.Table).ToList();
            using (Form1 form = Ui.StartProgram(t))
            {
                Ui.Answer<DlgRoundSelect>(d => Ui.Click(d, "OK"));
                Ui.Answer<DlgEditPairings>(d => Ui.Click(d, "Cancel"));
                Ui.Menu(form, "editMatchesToolStripMenuItem_Click");
                Assert.Equal(before, t.GetMatches(1).OrderBy(m => m.Table));

                Ui.Answer<DlgRoundSelect>(d => Ui.Click(d, "OK"));
                Ui.Answer<DlgEditPairings>(d =>
                {
                    // drag the first player of table 1 onto the second player of table 2
                    List<Label> seats = Ui.Get<List<Label>>(d, "_seats");
                    DragDropItem item = new DragDropItem();
                    item.Package = seats[0].Tag;
                    item.Source = seats[0];
                    DataObject data = new DataObject(item);
                    Ui.Call(d, "seat_DragDrop", seats[3], new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                    Ui.Click(d, "OK");
                });
                Ui.Menu(form, "editMatchesToolStripMenuItem_Click");

                List<Pairing> after = t.GetMatches(1).OrderBy(m => m.Table).ToList();
                Assert.Equal(before[1].Player_2, after[0].Player_1);
                Assert.Equal(before[0].Player_1, after[1].Player_2);
                Assert.Equal(Utility.MATCH_RESULT_IN_PROGRESS, after[0].Winner);
                Assert.Equal(Utility.MATCH_RESULT_IN_PROGRESS, after[1].Winner);
                Assert.Same(before[2], after[2]);
                Assert.Equal("In Progress", Rows(form)[0].Result);
            }
        }
    }
}
