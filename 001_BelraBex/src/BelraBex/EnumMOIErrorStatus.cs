/*
 * Execution status codes: zero is success, and each value from one to thirteen names another
 * outcome.
 */
namespace BelraBex
{
	#region EnumMOIErrorStatus
	[System.Runtime.InteropServices.GuidAttribute( "9DDF8DA0-AE8B-3460-B3B0-1F62F03C930C" )]
	public enum EnumMOIErrorStatus
	{
		/// <summary>
		/// Zero, so an unset field of this type reads as MOISuccess.
		/// </summary>
		MOISuccess = 0,
		MOIError = 1,
		MOIWrongTypeOfObject = 2,
		MOIErrorExecutingReport = 3,
		MOIPromptAnswerRequired = 4,
		MOIWrongApplication = 5,
		MOIApplicationNotInitialized = 6,
		MOIDisplayError = 7,
		MOIReportStillExecuting = 8,
		MOIReportWaitingForPromptAnswer = 9,
		MOIProjectSourceNotFound = 10,
		MOIProjectNotFound = 11,
		MOIErrorProcessingXML = 12,
		MOIExecutionCancelled = 13
	}
	#endregion
}
