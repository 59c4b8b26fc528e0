 
namespace BelraBex
{
	#region Web Service Objects
	// Structure used to obtain error information returned by a web service
	internal struct MWSErrorInfo
	{
		/// <summary>
		/// Outer codes match WebServicesOuterCode; inner code and text carry more detail about the
		/// same failure.
		/// </summary>
		public int OuterCode;
		public string OuterError;
		public int InnerCode;
		public string InnerError;
		public string StackTrace;
		public string SOAPMessage;
	}
	#endregion
}
