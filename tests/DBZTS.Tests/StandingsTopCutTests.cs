/*
 * Drives the standings views and the top cut through the main window on tournaments built in code.
 * Shown reads the Standing objects bound to the grid rather than the cell text. Replies to the
 * top-cut dialog and to message boxes are queued with Ui.Answer or Ui.AnswerMessage before Ui.Menu
 * clicks the command, and the tests then check both the tournament and the header label.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DBZTS.Tests
{
    public class StandingsTopCutTests
    {
        private static List<Standing> Shown(Form1 form)
        {
            // Casts each row's bound item back to Standing, so tests compare ranks, points and IDs
            // directly.
            return Ui.Get<DataGridView>(form, "dgStandings").Rows.Cast<DataGridViewRow>().Select(r => (Standing)r.DataBoundItem).ToList();
        }

        [Fact]
        public void StandingsOfARoundAndOnlyActivePlayers()
        {
            Tournament t = Data.MakeTournament(5);
            t.PairNextRound();
            List<Pairing> round1 = t.GetMatches(1).OrderBy(m => m.Table).ToList();
            // Ordered by table, round 1 has a win for player 1, then a draw, then the bye. Player
            // 2 of the draw then drops.
            round1[0].Winner = round1[0].Player_1;
            round1[1].Winner = Utility.MATCH_RESULT_DRAW;
            t.SetDrop(round1[1].Player_2, true);
            t.PairNextRound();
            Data.PlayRound(t);
            using (Form1 form = Ui.StartProgram(t))
            {
                Ui.Get<ToolStripMenuItem>(form, "standingsToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Round 1").PerformClick();
                Assert.Equal("STANDINGS - ROUND 1", Ui.Get<Label>(form, "labelHeader").Text);
                List<Standing> shown = Shown(form);
                // Round 1 points are 3 (winner), 3 (bye), 1, 1 (draw) and 0 (loser). Tied players
                // share a rank and the next rank skips, giving 1, 1, 3, 3, 5.
                Assert.Equal(new[] { 1, 1, 3, 3, 5 }, shown.Select(s => s.Rank));
                Assert.Equal(new[] { 3, 3, 1, 1, 0 }, shown.Select(s => s.Points));
                Assert.Equal(t.GetPlayer(round1[0].Player_2).LastFirst, shown[4].PlayerName);
                Assert.Equal("3 / 0 / 1", shown[4].Tiebreaker);

                // Ticking the box removes the dropped drawer, leaving one of the two 1-point
                // players.
                Ui.Get<CheckBox>(form, "chkStandings_ShowOnlyActivePlayers").Checked = true;
                Assert.Equal(new[] { 3, 3, 1, 0 }, Shown(form).Select(s => s.Points));
                Assert.DoesNotContain(Shown(form), s => s.PlayerID == round1[1].Player_2);

                // another round keeps the filter
                Ui.Get<ToolStripMenuItem>(form, "standingsToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Round 2").PerformClick();
                // Round 2 shows only the four active players, because the filter stays on.
                Assert.Equal(4, Shown(form).Count);
                Assert.DoesNotContain(Shown(form), s => s.PlayerID == round1[1].Player_2);
            }
        }

        [Fact]
        public void TopCutOfFourPairsOneFourAndTwoThreeAndItsWinnersMeet()
        {
            Tournament t = Data.MakeTournament(8);
            t.PairNextRound();
            Data.PlayRound(t);
            t.PairNextRound();
            Data.PlayRound(t);
            // The round 2 standings are captured before the cut so the seeds can be compared with
            // the cut pairings.
            List<Standing> standings = t.CalculateStandings(2, true);
            using (Form1 form = Ui.StartProgram(t))
            {
                int suggested = 0;
                Ui.Answer<DlgMakeTopCut>(d =>
                {
                    suggested = int.Parse(Ui.Get<TextBox>(d, "txtTopCutSize").Text);
                    Ui.Click(d, "OK");
                });
                Ui.Menu(form, "makeTopCutToolStripMenuItem_Click");
                // Eight players give a suggested cut of 4.
                Assert.Equal(4, suggested);
                Assert.Equal("MATCHES - ROUND 3 (TC)", Ui.Get<Label>(form, "labelHeader").Text);
                List<Pairing> cut = t.GetMatches(3).OrderBy(m => m.Table).ToList();
                // Seed 1 plays seed 4 at table 1, and seed 2 plays seed 3 at table 2.
                Assert.Equal(new[] { standings[0].PlayerID, standings[3].PlayerID }, new[] { cut[0].Player_1, cut[0].Player_2 });
                Assert.Equal(new[] { standings[1].PlayerID, standings[2].PlayerID }, new[] { cut[1].Player_1, cut[1].Player_2 });
                // The four players outside the cut are dropped in round 2.
                Assert.Equal(4, t.Players.Count(p => p.DropRound == 2));

                cut[0].Winner = cut[0].Player_2;
                cut[1].Winner = cut[1].Player_1;
                Ui.Menu(form, "pairNextRoundToolStripMenuItem_Click");
                Pairing final = t.GetMatches(4).Single();
                // The table 1 winner is player 1 of the final and the table 2 winner is player 2.
                // The table 1 loser is dropped in round 3.
                Assert.Equal(new[] { cut[0].Player_2, cut[1].Player_1 }, new[] { final.Player_1, final.Player_2 });
                Assert.Equal(3, t.GetPlayer(cut[0].Player_1).DropRound);
                Assert.Equal("MATCHES - ROUND 4 (TC)", Ui.Get<Label>(form, "labelHeader").Text);
            }
        }

        [Fact]
        public void ATopCutSizeThatIsNotAWholeNumberAboveZeroIsRefused()
        {
            Tournament t = Data.MakeTournament(4);
            t.PairNextRound();
            Data.PlayRound(t);
            using (Form1 form = Ui.StartProgram(t))
            {
                List<bool> stayedOpen = new List<bool>();
                Ui.Answer<DlgMakeTopCut>(d =>
                {
                    foreach (string size in new[] { "0", "-2", "two", "1.5" })
                    {
                        Ui.SetText(d, "txtTopCutSize", size);
                        Ui.Click(d, "OK");
                        // After each refused size the dialog is still visible, because OK did not
                        // close it.
                        stayedOpen.Add(d.Visible);
                    }
                    Ui.Click(d, "Cancel");
                });
                Ui.Menu(form, "makeTopCutToolStripMenuItem_Click");
                Assert.Equal(new[] { true, true, true, true }, stayedOpen);
                // Cancel leaves no cut, and the tournament stays in round 1.
                Assert.Equal(0, t.TopCutRound);
                Assert.Equal(1, t.CurrentRound);
            }
        }

        [Fact]
        public void NoTopCutUnderFourPlayers()
        {
            Tournament t = Data.MakeTournament(3);
            t.PairNextRound();
            Data.PlayRound(t);
            using (Form1 form = Ui.StartProgram(t))
            {
                List<string> said = new List<string>();
                Ui.AnswerMessage(DialogResult.OK, said);
                Ui.Menu(form, "makeTopCutToolStripMenuItem_Click");
                // With three players the command only shows a message, and no cut is made.
                Assert.Contains("not enough players", said.Single());
                Assert.Equal(0, t.TopCutRound);
            }
        }
    }
}
