namespace Pribeza.CD.Inbound.CTR202102
{
	using System;

	/// <summary>
	/// Enum style class for Schedule types
	/// </summary>
	public class Schedule
	{
		/// <summary>
		/// The schedule's short type code; ToString returns it unchanged.
		/// </summary>
		private readonly string _name;

		/// <summary>
		/// Private so the static properties below are the only way to get a Schedule.
		/// </summary>
		private Schedule(string name)
		{
			_name = name;
		}

		/// <summary>
		/// Gets the SchCGLS schedule props.
		/// </summary>
		/// <value>The SchCGLS props.</value>
		public static Schedule CGLS
		{
			// Every read builds a new instance and Equals is not overridden, so two reads of the
			// same property are not equal; compare ToString results instead.
			get
			{
				return new Schedule("CGLS");
			}
		}

		/// <summary>
		/// Gets the SchCGNFT schedule props.
		/// </summary>
		/// <value>The SchCGNFT props.</value>
		public static Schedule CGNFT
		{
			get
			{
				return new Schedule("CGNFT");
			}
		}

		/// <summary>
		/// Gets the SchCGTS schedule props.
		/// </summary>
		/// <value>The SchCGTS props.</value>
		public static Schedule CGTS
		{
			get
			{
				return new Schedule("CGTS");
			}
		}

		/// <summary>
		/// Gets the SchDIS schedule props.
		/// </summary>
		/// <value>The SchDIS props.</value>
		public static Schedule DIS
		{
			get
			{
				return new Schedule("DIS");
			}
		}

		/// <summary>
		/// Gets the SchIDS schedule props.
		/// </summary>
		/// <value>The SchIDS props.</value>
		public static Schedule IDS
		{
			get
			{
				return new Schedule("IDS");
			}
		}

		/// <summary>
		/// Gets the SchIEE schedule props.
		/// </summary>
		/// <value>The SchIEE props.</value>
		public static Schedule IEE
		{
			get
			{
				return new Schedule("IEE");
			}
		}

		/// <summary>
		/// Gets the SchLS schedule props.
		/// </summary>
		/// <value>The SchLS props.</value>
		public static Schedule LS
		{
			get
			{
				return new Schedule("LS");
			}
		}

		/// <summary>
		/// Gets the SchPSS schedule props.
		/// </summary>
		/// <value>The SchPSS props.</value>
		public static Schedule PSS
		{
			get
			{
				return new Schedule("PSS");
			}
		}

		/// <summary>
		/// Gets the SchRDTIS schedule props.
		/// </summary>
		/// <value>The SchRDTIS props.</value>
		public static Schedule RDTIS
		{
			get
			{
				return new Schedule("RDTIS");
			}
		}

		/// <summary>
		/// Gets the SchRPTTAXPOS schedule props.
		/// </summary>
		/// <value>The SchRPTTAXPOS props.</value>
		public static Schedule RPTTAXPOS
		{
			get
			{
				return new Schedule("RPTTAXPOS");
			}
		}

		/// <summary>
		/// A string associated with the schedule
		/// </summary>
		/// <returns>String, string for the schedule</returns>
		public override string ToString() => _name;
	}
}
