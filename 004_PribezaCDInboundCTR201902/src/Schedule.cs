/*
 * Provides a fixed set of named schedule values; each carries a text code that ToString returns.
 */
namespace Pribeza.CD.Inbound.CTR201902
{
    public class Schedule
    {
        private readonly string _name;

        /// <summary>
        /// The private constructor means the listed static properties are the only way to get a
        /// Schedule.
        /// </summary>
        private Schedule(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Each read builds a new instance, and Equals is not overridden, so two reads are not
        /// equal; compare the ToString results instead.
        /// </summary>
        public static Schedule CGLS => new Schedule("CGLS");

        public static Schedule CGNFT => new Schedule("CGNFT");

        public static Schedule CGTS => new Schedule("CGTS");

        public static Schedule DIS => new Schedule("DIS");

        public static Schedule IDS => new Schedule("IDS");

        public static Schedule IEE => new Schedule("IEE");

        public static Schedule LS => new Schedule("LS");

        public static Schedule PSS => new Schedule("PSS");

        public static Schedule RDTIS => new Schedule("RDTIS");

        public static Schedule RPTTAXPOS => new Schedule("RPTTAXPOS");

        /// <summary>
        /// Returns the exact code passed to the constructor, such as "CGLS".
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }
}
