using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;


namespace DBZTS
{
    public static class ThreadSafeRandom
    {
        [ThreadStatic]
        private static Random _local;

        public static Random ThisThreadsRandom
        {
            // [ThreadStatic] gives each thread its own null field. Mixing in the thread ID keeps
            // threads that start within the same tick from sharing a seed.
            get { return _local ?? (_local = new Random(Environment.TickCount * 31 + Thread.CurrentThread.ManagedThreadId)); }
        }
    }

    static class MyExtensions
    {
        public static void Shuffle<T>(this IList<T> list)
        {
            int n = list.Count;
            while (n > 1)
            {
                n--;
                // k is in 0..n, so an element may stay where it is. Lists of zero or one element
                // are left unchanged.
                int k = ThreadSafeRandom.ThisThreadsRandom.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }
    }

    /// <summary>
    /// Utility functions for managing tournaments.
    /// </summary>
    public class TournamentFunctions
    {
        /// <summary>
        /// Finds the position of a duplicate next round pairing.
        /// </summary>
        /// <param name="sourceList">The list from which to find a duplicate pairing.</param>
        /// <returns>The position of the first duplicate pairing in the list;
        /// -1 if not found.</returns>
        /// 
        public static int _dupe_position(List<Standing> sourceList)
        {
            // This rounds the count down to even and subtracts one. With 5 players it is 3, so
            // only pairs (0,1) and (2,3) are checked and the last, unpaired player is ignored.
            // With 4 players it is also 3.
            int max_position = (sourceList.Count / 2) * 2 - 1;
            // Only go through the entire list if there are an odd number of players.
            // Thus the last sourceList[i+1] pairing will always be valid.
            for (int i = 0; i < max_position; i+=2)
            {
                Guid p1 = sourceList[i].PlayerID;
                Guid p2 = sourceList[i + 1].PlayerID;
                // A pairing found in either player's history counts as a repeat. The result is
                // always the even index of the pair's first player.
                int position = sourceList[i].PreviousPairings.FindIndex(p => p.Opponent(p1) == p2);
                if (position >= 0)
                    return i;
                
                position = sourceList[i+1].PreviousPairings.FindIndex(p => p.Opponent(p2) == p1);
                if (position >= 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Finds the position of a duplicate next round pairing in an array, given
        /// the indexes to look at within the array.
        /// </summary>
        /// <param name="sourceList">The source list of standings.</param>
        /// <param name="keys">The sorted keys of the standings to look at in the source list.
        /// This function will find a duplicate in sourceList[keys[i]] pairings where 
        /// keys[i] is the player_1 value.</param>
        /// <returns>The position of the first duplicate in keys; -1 if not found.</returns>
        public static int _dupe_position(Standing[] sourceList, int[] keys)
        {
            // Only go through the entire list if there are an even number of players.
            // Thus the last sourceList[i+1] pairing will always be valid.
            for (int i = 0; i < keys.Length; i+=2)
            {
                // keys.Length must be even, or keys[i + 1] runs past the end.
                Guid p1 = sourceList[keys[i]].PlayerID;
                Guid p2 = sourceList[keys[i + 1]].PlayerID;
                // The result is an index into keys, not into sourceList.
                int position = sourceList[keys[i]].PreviousPairings.FindIndex(p => p.Opponent(p1) == p2);
                if (position >= 0)
                    return i;

                position = sourceList[keys[i + 1]].PreviousPairings.FindIndex(p => p.Opponent(p2) == p1);
                if (position >= 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The C# C-style alogrithm for C++'s next_permutation.
        /// 
        /// Generates the next permutation of an array of integers.
        /// </summary>
        /// <param name="perm">Array of integers from which to generate
        /// the next permutation.</param>
        /// <returns>True if a valid permutation has been generated.</returns>
        public static bool _next_permutation(int[] perm)
        {
            int length = perm.Length;
            int first = -1;

            // This finds the rightmost ascent. Everything after first is then in descending order.
            for (int i = 1; i < length; ++i)
            {
                if (perm[i - 1] < perm[i])
                    first = i - 1;
            }

            // There is no ascent when the array is already in its last order, or has fewer than
            // two elements. It is then reset to 0..length-1, which only restores the first order
            // when perm holds exactly those indexes.
            if (first == -1)
            {
                for (int i = 0; i < length; ++i)
                    perm[i] = i;
                return false;
            }

            int next = first + 1;
            // The suffix is descending, so the rightmost larger value is the smallest value larger
            // than perm[first].
            for (int i = next; i < length; ++i)
            {
                if (perm[first] < perm[i])
                    next = i;
            }

            int t = perm[first];
            perm[first] = perm[next];
            perm[next] = t;

            // Reversing the suffix makes it ascending. For example, [0,2,1] swaps to [1,2,0] and
            // reverses to [1,0,2].
            Array.Reverse(perm, first + 1, perm.Length - (first + 1));

            return true;
        }

        /// <summary>
        /// Utility function to add a player to a tournament.
        /// </summary>
        /// <param name="t">The active tournament.</param>
        /// <param name="p">The player.</param>
        /// <returns>True if the player was added; otherwise, if the player exists,
        /// this is an update.</returns>
        public static bool AddPlayer(Tournament t, Player p)
        {
            Player existing = GetPlayer(t, p.ID);
            if (existing == null)
            {
                t.Players.Add(p);

                // Add empty pairings for the rounds the player has missed.
                List<Pairing> prev = PlayerMatches(t, p.ID);
                Pairing newPairing;
                // Each round up to the current one with no match for this player gets a pairing
                // with no opponent and no winner, so the round scores nothing.
                for (int i = 1; i <= t.CurrentRound; ++i)
                {
                    newPairing = prev.Find(m => m.Round == i);
                    if (newPairing == null)
                    {
                        newPairing = new Pairing();
                        newPairing.Round = i;
                        newPairing.Player_1 = p.ID;
                        newPairing.Player_2 = Utility.NO_OPPONENT_ID;
                        newPairing.Winner = Utility.NO_OPPONENT_ID;
                        newPairing.Table = Utility.GetNextEmptyTable(GetMatches(t, i));
                        t.Matches.Add(newPairing);
                    }
                }

                return true;
            }
            else
            {
                // For an existing ID only the name fields are updated.
                existing.FirstName = p.FirstName;
                existing.LastName = p.LastName;
                existing.Initial = p.Initial;
                return false;
            }
        }

        /// <summary>
        /// Calculates the standings.
        /// </summary>
        /// <param name="t">The tournament.</param>
        /// <returns>A list of standings, in standing order.</returns>
        public static List<Standing> CalculateStandings(Tournament t, int round = -1, bool activeOnly = false)
        {
            int targetRound = (round == -1) ? t.CurrentRound : round;
            Dictionary<Guid, Standing> entries = new Dictionary<Guid, Standing>();
            // This sorts the tournament's own player list in place.
            t.Players.Sort();
            foreach (Player p in t.Players)
            {
                Standing s = new Standing();
                s.PlayerID = p.ID;
                s.PlayerName = p.LastFirst;

                entries.Add(s.PlayerID, s);
            }

            Guid opp;
            foreach (Pairing m in t.Matches)
            {
                if (m.Round <= targetRound)
                {
                    // Scan the matches for everyone's wins.
                    Standing s1 = new Standing(), s2 = new Standing();
                    // Players not in the tournament, such as NO_OPPONENT_ID, are given a throwaway
                    // Standing, so bye pairings need no entry.
                    if (entries.ContainsKey(m.Player_1))
                    {
                        s1 = entries[m.Player_1];
                    }
                    if (entries.ContainsKey(m.Player_2))
                    {
                        s2 = entries[m.Player_2];
                    }
                    s1.PreviousPairings.Add(m);
                    s2.PreviousPairings.Add(m);
                    if (m.Winner == Utility.MATCH_RESULT_DRAW)
                    {
                        s1.Points += Standing.POINTS_PER_DRAW;
                        s2.Points += Standing.POINTS_PER_DRAW;
                    }
                    else if (m.Winner == m.Player_1)
                    {
                        s1.Points += Standing.POINTS_PER_WIN;
                        s2.Points += Standing.POINTS_PER_LOSS;
                    }
                    else if (m.Winner == m.Player_2)
                    {
                        s1.Points += Standing.POINTS_PER_LOSS;
                        s2.Points += Standing.POINTS_PER_WIN;
                    }
                }
            }

            // The tie-breakers read opponents' final Points, so they run only after every match
            // has been scored.
            foreach (Standing s in entries.Values)
            {
                s.Tie2 = 0;
                foreach (Pairing p in s.PreviousPairings)
                {
                    opp = p.Opponent(s.PlayerID);
                    // Tie2 is the sum of the points of opponents who beat this player.
                    if (p.Winner == opp && entries.ContainsKey(opp))
                    {
                        s.Tie2 += entries[opp].Points;
                    }
                }
            }

            foreach (Standing s in entries.Values)
            {
                s.Tie3 = 0;
                foreach (Pairing p in s.PreviousPairings)
                {
                    // Tie3 is the sum of the points of opponents this player beat.
                    if (p.Winner == s.PlayerID)
                    {
                        Guid op = p.Opponent(s.PlayerID);
                        if (entries.ContainsKey(op))
                        {
                            s.Tie3 += entries[op].Points;
                        }

                    }
                }
            }

            foreach (Standing s in entries.Values)
            {
                s.Tie4 = 0;
                foreach (Pairing p in s.PreviousPairings.Where(p => p.Winner == p.Opponent(s.PlayerID)))
                {
                    // Tie4 is the earliest round lost, or 0 if the player never lost.
                    s.Tie4 = (s.Tie4 == 0) ? p.Round : Math.Min(s.Tie4, p.Round);
                }
            }

            List<Standing> results = entries.Values.ToList<Standing>();
            results.Sort();
            if (activeOnly)
            {
                List<Standing> filtered = new List<Standing>();
                Player p;
                foreach (Standing s in results)
                {
                    p = GetPlayer(t, s.PlayerID);
                    // A player who dropped after the target round still appears in that round's
                    // standings.
                    if (p.DropRound == Utility.DROPROUND_ACTIVE || p.DropRound > targetRound)
                    {
                        filtered.Add(s);
                    }
                }

                results = filtered;
            }
            
            int lastRank = 1;
            for (int rowNo = 0; rowNo < results.Count; rowNo++)
            {
                // Rows that compare equal share a rank, and the next distinct row takes its
                // position, giving 1, 1, 3.
                if (rowNo != 0 && results[rowNo].CompareTo(results[rowNo - 1]) != 0)
                    lastRank = rowNo + 1;

                results[rowNo].Rank = lastRank;
            }
            
            return results;
        }

        /// <summary>
        /// Deletes the specified round.
        /// </summary>
        /// <param name="tourn">The tournament.</param>
        /// <param name="targetRound">The round whose matches are removed; -1 for the
        /// current round.</param>
        public static void DeleteRound(Tournament tourn, int targetRound = -1)
        {
            if (tourn != null)
            {
                int round = tourn.CurrentRound;
                if (targetRound != -1)
                {
                    round = targetRound;
                }

                if (round > 0)
                {
                    tourn.Matches.RemoveAll(m => m.Round == round);
                }

                round--;

                // Players who dropped at or after the round before the deleted one are made active
                // again.
                if (round >= tourn.CurrentRound)
                {
                    tourn.Players.ForEach(player =>
                        player.DropRound = (player.DropRound >= round) ? Utility.DROPROUND_ACTIVE : player.DropRound);
                }

                // If the top cut began after the remaining rounds, the top cut is cleared.
                if (tourn.TopCutRound > round)
                {
                    tourn.TopCutRound = 0;
                }
            }
        }

        /// <summary>
        /// Drops the player from a tournament.
        /// </summary>
        /// <param name="t">The tournament.</param>
        /// <param name="playerId">The player identifier.</param>
        public static Tournament.DropResult DropPlayer(Tournament t, Guid playerId)
        {
            Player p = t.Players.Find(p2 => p2.ID == playerId);
            if (p == null)
            {
                return Tournament.DropResult.NotEnrolled;
            }

            // A player with no matches is removed outright and reported the same way as someone
            // never enrolled.
            int matchesPlayed = t.Matches.Count(m => m.Player_1 == playerId || m.Player_2 == playerId);
            if (matchesPlayed == 0)
            {
                t.Players.RemoveAll(r => r.ID == playerId);

                return Tournament.DropResult.NotEnrolled;
            }
           
            // Players with matches are kept for their history and only marked dropped.
            p.DropRound = t.CurrentRound;
            return Tournament.DropResult.Dropped;
        }

        /// <summary>
        /// Gets the matches of a specified round.
        /// </summary>
        /// <param name="t">The tournament.</param>
        /// <param name="targetRound">The round to retrieve.</param>
        /// <returns>A list of matches in a tournament's round.</returns>
        public static List<Pairing> GetMatches(Tournament t, int targetRound = -1)
        {
            if (targetRound == -1)
            {
                targetRound = t.CurrentRound;
            }

            return t.Matches.FindAll(m => m.Round == targetRound);
        }

        /// <summary>
        /// Gets the player by identifier, if one exists.
        /// </summary>
        /// <param name="t">The tournament.</param>
        /// <param name="id">The player's ID.</param>
        /// <returns>A player, or null.</returns>
        public static Player GetPlayer(Tournament t, Guid id)
        {
            return t.Players.Find(existing => existing.ID == id);
        }

        public static List<int> MakeOrderedPairings(int playerCount)
        {
            // The list length is the next power of two at or above playerCount. For 5 players
            // there are 8 seeds, and seeds 6 to 8 become byes in MakeTopCut.
            int iterations = (int)Math.Ceiling(Math.Log(playerCount, 2));
            List<int> vals = new List<int>();
            // Seeds are 1-based positions in the standings.
            vals.Add(1); // Add 1.  This is the guarantee of a single elimination tournament 
                         // (we don't care about 3rd/4th place.  We want the winner).
            for (int iter = 1; iter <= iterations; ++iter)
            {
                // This is the size of the pairing we're doing.
                int pairing = (int)Math.Pow(2.0, iter);

                for (int i = 1; i < pairing; i += 2)
                {
                    // This mirrors each seed against its partner in the doubled bracket. From
                    // [1,4,2,3] the step for 8 gives [1,8,4,5,2,7,3,6].
                    vals.Insert(i, pairing + 1 - vals[i - 1]);
                }
            }

            return vals;
        }

        /// <summary>
        /// Make a top cut.
        /// </summary>
        /// <param name="t">The tournament.</param>
        /// <param name="playerCount">The number of players in the top cut.</param>
        /// <returns>True if the top cut was performed successfully; otherwise false.</returns>
        public static bool MakeTopCut(Tournament t, int playerCount)
        {
            // At round 0 there are no standings to cut by, so everyone is kept.
            if (t.CurrentRound > 0)
            {
                // Top X players need to be kept.
                int position = 0;
                List<Standing> standings = TournamentFunctions.CalculateStandings(t, -1, true);
                for (int i = 0; i < standings.Count; ++i)
                {
                    if (position < playerCount)
                        position++;
                    else
                    {
                        Player p = GetPlayer(t, standings[i].PlayerID);
                        p.DropRound = t.CurrentRound;
                    }
                }
            }

            // Standings are recalculated after the drops above, so only the kept players are
            // seeded.
            List<Standing> pairableStandings = TournamentFunctions.CalculateStandings(t, -1, true);
            List<int> matchups = MakeOrderedPairings(playerCount);
            int nextRound = t.CurrentRound + 1;

            t.TopCutSize = playerCount;
            // A non-zero TopCutRound makes PairNextRound pair from the bracket instead of by
            // score.
            t.TopCutRound = nextRound;

            for (int i = 0; i < matchups.Count; i += 2)
            {
                Pairing p = new Pairing();

                // Player 1
                if (i < matchups.Count)
                {
                    int p1 = matchups[i] - 1;
                    // A seed beyond the number of players becomes an empty slot, and its opponent
                    // wins automatically.
                    if (p1 < pairableStandings.Count)
                    {
                        p.Player_1 = pairableStandings[p1].PlayerID;
                    }
                    else
                    {
                        p.Player_1 = Utility.NO_OPPONENT_ID;
                    }
                }
                else
                {
                    p.Player_1 = Utility.NO_OPPONENT_ID;
                }

                // Player 2
                if (i + 1 < matchups.Count)
                {
                    int p2 = matchups[i + 1] - 1;
                    if (p2 < pairableStandings.Count)
                    {
                        p.Player_2 = pairableStandings[p2].PlayerID;
                    }
                    else
                    {
                        p.Player_2 = Utility.NO_OPPONENT_ID;
                    }
                }
                else
                {
                    p.Player_2 = Utility.NO_OPPONENT_ID;
                }

                p.Table = i / 2 + 1;
                p.Round = nextRound;

                if (p.Player_2 == Utility.NO_OPPONENT_ID)
                {
                    p.Winner = p.Player_1;
                }
                else if (p.Player_1 == Utility.NO_OPPONENT_ID)
                {
                    p.Winner = p.Player_2;
                }
                else
                {
                    p.Winner = Utility.MATCH_RESULT_IN_PROGRESS;
                }

                t.Matches.Add(p);
            }

            return true;
        }

        /// <summary>
        /// Finds the number of matches that are outstanding in the current round.
        /// </summary>
        /// <param name="t">The tournament to query from.</param>
        /// <param name="targetRound">The round to check.</param>
        /// <returns>The number of matches outstanding in the round; 0 if all matches are alloted results.</returns>
        public static int OutstandingsMatches(Tournament t, int targetRound = -1)
        {
            int outstanding = 0;

            // With -1 this counts unfinished matches across every round, not only the current one.
            if (targetRound == -1)
                outstanding = t.Matches.Count(p => p.Winner == Utility.MATCH_RESULT_IN_PROGRESS);
            else
                outstanding = t.Matches.Where(p => p.Round == targetRound).Count(p => p.Winner == Utility.MATCH_RESULT_IN_PROGRESS);

            return outstanding;
        }

        /// <summary>
        /// Pairs the next round of a tournament.
        /// </summary>
        /// <param name="t">The tournament.</param>
        public static void PairNextRound(Tournament t)
        {
            // A single-elimination tournament starts with a top cut of every player.
            if (t.SingleElimination && t.CurrentRound == 0)
            {
                // Special case: Make a top cut of all players if the tournament is single-elimination.
                TournamentFunctions.MakeTopCut(t, t.Players.Count);

                return;
            }

            int nextRound = -1;
            if (t.TopCutRound == 0)
            {
                nextRound = t.CurrentRound + 1;

                // Next round of members is top-down from the standings.
                List<Standing> standings = TournamentFunctions.CalculateStandings(t);

                // Players who have dropped are not to be paired anymore.
                standings = standings.FindAll(s => TournamentFunctions.GetPlayer(t, s.PlayerID).DropRound == Utility.DROPROUND_ACTIVE);
                
                // Only players who have never dropped are paired.
                List<Standing> orderedStandings = ShuffleStandingsForPairing(standings);

                // Build the new match ups.
                for (int i = 0; i < orderedStandings.Count; i += 2)
                {
                    Pairing p = new Pairing();
                    p.Round = nextRound;
                    p.Table = i / 2 + 1;
                    p.Player_1 = orderedStandings[i].PlayerID;
                    p.Winner = Utility.MATCH_RESULT_IN_PROGRESS;

                    if (orderedStandings.Count > i + 1)
                    {
                        p.Player_2 = orderedStandings[i+1].PlayerID;
                    }
                    else
                    {
                        // Player has a bye.
                        p.Player_2 = Utility.NO_OPPONENT_ID;
                        // The player left over from an odd count gets a bye, recorded as a win.
                        p.Winner = p.Player_1;
                    }

                    t.Matches.Add(p);
                }
                
            }
            else
            {
                // Build a match-up scheme where the nth place gets a bye.
                var allMatches = GetMatches(t, -1);

                // Mark anyone that hasn't advanced as dropped.
                foreach (var m in allMatches)
                {
                    // A loser is dropped at the round of the match they lost, and only if they are
                    // still active, so an earlier drop round is kept.
                    Guid loser = m.Opponent(m.Winner);
                    if (loser != Utility.NO_OPPONENT_ID)
                    {
                        Player p = GetPlayer(t, loser);
                        if (p.DropRound == Utility.DROPROUND_ACTIVE)
                        {
                            p.DropRound = m.Round;
                        }
                    }
                }

                nextRound = t.CurrentRound + 1;

                // Matches are taken in list order, so the winners of adjacent matches, i and i +
                // 1, meet next. This relies on each round being added in bracket order, as
                // MakeTopCut and this loop do.
                for (int i = 0; i < allMatches.Count; i+=2)
                {
                    Pairing p = new Pairing();

                    // Player 1
                    if (i < allMatches.Count)
                    {
                        // A slot stays empty when its match has no result yet, ended in a draw,
                        // had no winner, or its winner has dropped. The other side of the new
                        // match then wins automatically.
                        if (allMatches[i].Winner == Utility.MATCH_RESULT_IN_PROGRESS)
                        {
                            p.Player_1 = Utility.NO_OPPONENT_ID;
                        }
                        else if (allMatches[i].Winner == Utility.MATCH_RESULT_DRAW)
                        {
                            p.Player_1 = Utility.NO_OPPONENT_ID;
                        }
                        else if (allMatches[i].Winner == Utility.NO_OPPONENT_ID)
                        {
                            p.Player_1 = Utility.NO_OPPONENT_ID;
                        }
                        else
                        {
                            Player checkPlayer = GetPlayer(t, allMatches[i].Winner);

                            if (checkPlayer != null && checkPlayer.DropRound == Utility.DROPROUND_ACTIVE)
                            {
                                p.Player_1 = allMatches[i].Winner;
                            }
                            else
                            {
                                p.Player_1 = Utility.NO_OPPONENT_ID;
                            }
                        }
                    }
                    else
                    {
                        p.Player_1 = Utility.NO_OPPONENT_ID;
                    }

                    // Player 2
                    if (i + 1 < allMatches.Count)
                    {
                        int p2 = i + 1;
                        if (allMatches[p2].Winner == Utility.MATCH_RESULT_IN_PROGRESS)
                        {
                            p.Player_2 = Utility.NO_OPPONENT_ID;
                        }
                        else if (allMatches[p2].Winner == Utility.MATCH_RESULT_DRAW)
                        {
                            p.Player_2 = Utility.NO_OPPONENT_ID;
                        }
                        else if (allMatches[p2].Winner == Utility.NO_OPPONENT_ID)
                        {
                            p.Player_2 = Utility.NO_OPPONENT_ID;
                        }
                        else
                        {
                            Player checkPlayer = GetPlayer(t, allMatches[p2].Winner);

                            if (checkPlayer != null && checkPlayer.DropRound == Utility.DROPROUND_ACTIVE)
                            {
                                p.Player_2 = allMatches[p2].Winner;
                            }
                            else
                            {
                                p.Player_2 = Utility.NO_OPPONENT_ID;
                            }
                        }
                    }
                    else
                    {
                        p.Player_2 = Utility.NO_OPPONENT_ID;
                    }

                    p.Table = i / 2 + 1;
                    p.Round = nextRound;

                    // When both slots are empty, the winner is NO_OPPONENT_ID.
                    if (p.Player_2 == Utility.NO_OPPONENT_ID)
                    {
                        p.Winner = p.Player_1;
                    }
                    else if (p.Player_1 == Utility.NO_OPPONENT_ID)
                    {
                        p.Winner = p.Player_2;
                    }
                    else
                    {
                        p.Winner = Utility.MATCH_RESULT_IN_PROGRESS;
                    }

                    t.Matches.Add(p);
                }
            }
        }

        /// <summary>
        /// Finds a player's match results.
        /// </summary>
        /// <param name="t">The tournament to check.</param>
        /// <param name="playerId">The player id to return the matches for.</param>
        /// <returns>A list of matches that the player is involved in.</returns>
        public static List<Pairing> PlayerMatches(Tournament t, Guid playerId)
        {
            return t.Matches.Where(p => p.Player_1 == playerId || p.Player_2 == playerId).ToList();
        }

        /// <summary>
        /// Resolves the duplicate pairings.
        /// </summary>
        /// <param name="sourceList">The unordered list of standings.</param>
        /// <returns>The list of standings, reordered to avoid repeat pairings where possible.</returns>
        public static List<Standing> ResolveDuplicatePairings(List<Standing> sourceList)
        {
            // Max number of times to iterate the sort,
            // to prevent infinite loops.
            int maxIter = 100;
            int iter = 0;
            // The list is reordered in place and also returned.
            int duplicatePosition = _dupe_position(sourceList);
            int PLAYERS_TO_CHECK = 4;
            while (duplicatePosition != -1)
            {
                // Check this position, and 2 below it.
                for (int j = 0; j < 3; ++j)
                {
                    // The window reaches PLAYERS_TO_CHECK + j places on each side of the
                    // duplicate, clipped to the list. With 10 players, a duplicate at 4 and j = 0,
                    // start is 0, end is 8 and size is 9, which is evened to 8 below.
                    int start = Math.Max(0, duplicatePosition - PLAYERS_TO_CHECK - j);
                    int end = Math.Min(duplicatePosition + PLAYERS_TO_CHECK + j, sourceList.Count - 1);
                    int size = end - start + 1;
                    int improve = PLAYERS_TO_CHECK * 2 + j * 2;
                    // The window is never shorter than improve, unless the list ends first.
                    size = Math.Max(size, Math.Min(sourceList.Count - start - 1, improve));
                    // even out the players
                    size = size - size % 2;
                    Standing[] checkPairings = new Standing[size];
                    int[] keys = new int[size];
                    for (int i = 0; i < size; ++i)
                    {
                        checkPairings[i] = sourceList[start + i];
                        keys[i] = i;
                    }

                    bool goodOrdering = true;
                    // Search cost grows factorially with size: 8 standings allow 40320 orderings
                    // and 12 allow about 479 million.
                    _next_permutation(keys);
                    int newOrdering = _dupe_position(checkPairings, keys);
                    // This stops at the first ordering with no repeat pairs, or once every
                    // ordering has been tried.
                    while (goodOrdering && newOrdering != -1)
                    {
                        goodOrdering = _next_permutation(keys);
                        newOrdering = _dupe_position(checkPairings, keys);
                    }
                    // Once every ordering has been tried, _next_permutation has reset keys to the
                    // identity, so nothing is written back and the wider windows are skipped.
                    if (goodOrdering == false)
                        break;
                    if (newOrdering == -1)
                    {
                        // this worked
                        for (int i = 0; i < size; ++i)
                        {
                            // This swaps in place. checkPairings still holds the old window, so
                            // reading through keys stays correct while sourceList is overwritten.
                            sourceList.RemoveAt(start + i);
                            sourceList.Insert(start + i, checkPairings[keys[i]]);
                        }
                    }
                }

                ++iter;
                // Stops after 100 passes and returns the list even if repeat pairings remain.
                if (iter > maxIter)
                {
                    return sourceList;
                }

                duplicatePosition = _dupe_position(sourceList);
            }

            return sourceList;
        }

        /// <summary>
        /// Shuffles the standings for the next set of pairings.
        /// </summary>
        /// <param name="sourceList">The source list.</param>
        /// <returns>A list of standings, shuffled in scores with matches.</returns>
        public static List<Standing> ShuffleStandingsForPairing(List<Standing> sourceList)
        {
            sourceList.Sort();

            // Find the lowest number of byes that any player has had.
            int lowestByes = int.MaxValue;
            // Every pairing with NO_OPPONENT_ID as Player_2 counts as a bye. This includes the
            // filler pairings for missed rounds made by AddPlayer and UndropPlayer.
            sourceList.ForEach(s => lowestByes = Math.Min(lowestByes, s.PreviousPairings.Count(p => p.Player_2 == Utility.NO_OPPONENT_ID)));
                                                          
            List<Standing> orderedStandings = new List<Standing>();
            // This empties the caller's list. Score groups keep their sorted order, and only
            // players with equal points are shuffled among themselves.
            while (sourceList.Count > 0)
            {
                // Take first and score.
                int points = sourceList[0].Points;

                // Take all players of that score and shuffle them.
                List<Standing> currentScoreGroup = sourceList.FindAll(s => s.Points == points);
                sourceList.RemoveAll(s => s.Points == points);
                currentScoreGroup.Shuffle();
                orderedStandings.AddRange(currentScoreGroup);
            }

            // With an odd number of players the last player gets the bye,
            // so move the lowest placed player with the fewest byes to the end.
            //
            if (orderedStandings.Count % 2 == 1)
            {

                // Scanning from the bottom picks the lowest-placed player with the fewest byes.
                // That player swaps places with the current last player.
                for (int i = orderedStandings.Count - 1; i >= 0; --i)
                {
                    int byes = orderedStandings[i].PreviousPairings.Count(p => p.Player_2 == Utility.NO_OPPONENT_ID);
                    if (byes == lowestByes)
                    {
                        Standing temp = orderedStandings[orderedStandings.Count - 1];
                        orderedStandings[orderedStandings.Count - 1] = orderedStandings[i];
                        orderedStandings[i] = temp;
                        break;
                    }
                }
            }
            
            // Repeat pairings are resolved after the bye is placed, so the reordering works on the
            // final layout.
            orderedStandings = ResolveDuplicatePairings(orderedStandings);

            return orderedStandings;
        }

        /// <summary>
        /// Undrops the player, if possible.
        /// </summary>
        /// <param name="currentTournament">Tournament from which to undrop.</param>
        /// <param name="tournP">The player.</param>
        internal static void UndropPlayer(Tournament currentTournament, Player tournP)
        {
            
            int current_round = currentTournament.CurrentRound;
            List<Pairing> matches = currentTournament.Matches.FindAll(m => m.Player_1 == tournP.ID || m.Player_2 == tournP.ID);

            // Rounds missed while dropped get a pairing with no opponent and no winner, so they
            // score nothing.
            for (int i = 1; i <= current_round; i++)
            {
                if (matches.Find(m => m.Round == i) == null)
                {
                    // No dropped match for this round; add it in.
                    Pairing droppedPairing = new Pairing();
                    droppedPairing.Player_1 = tournP.ID;
                    droppedPairing.Player_2 = Utility.NO_OPPONENT_ID;
                    droppedPairing.Round = i;
                    droppedPairing.Table = Utility.GetNextEmptyTable(GetMatches(currentTournament, i));
                    droppedPairing.Winner = Utility.NO_OPPONENT_ID;
                    currentTournament.Matches.Add(droppedPairing);
                }
            }

            tournP.DropRound = Utility.DROPROUND_ACTIVE;
        }
    }
}
