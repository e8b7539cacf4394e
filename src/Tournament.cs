using System;
using System.Collections.Generic;
using System.Linq;

namespace DBZTS
{
    /// <summary>
    /// A tournament: its enrolled players and the matches of its rounds.  This is what a tournament file holds.
    /// </summary>
    public class Tournament
    {
        public enum DropResult { None, Active, Dropped, NotEnrolled }

        public string Name;

        public DateTime Date = DateTime.Today;

        /// <summary>
        /// The file in Utility.DEFAULT_FOLDER that the tournament is saved to.
        /// </summary>
        public string Filename;

        public List<Player> Players = new List<Player>();

        public List<Pairing> Matches = new List<Pairing>();

        /// <summary>
        /// The first round of the top cut; 0 for no top cut.
        /// </summary>
        public int TopCutRound;

        public int TopCutSize;

        public bool SingleElimination;

        public bool PlayerNotified;

        /// <summary>
        /// The highest round in the matches; 0 before the first pairing.
        /// </summary>
        public int CurrentRound
        {
            get { return (Matches.Count == 0) ? 0 : Matches.Max(m => m.Round); }
        }

        public bool AddPlayer(Player p)
        {
            // the tournament enrols its own copy, so that its drops stay out of the player database
            return TournamentFunctions.AddPlayer(this, new Player { ID = p.ID, FirstName = p.FirstName, Initial = p.Initial, LastName = p.LastName });
        }

        public List<Standing> CalculateStandings(int round, bool activeOnly)
        {
            return TournamentFunctions.CalculateStandings(this, round, activeOnly);
        }

        public void DeleteRound(int targetRound)
        {
            TournamentFunctions.DeleteRound(this, targetRound);
        }

        public List<Pairing> GetMatches(int targetRound)
        {
            return TournamentFunctions.GetMatches(this, targetRound);
        }

        public Player GetPlayer(Guid id)
        {
            return TournamentFunctions.GetPlayer(this, id);
        }

        public bool MakeTopCut(int playerCount)
        {
            return TournamentFunctions.MakeTopCut(this, playerCount);
        }

        public int OutstandingsMatches(int targetRound)
        {
            return TournamentFunctions.OutstandingsMatches(this, targetRound);
        }

        public void PairNextRound()
        {
            TournamentFunctions.PairNextRound(this);
        }

        public void UndropPlayer(Player p)
        {
            TournamentFunctions.UndropPlayer(this, p);
        }

        public void SetDrop(Guid id, bool drop)
        {
            Player p = GetPlayer(id);
            if (drop)
            {
                TournamentFunctions.DropPlayer(this, id);
            }
            else if (p != null)
            {
                TournamentFunctions.UndropPlayer(this, p);
            }
        }

        /// <summary>
        /// The name of a player as the matches grid shows it.
        /// </summary>
        /// <param name="id">The player.</param>
        /// <param name="notify">Set when the player has dropped.</param>
        public string OpponentFriendlyName(Guid id, out bool notify)
        {
            Player p = GetPlayer(id);
            notify = (p != null && p.DropRound != Utility.DROPROUND_ACTIVE);
            return (p == null) ? Utility.NO_OPPONENT : p.LastFirst;
        }
    }
}
