/*
 * Persistence manager with the app code "a" whose overrides load and store nothing; Persist and
 * Delete still report success.
 */
using BelraBex;

namespace OfficeAdapters
{
	internal class PersistAccess :  PersistenceManager
	{

		internal PersistAccess()
		{
			_officeAppXMLCode = "a";
		}


		internal override ReportingElements LoadReportingElements()
		{
			return null;
		}

		internal override bool Persist(ReportLocation reportLocation)
		{
			return true;
		}

		internal override void LoadVersionPre6(ref ReportLocations locations)
		{

		}

		internal override bool Delete(ReportingElement element)
		{
			return true;
		}

	}
}
