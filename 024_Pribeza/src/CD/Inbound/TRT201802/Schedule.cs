/*
 * Offers a closed set of named schedule values: each static property builds a new Schedule around
 * its name, and ToString gives that name back.
 */
namespace Pribeza.CD.Inbound.TRT201802
{
    public class Schedule
    {
        private readonly string _name;

        /// <summary>
        /// Private, so the only instances are the ones the static properties create.
        /// </summary>
        private Schedule(string name)
        {
            _name = name;
        }


        public static Schedule CGTS
        {
            // Each read creates a new instance, and with no Equals override two reads of CGTS are
            // different references that compare unequal.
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

        /// <summary>
        /// Returns the stored name unchanged, so Schedule.LS.ToString() gives "LS".
        /// </summary>
        public override string ToString()
        {
            return this._name;
        }
    }
}
