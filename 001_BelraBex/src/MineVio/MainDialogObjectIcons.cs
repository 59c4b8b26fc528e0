namespace MineVio
{
	/// <summary>
	/// Names the icons of the main dialog's special folders and smart tags in the small and large
	/// image lists. The numbers are positions in those lists and follow MozartDialog's
	/// EnumSmallIcons: each DI (displayed) icon is followed by its MOI (hidden) variant, the same
	/// pairs the folder tree uses, for example 18 and 19 for My Reports.
	/// </summary>
	internal class MainDialogObjectIcons
	{
		/// <summary>
		/// Positions of the special folder and smart tag icons in the image lists.
		/// </summary>
		internal enum EnumMainDialogObjectIcons : int
		{
			/// <summary>My Reports folder (ICO_MY_REPORTS).</summary>
			DIMyReportsFolder = 18,
			/// <summary>Hidden My Reports folder (ICO_MY_REPORTS_HIDDEN).</summary>
			MOIMyReportsFolder = 19,
			/// <summary>Shared Reports folder (ICO_SHARED_REPORTS).</summary>
			DISharedReportsFolder = 20,
			/// <summary>Hidden Shared Reports folder (ICO_SHARED_REPORTS_HIDDEN).</summary>
			MOISharedReportsFolder = 21,
			/// <summary>Create Report folder (ICO_CREATE_REPORT).</summary>
			DICreateReportFolder = 22,
			/// <summary>Hidden Create Report folder (ICO_CREATE_REPORT_HIDDEN).</summary>
			MOICreateReportFolder = 23,
			/// <summary>Create Document folder (ICO_CREATE_DOCUMENT).</summary>
			DICreateDocumentFolder = 24,
			/// <summary>Hidden Create Document folder (ICO_CREATE_DOCUMENT_HIDDEN).</summary>
			MOICreateDocumentFolder = 25,
			/// <summary>A smart tag in the Smart Tags view (ICO_SMART_TAG).</summary>
			SmartTag = 78
		}
	}
}
