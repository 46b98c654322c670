using System;
using System.Linq;

namespace ReAlchemy
{
    /// <summary>
    /// Represents a priority override between two effects. The pair is stored with the lower effect id first,
    /// together with the id of the effect that wins the comparison.
    /// </summary>
    public class PriorityOverride
    {
        /// <summary>
        /// The effect with the lowest id.
        /// </summary>
        [SQLite.PrimaryKey]
        public int Effect1Id { get; set; }
        /// <summary>
        /// The effect with the highest id.
        /// </summary>
        [SQLite.PrimaryKey]
        public int Effect2Id { get; set; }
        /// <summary>
        /// The id of the more important effect. This is one of the Effect1Id and Effect2Id properties and should
        /// serve as the comparison for the prioritisation.
        /// </summary>
        public int WinnerId { get; set; }
        /// <summary>
        /// The id of the less important effect. This is one of the Effect1Id and Effect2Id properties but not the same
        /// as the WinnerId.
        /// </summary>
        [SQLite.Ignore]
        public int LoserId
        {
            get
            {
                // This returns whichever member of the pair is not the winner, falling back to
                // Effect2Id when Effect1Id won.
                if (Effect1Id != WinnerId) return Effect1Id;
                return Effect2Id;
            }
        }
        /// <summary>
        /// The GetHashCode() return value, e.g. the hash code, as a property for mapping.
        /// </summary>
        [SQLite.Ignore]
        public int HashKey
        {
            get
            {
                // This exposes the pair key as a property so that it can be used for mapping.
                return GetHashCode();
            }
        }
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PriorityOverride()
        {

        }
        /// <summary>
        /// Argument constructor.
        /// </summary>
        /// <param name="e1">An effect id.</param>
        /// <param name="e2">A different effect id.</param>
        /// <param name="ewin">either <paramref name="e1"/> or <paramref name="e2"/>.</param>
        public PriorityOverride(int e1, int e2, int ewin)
        {
            // Sorting the ids here keeps (a, b) and (b, a) as the same row under the composite
            // primary key, and keeps Equals and GetHashCode consistent.
            Effect1Id = Math.Min(e1, e2);
            Effect2Id = Math.Max(e1, e2);
            // The winner is stored as given, without sorting, so it can be either Effect1Id or
            // Effect2Id.
            WinnerId = ewin;
        }
        /// <summary>
        /// Determines if this override is valid, e.g. the winner has a higher priority than the loser.
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // Without the loaded effect table no priorities can be compared, so the override
            // counts as invalid.
            if (MainDB.dIngrEffects == null) return false;
            // The indexer throws when either id is missing from the dictionary. Equal priorities
            // count as invalid.
            return MainDB.dIngrEffects[WinnerId].Priority > MainDB.dIngrEffects[LoserId].Priority;
        }
        /// <summary>
        /// Defines how two priority overrides are equal. Namely if the same effects are compared.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            var p = obj as PriorityOverride;
            // Only the sorted pair is compared, so two overrides with different winners are still
            // equal.
            return p != null && p.Effect1Id == Effect1Id && p.Effect2Id == Effect2Id;
        }
        /// <summary>
        /// Gets the priority override hash code for two effect ids.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return GetHashOf(Effect1Id, Effect2Id);
        }
        
        /// <summary>
        /// Gets the hash code of two effect ids. They're shifted so that their minimum is on the left hand side.
        /// The hash is a 32bit integer, so two 16bit integers with the first one on the left hand side.
        /// No hash collision handling is done.
        /// </summary>
        /// <param name="e1"></param>
        /// <param name="e2"></param>
        /// <returns></returns>
        public static int GetHashOf(int e1, int e2)
        {
            // The smaller id fills the upper 16 bits and the larger the lower 16, so argument
            // order doesn't matter. For example, GetHashOf(7, 3) = (3 << 16) | 7 = 196608 + 7 =
            // 196615. Distinct pairs only get distinct keys while both ids fit in 16 bits.
            return (Math.Min(e1, e2) << 16) | Math.Max(e1, e2);
        }
    }
}
