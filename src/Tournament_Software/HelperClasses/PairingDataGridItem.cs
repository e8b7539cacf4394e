/*
 * Adapts one Pairing and its Tournament into bindable grid columns. Getters resolve player IDs
 * into names, drop flags and a result label by asking the tournament, and the Player2Drop,
 * Player1Drop and Result setters write edits back through it.
 */
namespace DBZTS
{
    public class PairingDataGridItem
    {
        /// <summary>
        /// Both Player1 and Player2 pass this as their out argument, so notifyInfo reflects only
        /// whichever name getter ran last.
        /// </summary>
        private bool _notifyInfo = false;
        public bool notifyInfo { get { return _notifyInfo; } }
        public Pairing PairingObject { get; set; }
        public int Table
        {
            get
            {
                return PairingObject.Table;
            }
        }
        public string Player1
        {
            get
            {
                return (tournament == null || PairingObject == null) ? "" : tournament.OpponentFriendlyName(PairingObject.Player_1, out _notifyInfo);
            }
        }
        public string Player2
        {
            get
            {
                return (tournament == null || PairingObject == null) ? "" : tournament.OpponentFriendlyName(PairingObject.Player_2, out _notifyInfo);
            }
        }
        public bool Player1Drop
        {
            get
            {
                if ( tournament == null )
                {
                    return true;
                }
                else
                {
                    // A player GetPlayer can't find falls back to DROPROUND_ACTIVE and reads as
                    // not dropped; any other DropRound reads as dropped.
                    return !((tournament.GetPlayer(PairingObject.Player_1)?.DropRound ?? Utility.DROPROUND_ACTIVE) == Utility.DROPROUND_ACTIVE);
                }
            }
            set
            {
                tournament.SetDrop(PairingObject.Player_1, value);
            }
        }
        public bool Player2Drop
        {
            get
            {
                if (tournament == null)
                {
                    return true;
                }
                else
                {
                    return !((tournament.GetPlayer(PairingObject.Player_2)?.DropRound ?? Utility.DROPROUND_ACTIVE) == Utility.DROPROUND_ACTIVE);
                }
            }
            set
            {
                tournament.SetDrop(PairingObject.Player_2, value);
            }
        }
        public string Result
        {
            get
            {
                // The result is computed relative to tournament.PlayerNotified and used as an
                // index into DDL_MATCH_RESULTS to pick the shown label.
                return (tournament == null || PairingObject == null) ? 
                    "" : Utility.DDL_MATCH_RESULTS[PairingObject.Result(tournament.PlayerNotified)];
            }
            set
            {
                // The label is mapped back to its enum value and recorded, then the whole
                // tournament is saved, so each edit persists at once.
                PairingObject.EnterResult(Utility.GetEnumMatchResultValue(value), tournament.PlayerNotified);
                Utility.SaveTournament(tournament);
            }
        }

        private Tournament tournament = null;

        public PairingDataGridItem(Pairing pairing, Tournament tourn)
        {
            tournament = tourn;
            PairingObject = pairing;
        }

    }

}
