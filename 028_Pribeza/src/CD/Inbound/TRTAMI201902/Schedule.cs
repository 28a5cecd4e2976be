/*
 * A fixed set of named schedules, each of whose ToString returns the name it was built with.
 */
namespace Pribeza.CD.Inbound.TRTAMI201902
{
    public class Schedule
    {
        readonly string _name;

        /// <summary>
        /// Private, so only the static properties below create instances.
        /// </summary>
        Schedule(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Each read builds a new object, so compare schedules by ToString, not by reference.
        /// </summary>
        public static Schedule CGTS => new Schedule("CGTS");
        public static Schedule PSS => new Schedule("PSS");
        public static Schedule RS => new Schedule("RS");
        public static Schedule IDS => new Schedule("IDS");
        public static Schedule TRTAMIS => new Schedule("TRTAMIS");
        public override string ToString()
        {
            return _name;
        }
    }
}
