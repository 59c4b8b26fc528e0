namespace PackageUtility
{
	/// <summary>
	/// Pages of the PackageWizard in the order they are shown. PackageWizard keeps the current page
	/// as an int and Next and Back move it by one, so the values run from 0 without gaps.
	/// </summary>
	internal enum WizardPages
	{
		/// <summary>
		/// Welcome page (PackageInformationControl).
		/// </summary>
		Infomation = 0,
		/// <summary>
		/// Choice between packaging and extracting (PackageActionControl).
		/// </summary>
		Action = 1,
		/// <summary>
		/// Files to package or packages to extract (PackageSourceControl).
		/// </summary>
		Source = 2,
		/// <summary>
		/// Package file or extraction folder (PackageDestinationControl).
		/// </summary>
		Destination = 3,
		/// <summary>
		/// Review and progress of the run (PackageSummaryControl).
		/// </summary>
		Summary = 4
	}
}
