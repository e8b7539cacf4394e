/*
 * Drives the tournament commands (new, rename, save, close, open, delete round and exit) through
 * the main window. Dialog replies are queued before Ui.Menu clicks each command. Each test checks
 * the window, the tournament held in the form's _currentTournament field, and the file that
 * Utility.LoadTournament reads back from DEFAULT_FOLDER under the tournament's Filename.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DBZTS.Tests
{
    public class TournamentTests
    {
        [Fact]
        public void NewTournamentEnrolsTickedPlayersAndShowsEnrolledOnly()
        {
            // Puts three generated players into the player database so the new tournament's list
            // offers them.
            Player[] players = Data.MakeTournament(3).Players.ToArray();
            foreach (Player p in players)
            {
                Utility.AddUpdatePlayer(p, true);
            }
            // The random suffix keeps the name different from one run to the next.
            string name = "Tenkaichi " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (Form1 form = Ui.StartProgram())
            {
                Ui.Answer<DlgAddUpdateTournament>(d =>
                {
                    Ui.SetText(d, "txtName", name);
                    Ui.Get<CheckBox>(d, "chkSingleElimination").Checked = true;
                    Ui.Click(d, "OK");
                });
                Ui.Menu(form, "newTournamentToolStripMenuItem_Click");
                Tournament t = Ui.Get<Tournament>(form, "_currentTournament");
                Assert.Equal($"{name} - DBZ Tournament Software 1.0", form.Text);
                Assert.True(t.SingleElimination);

                CheckedListBox list = Ui.Get<CheckedListBox>(form, "clbPlayerList");
                Assert.True(list.Visible);
                // Ticking a player in the list enrols that player. The result is ordered by
                // position in the players array, so the check does not rely on the order of
                // Players.
                list.SetItemChecked(list.Items.IndexOf(players[0]), true);
                list.SetItemChecked(list.Items.IndexOf(players[2]), true);
                Assert.Equal(new[] { players[0].ID, players[2].ID }, t.Players.Select(p => p.ID).OrderBy(g => Array.FindIndex(players, p => p.ID == g)));

                Ui.Get<CheckBox>(form, "cbPlayerInfo_ShowEnrolledOnly").Checked = true;
                Assert.Equal(2, list.Items.Count);
                Ui.Get<TextBox>(form, "tbPlayerInfo_Find").Text = players[2].LastName;
                // Show enrolled only leaves the two ticked players, and the find text narrows the
                // list to the one matching last name.
                Assert.Equal(new[] { players[2].ID }, list.Items.Cast<Player>().Select(p => p.ID));
                // The file already holds both enrolled players.
                Assert.Equal(2, Utility.LoadTournament(Path.Combine(Utility.DEFAULT_FOLDER, t.Filename)).Players.Count);

                // a drop in the tournament stays out of the player database
                t.PairNextRound();
                t.SetDrop(players[0].ID, true);
                // The drop is recorded in the tournament for round 1, while the same player in the
                // database stays active.
                Assert.Equal(1, t.GetPlayer(players[0].ID).DropRound);
                Assert.Equal(Utility.DROPROUND_ACTIVE, Utility.PlayerList.Single(p => p.ID == players[0].ID).DropRound);
            }
        }

        [Fact]
        public void ChangeNameOrDate()
        {
            Tournament t = Data.MakeTournament(2);
            using (Form1 form = Ui.StartProgram(t))
            {
                Ui.Answer<DlgAddUpdateTournament>(d =>
                {
                    // The dialog opens filled in with the current name.
                    Assert.Equal(t.Name, Ui.Get<TextBox>(d, "txtName").Text);
                    Ui.SetText(d, "txtName", "Renamed Cup");
                    Ui.Get<DateTimePicker>(d, "dtpDate").Value = new DateTime(2027, 5, 9);
                    Ui.Click(d, "OK");
                });
                Ui.Menu(form, "changeTournamentNameOrDateToolStripMenuItem_Click");
                Assert.Equal("Renamed Cup - DBZ Tournament Software 1.0", form.Text);
                // The new name and date are already in the saved file.
                Tournament saved = Utility.LoadTournament(Path.Combine(Utility.DEFAULT_FOLDER, t.Filename));
                Assert.Equal("Renamed Cup", saved.Name);
                Assert.Equal(new DateTime(2027, 5, 9), saved.Date);
            }
        }

        [Fact]
        public void SaveCloseAndOpenAgain()
        {
            Tournament t = Data.MakeTournament(5);
            t.PairNextRound();
            Data.PlayRound(t);
            t.SetDrop(t.Players[1].ID, true);
            t.PairNextRound();
            t.GetMatches(2)[0].Winner = Utility.MATCH_RESULT_DRAW;
            // The tournament has a drop, a draw and a top cut of 2 in round 3, so the save and
            // open round trip covers all of them.
            t.MakeTopCut(2);
            string path = Path.Combine(Path.GetTempPath(), "saved" + Guid.NewGuid().ToString("N") + Utility.DEFAULT_TOURNAMENT_EXTENSION);
            using (Form1 form = Ui.StartProgram(t))
            {
                Ui.AnswerFile(Ui.Get<SaveFileDialog>(form, "dlgSaveFile"), path);
                Ui.Menu(form, "saveTournamentToolStripMenuItem_Click");
                Assert.True(File.Exists(path));

                Ui.Menu(form, "closeTournamentToolStripMenuItem_Click");
                Assert.Null(Ui.Get<Tournament>(form, "_currentTournament"));
                Assert.Equal("DBZ Tournament Software 1.0", form.Text);

                Ui.AnswerFile(Ui.Get<OpenFileDialog>(form, "dlgOpenFile"), path);
                Ui.Menu(form, "openTournamentToolStripMenuItem_Click");
                Tournament opened = Ui.Get<Tournament>(form, "_currentTournament");
                Assert.Equal(t.Name, opened.Name);
                // Players and matches are compared as strings, in order, field by field.
                Assert.Equal(t.Players.Select(p => p.ID + "/" + p.LastFirst + "/" + p.DropRound), opened.Players.Select(p => p.ID + "/" + p.LastFirst + "/" + p.DropRound));
                Assert.Equal(t.Matches.Select(m => $"{m.Round}/{m.Table}/{m.Player_1}/{m.Player_2}/{m.Winner}"), opened.Matches.Select(m => $"{m.Round}/{m.Table}/{m.Player_1}/{m.Player_2}/{m.Winner}"));
                Assert.Equal(3, opened.TopCutRound);
                Assert.Equal(2, opened.TopCutSize);
                // The reopened tournament shows its current round, marked as a top cut.
                Assert.Equal("MATCHES - ROUND 3 (TC)", Ui.Get<Label>(form, "labelHeader").Text);
            }
        }

        [Fact]
        public void DeleteRoundUndoesTheRound()
        {
            Tournament t = Data.MakeTournament(4);
            t.PairNextRound();
            Data.PlayRound(t);
            t.SetDrop(t.Players[3].ID, true);
            t.PairNextRound();
            using (Form1 form = Ui.StartProgram(t))
            {
                // Answers Yes to the confirmation that the delete round command asks for.
                Ui.AnswerMessage(DialogResult.Yes);
                Ui.Menu(form, "deleteRoundToolStripMenuItem_Click");
                Assert.Equal(1, t.CurrentRound);
                // Removing round 2 also undoes the drop made before it was paired, and the
                // shortened tournament is saved.
                Assert.All(t.Players, p => Assert.Equal(Utility.DROPROUND_ACTIVE, p.DropRound));
                Assert.Equal("MATCHES - ROUND 1", Ui.Get<Label>(form, "labelHeader").Text);
                Assert.Equal(1, Utility.LoadTournament(Path.Combine(Utility.DEFAULT_FOLDER, t.Filename)).CurrentRound);
            }
        }

        [Fact]
        public void ExitSavesAndCloses()
        {
            Tournament t = Data.MakeTournament(2);
            // The form is not in a using block because Exit disposes it.
            Form1 form = Ui.StartProgram(t);
            t.PairNextRound();
            Ui.Menu(form, "exitToolStripMenuItem1_Click");
            Assert.True(form.IsDisposed);
            // The round paired after start-up is in the file, so Exit saved the tournament before
            // closing.
            Assert.Equal(1, Utility.LoadTournament(Path.Combine(Utility.DEFAULT_FOLDER, t.Filename)).CurrentRound);
        }
    }
}
