namespace BelraBex
{
	/// <summary>
	/// Constants of the report result XML.
	/// </summary>
	internal class MSTRXMLConstants
	{
		/// <summary>
		/// Values of the "vtp" attribute of a data cell ("mv"/"sv"): what kind of value the cell
		/// holds. Constants, variables, attribute values and metric values take their raw value from
		/// "rdv" when numeric; big integers are kept as text past 15 digits.
		/// </summary>
		internal enum MSXMLValueTypes
		{
			VALUEISCONSTANT = 1,
			VALUEISVARIABLE = 2,
			VALUEISATTRIBUTE = 3,
			METRICVALUE = 4,
			VALUEBIGINT = 5
		}
	}
}
