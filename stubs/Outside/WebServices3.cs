// Stand-in for Microsoft Web Services Enhancements 3.0 (Microsoft.Web.Services3): the SOAP work is done by
// the framework's SoapHttpClientProtocol; only the members the add-in calls are added.
using System;

namespace Microsoft.Web.Services3
{
	public class WebServicesClientProtocol : System.Web.Services.Protocols.SoapHttpClientProtocol
	{
		public bool RequireMtom { get; set; }

		public Addressing.EndpointReference Destination { get; set; }
	}
}

namespace Microsoft.Web.Services3.Addressing
{
	public class EndpointReference
	{
		public EndpointReference(Uri address, Uri via)
		{
			Address = address;
			Via = via;
		}

		public Uri Address { get; }

		public Uri Via { get; }
	}
}

namespace Microsoft.Web.Services3.Security
{
	public class SecurityFault : System.Web.Services.Protocols.SoapHeaderException
	{
		public SecurityFault(string message, System.Xml.XmlQualifiedName code, Exception innerException)
			: base(message, code, innerException)
		{
		}
	}
}
