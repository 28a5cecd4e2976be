/*
 * Names five TRTAMI schedule kinds by their text. Each property read builds a new object and
 * Equals is not overridden, so two reads of one kind compare unequal; compare their ToString
 * values instead.
 */
namespace Pribeza.CD.Inbound.TRTAMI202002
{
    public class Schedule
    {
        private readonly string _name;

        private Schedule(string name)
        {
            _name = name;
        }

        public static Schedule CGTS { get { return new Schedule("CGTS"); } }

        public static Schedule PSS { get { return new Schedule("PSS"); } }

        public static Schedule RS { get { return new Schedule("RS"); } }

        public static Schedule IDS { get { return new Schedule("IDS"); } }

        public static Schedule TRTAMIS { get { return new Schedule("TRTAMIS"); } }

        public override string ToString()
        {
            return _name;
        }
    }
}
