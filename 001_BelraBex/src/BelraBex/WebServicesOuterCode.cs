 
namespace BelraBex
{
	#region Web Services Constants
	
	/// <summary>
	/// Outer Codes returned by web services
	/// </summary>
	internal struct WebServicesOuterCode
	{
		/// <summary>
		/// Two bases for error codes, one of them for servers whose WSDL predates version 4; the
		/// small codes below act as offsets from a base.
		/// </summary>
		public const int MWS_E_BASE							= -2147201024;
		public const int MWS_E_BASE_PRE_WSDL_4				= -2147220224;

		// Outer code from JSP CallWithErrorTrappingServlet.
        // Strings are defined in web services directory.
		// These starred ones are explicitly handled by MOIapi.  
		public const int MWS_E_INACTIVE_SESSION				= 1; //*
		public const int MWS_E_WU_ROOTFOLDER_ACCESS			= 2;
		public const int MWS_E_WU_SEARCH					= 3;
		public const int MWS_E_SEARCHROOT_NOT_FOUND			= 4;
		public const int MWS_E_JAVA_STRING_TO_INT			= 5;
		public const int MWS_E_WU_GETOBJECT_BY_ID			= 6;
		public const int MWS_E_WU_POPULATE_OBJ				= 7;
		public const int MWS_E_WU_GETOBJECT_OWNER			= 8;
		public const int MWS_E_WU_GETINBOX_MSGS				= 9;
		public const int MWS_E_WU_CONNECT					= 10;
		public const int MWS_E_JAVA_DOM_ERROR				= 11;
		public const int MWS_E_WU_EXECUTION					= 12;
		public const int MWS_E_INVALID_INPUTS				= 13;
		public const int MWS_E_CATCHALL_EXCEPTION			= 14;
		public const int MWS_E_OBJECT_NOT_FOUND				= 15;
		public const int MWS_E_LICENSE_CHECK				= 16;
		
		// 99 and above reserved for Warnings while processing
		public const int MWS_W_LICENSE_OUT_OF_COMPLIANCE	= 99;
	}

	#endregion
}
