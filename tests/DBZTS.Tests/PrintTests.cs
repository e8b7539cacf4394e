/*
 * Checks each print command of the main window by building one fixed two-round tournament, opening
 * the program on it, replying to the print dialog and reading the printed text back. Print stores
 * the tournament in a static field, so a test can compare the text with that tournament's players
 * and matches only after Print returns. Line picks out the single printed line that names a
 * player.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace DBZTS.Tests
{
    /// <summary>
    /// Prints go to the machine's printer: here the cups-pdf queue, whose PDFs are read back.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// Replaced by each call to Print. Tests read it only after Print returns, so it holds the
        /// tournament whose output they are checking.
        /// </summary>
        private static Tournament _tournament;

        private static Tournament TournamentWithTwoRounds()
        {
            // six players: Za wins round 1 and Zb drops after it; round 2 has a bye and tables in progress
            Tournament t = Data.MakeTournament(6);
            t.PairNextRound();
            Data.PlayRound(t);
            // Zb dropping before round 2 is paired leaves five active players, so round 2 has two
            // tables and a bye.
            t.SetDrop(t.Players.Single(p => p.LastName == "Zb").ID, true);
            t.PairNextRound();
            // Table 1 is set to a draw and table 2 is left open, which gives InProgressMatchesOnly
            // exactly one match still in progress.
            t.GetMatches(2).Find(m => m.Table == 1).Winner = Utility.MATCH_RESULT_DRAW;
            return t;
        }

        /// <summary>
        /// The menu argument is the handler name passed to Ui.Menu. The answer callback runs before
        /// the menu is clicked, so its reply to the print dialog is already in place when the
        /// dialog opens.
        /// </summary>
        private static string Print(string menu, Action answer)
        {
            _tournament = TournamentWithTwoRounds();
            using (Form1 form = Ui.StartProgram(_tournament))
            {
                // the printer may still be writing the PDF of an earlier print
                string[] before = Data.Printed();
                answer();
                Ui.Menu(form, menu);
                string text = Data.PrintedText(before);
                // Finding the tournament name shows that the text came from this print and not
                // from another one.
                Assert.Contains(_tournament.Name, text);
                return text;
            }
        }

        private static string Line(string text, string name)
        {
            // Single throws if the name is on no line or on more than one, so callers must pass
            // names that appear only once in the printout.
            return text.Split('\n').Single(l => l.Contains(name));
        }

        [Fact]
        public void PlayerList()
        {
            string text = Print("printPlayerListToolStripMenuItem_Click", Ui.AnswerPrint);
            Assert.All(_tournament.Players, p => Assert.Contains(p.LastFirst, text));
            // Zb was dropped after round 1 in TournamentWithTwoRounds, so its line carries the
            // drop note.
            Assert.Contains("(Dropped round 1)", Line(text, "Zb, Fighter"));
        }

        [Fact]
        public void PairingsOfARound()
        {
            string text = Print("printPairingsToolStripMenuItem_Click", () => Ui.AnswerRoundAndPrint(2));
            Assert.Contains("Pairings for Round 2", text);
            foreach (Pairing m in _tournament.GetMatches(2))
            {
                Player p1 = _tournament.GetPlayer(m.Player_1);
                Player p2 = _tournament.GetPlayer(m.Player_2);
                // A bye has no second player, so GetPlayer gives null. The bye text is escaped so
                // it matches literally, and "pts?" accepts both "pt" and "pts".
                string opponent = (p2 == null) ? Regex.Escape(Utility.NO_OPPONENT) : p2.LastFirst + @" \(\d+ pts?\)";
                // Multiline lets ^ and $ match each printed line, so the table, player 1 with
                // points, and the opponent must all sit on one line in that order.
                Assert.Matches(new Regex($@"^\s*{m.Table}\s+{p1.LastFirst} \(\d+ pts?\)\s+{opponent}\s*$", RegexOptions.Multiline), text);
            }
        }

        [Fact]
        public void StandingsOfARound()
        {
            string text = Print("printStandingsToolStripMenuItem_Click", () => Ui.AnswerRoundAndPrint(1));
            Assert.Contains("Standings Round 1", text);
            foreach (Standing s in _tournament.CalculateStandings(1, false))
            {
                // Both sides are brought to the same form before matching: a tiebreaker such as "3
                // / 0 / 1" becomes "3/0/1", and " / " in the printed line becomes "/".
                Assert.Matches($@"^\s*{s.Rank}\s+{s.PlayerName}\s+{s.Points}\s+{s.Tiebreaker.Replace(" ", "")}\s*$", Line(text, s.PlayerName).Replace(" / ", "/"));
            }
        }

        [Fact]
        public void ResultSlipsOneForEachTableThatIsNoBye()
        {
            string text = Print("printResultSlipsToolStripMenuItem_Click", () => Ui.AnswerRoundAndPrint(2));
            // Round 2 has two played tables and a bye. Only the two tables get a slip, so there is
            // no Table 3.
            Assert.Equal(2, text.Split('\n').Count(l => l.Contains("Result Slip for")));
            Assert.Contains("Table 1", text);
            Assert.Contains("Table 2", text);
            Assert.DoesNotContain("Table 3", text);
            Assert.Contains("No Winner", text);
        }

        [Fact]
        public void InProgressMatchesOnly()
        {
            string text = Print("printInProgressMatchesToolStripMenuItem_Click", Ui.AnswerPrint);
            Assert.Contains("In Progress Matches Round 2", text);
            Pairing inProgress = _tournament.GetMatches(2).Single(m => m.Winner == Utility.MATCH_RESULT_IN_PROGRESS);
            // The open match is the one at table 2, so its player's line begins with 2. The player
            // from table 1, which was drawn, must not appear at all.
            Assert.StartsWith("2", Line(text, _tournament.GetPlayer(inProgress.Player_1).LastFirst).Trim());
            Assert.DoesNotContain(_tournament.GetPlayer(_tournament.GetMatches(2).Single(m => m.Table == 1).Player_1).LastFirst, text);
        }

        [Fact]
        public void SeatingOfEveryEnrolledPlayer()
        {
            string text = Print("printSeatingToolStripMenuItem_Click", Ui.AnswerPrint);
            Assert.Contains("Seat Players", text);
            // The seating list includes every enrolled player, even Zb, who dropped.
            Assert.All(_tournament.Players, p => Assert.Contains(p.LastFirst, text));
        }
    }
}
