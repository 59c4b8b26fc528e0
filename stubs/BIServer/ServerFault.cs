// Stand-in for the BI server's web services: the errors it reports. The outer code is a small number
// added to the base the client expects for the WSDL version this server reports (4 and later use the
// newer base); the inner code and string describe the cause in the server's own words.
using System;

namespace BIServer
{
	internal sealed class ServerFault : Exception
	{
		/// <summary>Base of the outer codes for WSDL version 4 and later.</summary>
		internal const int OuterBase = -2147201024;
		/// <summary>Base of the outer codes before WSDL version 4.</summary>
		internal const int OuterBasePreWsdl4 = -2147220224;

		internal const int InactiveSession = 1;
		internal const int Search = 3;
		internal const int GetObjectById = 6;
		internal const int Connect = 10;
		internal const int Execution = 12;
		internal const int InvalidInputs = 13;
		internal const int CatchAll = 14;
		internal const int ObjectNotFound = 15;
		internal const int NoPrivilege = 17;
		internal const int LicenseOutOfCompliance = 99;

		/// <summary>The WSDL version this server reports; it picks the base of the outer codes.</summary>
		internal static double WsdlVersion = 16;

		/// <summary>
		/// A fault with the given relative outer code; the inner string repeats the message unless given.
		/// </summary>
		internal ServerFault(int relativeCode, string message, string innerString = null)
			: base(message)
		{
			RelativeCode = relativeCode;
			InnerString = innerString ?? message;
		}

		internal int RelativeCode { get; }

		internal string InnerString { get; }

		internal int OuterCode
		{
			get { return (WsdlVersion >= 4 ? OuterBase : OuterBasePreWsdl4) + RelativeCode; }
		}

		/// <summary>The server's own code for the cause: the outer code of the same fault.</summary>
		internal int InnerCode
		{
			get { return OuterCode; }
		}
	}

	/// <summary>
	/// The web server's refusal of a call that lacks the Windows login its project source asks for:
	/// HTTP 401 with a Basic challenge for the source.
	/// </summary>
	internal sealed class AccessDenied : Exception
	{
		internal AccessDenied(string sourceName)
			: base("Access denied: the project source '" + sourceName + "' needs the Windows login of one of its users.")
		{
			Realm = sourceName;
		}

		internal string Realm { get; }
	}
}
