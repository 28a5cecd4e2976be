/*
 * Wraps a fixed schedule name, which ToString returns. Each read of CGTS, LS or PSS builds a new
 * object, so two reads are never reference-equal.
 */
namespace Pribeza.CD.Inbound.FITR202102
{
    /// <summary>
    /// Schedule names supported for cross form validation
    /// </summary>
    public class Schedule
    {
        private readonly string _name;

        private Schedule(string name)
        {
            _name = name;
        }
        public static Schedule CGTS => new Schedule("CGTS");
        public static Schedule LS => new Schedule("LS");
        public static Schedule PSS => new Schedule("PSS");

        public override string ToString()
        {
            return _name;
        }
    }
}
