namespace Pribeza.CD.Inbound.PTR202002
{
    /// <summary>
    /// The schedules that the cross-form locator knows; ToString() gives the schedule code, which
    /// matches BusinessDocument.DocumentName.
    /// </summary>
    public class Schedule
    {
        private readonly string _name;

        private Schedule(string name)
        {
            _name = name;
        }

        public static Schedule PSS
        {
            get { return new Schedule("PSS"); }
        }

        public static Schedule RS
        {
            get { return new Schedule("RS"); }
        }

        public static Schedule IEE
        {
            get { return new Schedule("IEE"); }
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
