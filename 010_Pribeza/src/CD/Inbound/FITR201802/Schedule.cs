/*
 * Exposes a fixed set of named schedule values; instances come only from the static properties,
 * and ToString returns the stored name.
 */
namespace Pribeza.CD.Inbound.FITR201802
{
    public class Schedule
    {
        private readonly string _name;
        
        private Schedule(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Each read builds a new instance, so two reads are distinct objects and match only by
        /// their ToString text.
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

        public override string ToString()
        {
            return _name;
        }
    }
}
