using System;

namespace DBZTS
{
    /// <summary>
    /// A player of the player database, and an enrolled player of a tournament.
    /// </summary>
    public class Player : IComparable<Player>
    {
        public Guid ID { get; set; } = Guid.NewGuid();

        public string FirstName { get; set; } = "";

        public string Initial { get; set; } = "";

        public string LastName { get; set; } = "";

        /// <summary>
        /// The round after which the player dropped; Utility.DROPROUND_ACTIVE while active.
        /// </summary>
        public int DropRound { get; set; } = Utility.DROPROUND_ACTIVE;

        public string LastFirst
        {
            get { return $"{LastName}, {FirstName} {Initial}".Trim(); }
        }

        public string FirstLast
        {
            get { return (Initial.Length == 0) ? $"{FirstName} {LastName}" : $"{FirstName} {Initial} {LastName}"; }
        }

        public int CompareTo(Player other)
        {
            return string.Compare(LastFirst, other.LastFirst, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// The database's copy and a tournament's copy of a player are the same player.
        /// </summary>
        public override bool Equals(object obj)
        {
            Player other = obj as Player;
            return other != null && other.ID == ID;
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public override string ToString()
        {
            return LastFirst;
        }
    }
}
