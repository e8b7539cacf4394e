using System;

namespace DBZTS
{
    /// <summary>
    /// A match of a round: two players at a table, and its winner.
    /// </summary>
    public class Pairing : IComparable<Pairing>
    {
        public int Round;

        public int Table;

        public Guid Player_1;

        /// <summary>
        /// Utility.NO_OPPONENT_ID for a bye.
        /// </summary>
        public Guid Player_2;

        /// <summary>
        /// A player, or Utility.MATCH_RESULT_DRAW, Utility.MATCH_RESULT_IN_PROGRESS or Utility.NO_OPPONENT_ID.
        /// </summary>
        public Guid Winner;

        /// <summary>
        /// Finds the opponent of a player.
        /// </summary>
        /// <param name="id">The player.</param>
        /// <returns>The other player; Utility.NO_OPPONENT_ID if the player is in neither seat.</returns>
        public Guid Opponent(Guid id)
        {
            if (id == Player_1)
            {
                return Player_2;
            }
            if (id == Player_2)
            {
                return Player_1;
            }
            return Utility.NO_OPPONENT_ID;
        }

        /// <summary>
        /// The result of the match, as the matches grid shows it.
        /// </summary>
        /// <param name="playerNotified">Tournament.PlayerNotified.</param>
        public Utility.enumMatchResults Result(bool playerNotified)
        {
            if (Winner == Utility.MATCH_RESULT_IN_PROGRESS)
            {
                return Utility.enumMatchResults.InProgress;
            }
            if (Winner == Utility.MATCH_RESULT_DRAW)
            {
                return Utility.enumMatchResults.Draw;
            }
            if (Winner == Utility.NO_OPPONENT_ID)
            {
                return Utility.enumMatchResults.NoWinner;
            }
            if (Winner == Player_1)
            {
                return Utility.enumMatchResults.Player1;
            }
            if (Winner == Player_2)
            {
                return Utility.enumMatchResults.Player2;
            }
            return Utility.enumMatchResults.NoWinner;
        }

        /// <summary>
        /// Enters the result of the match.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="playerNotified">Tournament.PlayerNotified.</param>
        public void EnterResult(Utility.enumMatchResults result, bool playerNotified)
        {
            switch (result)
            {
                case Utility.enumMatchResults.InProgress:
                    Winner = Utility.MATCH_RESULT_IN_PROGRESS;
                    break;
                case Utility.enumMatchResults.Draw:
                    Winner = Utility.MATCH_RESULT_DRAW;
                    break;
                case Utility.enumMatchResults.Player1:
                    Winner = Player_1;
                    break;
                case Utility.enumMatchResults.Player2:
                    Winner = Player_2;
                    break;
                default:
                    Winner = Utility.NO_OPPONENT_ID;
                    break;
            }
        }

        public int CompareTo(Pairing other)
        {
            return Table.CompareTo(other.Table);
        }
    }
}
