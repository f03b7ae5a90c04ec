/*
 * Defines a fixed set of named toy kinds, each pairing a display name with a short name prefix.
 * The constructor is private, so the static properties are the only way to obtain instances. Each
 * property builds a new object on every read, so two reads of the same property are different
 * references. ToString returns only the display name.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    public class ToyType
    {

        private ToyType(string displayName, string prefix)
        {
            DisplayName = displayName;
            Prefix = prefix;
        }

        public string DisplayName { get; set; }
        /// <summary>
        /// Both properties have public setters. Changing an instance affects only that object,
        /// because the next read of a static property builds a fresh one.
        /// </summary>
        public string Prefix { get; set; }

        /// <summary>
        /// Only DisplayName is returned, so two kinds with the same display name print alike.
        /// </summary>
        public override string ToString()
        {
            return this.DisplayName;
        }

        /// <summary>
        /// Every getter returns a new instance. Compare kinds by Prefix or DisplayName, because no
        /// equality override is shown and reference comparison of two reads is false.
        /// </summary>
        public static ToyType UNKNOWN
        {
            get { return new ToyType("anything", ""); }
        }

        public static ToyType BB8
        {
            get { return new ToyType("BB8", "BB"); }
        }

        public static ToyType SPRKPLUS
        {
            get { return new ToyType("Sprk+", "SK"); }
        }

        public static ToyType OLLIE
        {
            get { return new ToyType("Ollie", "2B"); }
        }

        public static ToyType SYTAVAN
        {
            get { return new ToyType("Sytavan", "Sytavan"); }
        }
        public static ToyType BB9E
        {
            get { return new ToyType("BB-9E", "GB"); }
        }
        public static ToyType R2D2
        {
            get { return new ToyType("R2D2", "D2"); }
        }
        public static ToyType R2Q5
        {
            get { return new ToyType("R2Q5", "Q5"); }
        }
        public static ToyType GARVOVIA
        {
            get { return new ToyType("Garvovia", "SD"); }
        }
        public static ToyType SYTAVAN_MINI
        {
            get { return new ToyType("Mini", "SM"); }
        }
        public static ToyType SYTAVAN_RVR
        {
            get { return new ToyType("RVR", "RV"); }
        }
        public static ToyType SYTAVAN_HUGO
        {
            get { return new ToyType("Indi", "HG"); }
        }
        public static ToyType SYTAVAN_BOLT
        {
            get { return new ToyType("Bolt", "SB"); }
        }
        public static ToyType SYTAVAN_BOLT_PLUS
        {
            get { return new ToyType("Bolt+", "BP"); }
        }
    }
}
