/*
 * Names the schedules that can be lodged with a TRT 2021 return as a fixed set of instances built
 * through a private constructor, so no other names can be created outside this class.
 */
namespace Pribeza.CD.Inbound.TRT202102
{
    public class Schedule
    {
        private readonly string _name;

        private Schedule(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Each property builds a new instance on every read, and the class does not override
        /// Equals. Two reads of Schedule.CGTS are therefore not equal; compare their ToString
        /// values instead.
        /// </summary>
        public static Schedule CGTS
        {
            get { return new Schedule("CGTS"); }
        }

        public static Schedule LS
        {
            get { return new Schedule("LS"); }
        }

        public static Schedule PSS
        {
            get { return new Schedule("PSS"); }
        }

        public static Schedule FTER
        {
            get { return new Schedule("FTER"); }
        }

        public static Schedule IEE
        {
            get { return new Schedule("IEE"); }
        }
        public static Schedule RS
        {
            get { return new Schedule("RS"); }
        }
        public static Schedule TRTAMIS
        {
            get { return new Schedule("TRTAMIS"); }
        }
        public static Schedule IDS
        {
            get { return new Schedule("IDS"); }
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
