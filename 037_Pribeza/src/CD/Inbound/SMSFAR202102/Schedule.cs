/*
 * Named schedule kinds that can only be obtained through the static properties, with ToString
 * giving the short name. Each property read creates a new instance, so compare kinds by ToString
 * rather than by reference.
 */
namespace Pribeza.CD.Inbound.SMSFAR202102
{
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
        public static Schedule FTER => new Schedule("FTER");
        public static Schedule IEE => new Schedule("IEE");

        public override string ToString()
        {
            return _name;
        }
    }
}
