/*
 * Tests the tournament rules directly on Tournament, Standing, PairingDataGridItem and Utility,
 * without opening a window. Results are set, either with Data.PlayRound or by assigning Winner,
 * before the next PairNextRound, which pairs from them. Pair turns a match into a key that ignores
 * player order, so rematches show up through set intersection. The last test points the static
 * Utility.PlayerList at a temporary folder and reloads the default folder at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace DBZTS.Tests
{
    /// <summary>
    /// The rules the jobs rest on: pairing, standings, top cut, drops and the files.
    /// </summary>
    public class RulesTests
    {
        private static string Pair(Pairing m)
        {
            // Sorting the two IDs gives A vs B and B vs A the same key. For a bye, NO_OPPONENT_ID
            // is one side of the key.
            return string.Join("-", new[] { m.Player_1, m.Player_2 }.OrderBy(g => g));
        }

        [Fact]
        public void SwissRoundsPairByPointsGiveOneByeEachAndAvoidRematches()
        {
            // Runs twenty times. Odd runs put a draw into round 1 and even runs do not.
            for (int run = 0; run < 20; run++)
            {
                Tournament t = Data.MakeTournament(5);
                t.PairNextRound();
                // Five players make two matches and one bye.
                Assert.Equal(1, t.GetMatches(1).Count(m => m.Player_2 == Utility.NO_OPPONENT_ID));
                // every other run one match is a draw, so one player alone is on 0 points
                bool draw = run % 2 == 1;
                if (draw)
                {
                    t.GetMatches(1).First(m => m.Player_2 != Utility.NO_OPPONENT_ID).Winner = Utility.MATCH_RESULT_DRAW;
                }
                Data.PlayRound(t);

                t.PairNextRound();
                List<Pairing> round2 = t.GetMatches(2);
                // The intersection is empty only if every round 2 key is new, bye included.
                Assert.Empty(round2.Select(Pair).Intersect(t.GetMatches(1).Select(Pair)));
                Pairing bye2 = round2.Single(m => m.Player_2 == Utility.NO_OPPONENT_ID);
                Assert.NotEqual(t.GetMatches(1).Single(m => m.Player_2 == Utility.NO_OPPONENT_ID).Player_1, bye2.Player_1);
                // The bye counts as a win for the player who gets it.
                Assert.Equal(bye2.Player_1, bye2.Winner);

                if (draw)
                {
                    // the lowest placed player gets the bye
                    Assert.Equal(t.CalculateStandings(1, false).Single(s => s.Points == 0).PlayerID, bye2.Player_1);
                    continue;
                }

                // the three players on 3 points: two of them meet
                List<Guid> leaders = t.CalculateStandings(1, false).Where(s => s.Points == 3).Select(s => s.PlayerID).ToList();
                Assert.Contains(round2, m => leaders.Contains(m.Player_1) && leaders.Contains(m.Player_2));
            }
        }

        [Fact]
        public void SingleEliminationPairsABracketFromRoundOne()
        {
            Tournament t = Data.MakeTournament(6);
            t.SingleElimination = true;
            t.PairNextRound();
            List<Pairing> round1 = t.GetMatches(1).OrderBy(m => m.Table).ToList();
            // A single elimination tournament starts its cut in round 1.
            Assert.Equal(1, t.TopCutRound);
            // Six players fill a bracket of eight, which means four tables: two byes won by player
            // 1 and two real matches. That gives 2 + 2 × 2 = 6 players, which is what the Sum
            // below checks.
            Assert.Equal(4, round1.Count);
            Assert.Equal(2, round1.Count(m => m.Player_2 == Utility.NO_OPPONENT_ID && m.Winner == m.Player_1));
            Assert.Equal(6, round1.Sum(m => m.Player_2 == Utility.NO_OPPONENT_ID ? 1 : 2));

            Data.PlayRound(t);
            t.PairNextRound();
            List<Pairing> round2 = t.GetMatches(2).OrderBy(m => m.Table).ToList();
            // The winners of tables 1 and 2 meet at table 1 of round 2, and the winners of tables
            // 3 and 4 meet at table 2, in table order.
            Assert.Equal(new[] { round1[0].Winner, round1[1].Winner }, new[] { round2[0].Player_1, round2[0].Player_2 });
            Assert.Equal(new[] { round1[2].Winner, round1[3].Winner }, new[] { round2[1].Player_1, round2[1].Player_2 });
        }

        [Fact]
        public void StandingsOrderPointsThenTieBreakersAndShareRanksOnlyOnATrueTie()
        {
            // Builds a standing with only Points and Tie2 to Tie4 set.
            Standing Make(int points, int tie2, int tie3, int tie4)
            {
                Standing s = new Standing();
                s.Points = points;
                s.Tie2 = tie2;
                s.Tie3 = tie3;
                s.Tie4 = tie4;
                return s;
            }
            List<Standing> standings = new List<Standing>
            {
                Make(3, 0, 0, 2), Make(3, 0, 0, 0), Make(3, 0, 0, 3), Make(3, 0, 1, 2), Make(3, 1, 0, 2), Make(6, 0, 0, 1), Make(3, 0, 0, 2)
            };
            // Sort uses Standing.CompareTo: points first, then Tie2, then Tie3, as the expected
            // order below shows.
            standings.Sort();
            Assert.Equal(new[] { "6/0/0/1", "3/1/0/2", "3/0/1/2", "3/0/0/0", "3/0/0/3", "3/0/0/2", "3/0/0/2" }, standings.Select(s => $"{s.Points}/{s.Tie2}/{s.Tie3}/{s.Tie4}"));
            // The last two standings are equal in every field, and only such a true tie compares
            // as 0.
            Assert.Equal(0, standings[5].CompareTo(standings[6]));

            Tournament t = Data.MakeTournament(4);
            t.PairNextRound();
            t.GetMatches(1).ForEach(m => m.Winner = Utility.MATCH_RESULT_DRAW);
            // With four players all drawing in round 1, every standing is equal, so all of them
            // rank 1.
            Assert.All(t.CalculateStandings(1, false), s => Assert.Equal(1, s.Rank));
        }

        [Fact]
        public void ResultsMapToTheWinner()
        {
            Tournament t = Data.MakeTournament(3);
            t.PairNextRound();
            // Three players give one real match and one bye.
            PairingDataGridItem match = new PairingDataGridItem(t.GetMatches(1).Single(m => m.Player_2 != Utility.NO_OPPONENT_ID), t);
            PairingDataGridItem bye = new PairingDataGridItem(t.GetMatches(1).Single(m => m.Player_2 == Utility.NO_OPPONENT_ID), t);
            // A freshly paired match reads "In Progress", while the bye is already a player 1 win
            // with no opponent.
            Assert.Equal("In Progress", match.Result);
            Assert.Equal("Player 1 Wins", bye.Result);
            Assert.Equal(Utility.NO_OPPONENT, bye.Player2);
            Assert.False(bye.Player2Drop);

            // Each result string round-trips through the Result property.
            foreach (string result in new[] { "Player 2 Wins", "Draw", "No Winner", "Player 1 Wins", "In Progress" })
            {
                match.Result = result;
                Assert.Equal(result, match.Result);
            }
            match.Result = "Player 2 Wins";
            Assert.Equal(match.PairingObject.Player_2, match.PairingObject.Winner);
            match.Result = "No Winner";
            // "No Winner" stores NO_OPPONENT_ID as the winner, the same value that marks a bye's
            // empty seat.
            Assert.Equal(Utility.NO_OPPONENT_ID, match.PairingObject.Winner);
        }

        [Fact]
        public void UndropFillsTheMissedRoundsWithLossesAndDeleteRoundUndoesDropsAndTopCut()
        {
            Tournament t = Data.MakeTournament(5);
            t.PairNextRound();
            Data.PlayRound(t);
            Player dropped = t.Players[0];
            t.SetDrop(dropped.ID, true);
            t.PairNextRound();
            Data.PlayRound(t);
            // Dropping after round 1 keeps the player out of round 2 pairings.
            Assert.DoesNotContain(t.GetMatches(2), m => m.Player_1 == dropped.ID || m.Player_2 == dropped.ID);

            // Undropping adds a round 2 match for the player on the highest table, with the result
            // NoWinner.
            t.SetDrop(dropped.ID, false);
            Pairing filler = t.GetMatches(2).Single(m => m.Player_1 == dropped.ID);
            Assert.Equal(Utility.enumMatchResults.NoWinner, filler.Result(t.PlayerNotified));
            Assert.Equal(t.GetMatches(2).Max(m => m.Table), filler.Table);

            // After two rounds a cut of 4 starts in round 3. The one player of five who is left
            // out is dropped in round 2.
            t.MakeTopCut(4);
            Assert.Equal(3, t.TopCutRound);
            Assert.Equal(1, t.Players.Count(p => p.DropRound == 2));
            t.DeleteRound(-1);
            // Deleting the round removes the top cut and makes every player active again.
            Assert.Equal(0, t.TopCutRound);
            Assert.All(t.Players, p => Assert.Equal(Utility.DROPROUND_ACTIVE, p.DropRound));
        }

        [Fact]
        public void TopCutSizeIsTheLargestPowerOfTwoUpToHalfThePlayers()
        {
            // The size is the largest power of two no bigger than half the players: 3 → 0, 4 → 2,
            // 7 → 2 (half is 3.5), 8 → 4, 15 → 4, 16 → 8.
            Assert.Equal(new[] { 0, 2, 2, 4, 4, 8 }, new[] { 3, 4, 7, 8, 15, 16 }.Select(Utility.CalculateTopCutSize));
        }

        [Fact]
        public void ThePlayerDatabaseStartsEmptyWithoutAFileAndKeepsNoTournamentDrops()
        {
            // A new folder has no player file, so loading from it starts with an empty list.
            string folder = Path.Combine(Path.GetTempPath(), "players" + Guid.NewGuid().ToString("N"));
            Utility.LoadPlayers(folder);
            Assert.Empty(Utility.PlayerList);

            Tournament t = Data.MakeTournament(2);
            t.PairNextRound();
            t.SetDrop(t.Players[0].ID, true);
            Utility.AddUpdatePlayer(t.Players[0], false);
            Utility.SavePlayers(folder);
            Utility.LoadPlayers(folder);
            // The drop set in the tournament is not stored in the database: the player reloaded
            // from the file is active.
            Assert.Equal(Utility.DROPROUND_ACTIVE, Utility.PlayerList.Single().DropRound);
            Assert.Equal(t.Players[0].LastFirst, Utility.PlayerList.Single().LastFirst);
            // Puts back the default folder's list for the other tests, since PlayerList is static.
            Utility.LoadPlayers(Utility.DEFAULT_FOLDER);
        }
    }
}
