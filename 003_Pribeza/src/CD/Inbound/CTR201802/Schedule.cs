/*
 * Models a closed set of schedule names as objects. The private constructor lets only the static
 * properties create instances, and ToString returns the stored name.
 */
namespace Pribeza.CD.Inbound.CTR201802
{
    public class Schedule
    {
        private readonly string _name;

        private Schedule(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Each getter builds a new instance on every access, and equality is not overridden, so
        /// Schedule.PSS == Schedule.PSS is false; compare ToString() results instead.
        /// </summary>
        public static Schedule PSS
        {
            get { return new Schedule("PSS"); }
        }

        public static Schedule CGNFT
        {
            get { return new Schedule("CGNFT"); }
        }

        public static Schedule CGTS
        {
            get { return new Schedule("CGTS"); }
        }

        public static Schedule DIS
        {
            get { return new Schedule("DIS"); }
        }

        public static Schedule IEE
        {
            get { return new Schedule("IEE"); }
        }

        public static Schedule IDS
        {
            get { return new Schedule("IDS"); }
        }

        public static Schedule RDTIS
        {
            get { return new Schedule("RDTIS"); }
        }

        public static Schedule LS
        {
            get { return new Schedule("LS"); }
        }

        public static Schedule CGLS
        {
            get { return new Schedule("CGLS"); }
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
