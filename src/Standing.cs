using System;
using System.Collections.Generic;

namespace DBZTS
{
    /// <summary>
    /// A player's place in the standings of a round.
    /// </summary>
    public class Standing : IComparable<Standing>
    {
        public const int POINTS_PER_WIN = 3;

        public const int POINTS_PER_DRAW = 1;

        public const int POINTS_PER_LOSS = 0;

        public Guid PlayerID { get; set; }

        public string PlayerName { get; set; }

        public int Rank { get; set; }

        public int Points { get; set; }

        /// <summary>
        /// The points of the opponents the player lost to.
        /// </summary>
        public int Tie2 { get; set; }

        /// <summary>
        /// The points of the opponents the player beat.
        /// </summary>
        public int Tie3 { get; set; }

        /// <summary>
        /// The earliest round the player lost; 0 for none.
        /// </summary>
        public int Tie4 { get; set; }

        public List<Pairing> PreviousPairings = new List<Pairing>();

        public string Tiebreaker
        {
            get { return $"{Tie2} / {Tie3} / {Tie4}"; }
        }

        /// <summary>
        /// Orders the best standing first.
        /// </summary>
        /// <returns>0 only when the two standings are tied on points and every tie-breaker.</returns>
        public int CompareTo(Standing other)
        {
            int result = other.Points.CompareTo(Points);
            if (result == 0)
            {
                result = other.Tie2.CompareTo(Tie2);
            }
            if (result == 0)
            {
                result = other.Tie3.CompareTo(Tie3);
            }
            if (result == 0)
            {
                // no loss is best, then the later the first loss the better
                result = LossOrder(other.Tie4).CompareTo(LossOrder(Tie4));
            }
            return result;
        }

        private static int LossOrder(int round)
        {
            return (round == 0) ? int.MaxValue : round;
        }
    }
}
