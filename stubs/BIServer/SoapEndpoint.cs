// Stand-in for the BI server's web services: the SOAP 1.1 endpoint. Every operation is read and written
// through the client's own proxy (MSTRWS): its SoapDocumentMethod and SoapHeader attributes and its
// parameter and return types give the XmlSerializer mappings, so the XML always matches the client.
// Each operation is answered by the Operations method of the same name and parameters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using MozartAddIn.EVRELORWebServices;

namespace BIServer
{
	/// <summary>
	/// One operation of the client proxy, with the serializers of its request, response and headers.
	/// </summary>
	internal sealed class SoapOperation
	{
		internal string Name;
		internal string Action;
		internal MethodInfo Handler;
		internal XmlSerializer RequestSerializer;
		internal XmlSerializer ResponseSerializer;
		internal bool HasResult;
		internal XmlSerializer HeaderSerializer;
		internal List<string> HeaderNames = new List<string>();
	}

	/// <summary>
	/// Reads SOAP requests, dispatches them on SOAPAction and writes the replies or faults.
	/// </summary>
	internal sealed class SoapEndpoint
	{
		internal const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

		/// <summary>The namespace of the service's messages: the one the client proxy's binding names.</summary>
		internal static string ServiceNamespace;

		private readonly Dictionary<string, SoapOperation> _byAction = new Dictionary<string, SoapOperation>();
		private readonly Operations _operations;
		private readonly object _lock = new object();

		/// <summary>
		/// Builds the serializers of every operation MSTRWS declares and pairs each with its handler.
		/// </summary>
		internal SoapEndpoint(Operations operations)
		{
			_operations = operations;
			WebServiceBindingAttribute binding = (WebServiceBindingAttribute)Attribute.GetCustomAttribute(typeof(MSTRWS), typeof(WebServiceBindingAttribute));
			string bindingNamespace = binding.Namespace;
			ServiceNamespace = bindingNamespace;

			XmlReflectionImporter importer = new XmlReflectionImporter(bindingNamespace);
			importer.IncludeTypes(typeof(MSTRWS));
			List<SoapOperation> operationList = new List<SoapOperation>();
			List<XmlMapping> mappings = new List<XmlMapping>();
			List<Action<XmlSerializer>> assign = new List<Action<XmlSerializer>>();

			foreach (MethodInfo method in typeof(MSTRWS).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				SoapDocumentMethodAttribute sdm = (SoapDocumentMethodAttribute)Attribute.GetCustomAttribute(method, typeof(SoapDocumentMethodAttribute));
				if (sdm == null)
					continue;

				SoapOperation op = new SoapOperation();
				op.Name = method.Name;
				op.Action = sdm.Action ?? (bindingNamespace.TrimEnd('/') + "/" + method.Name);
				string requestName = string.IsNullOrEmpty(sdm.RequestElementName) ? method.Name : sdm.RequestElementName;
				string responseName = string.IsNullOrEmpty(sdm.ResponseElementName) ? method.Name + "Response" : sdm.ResponseElementName;
				string requestNamespace = string.IsNullOrEmpty(sdm.RequestNamespace) ? bindingNamespace : sdm.RequestNamespace;
				string responseNamespace = string.IsNullOrEmpty(sdm.ResponseNamespace) ? bindingNamespace : sdm.ResponseNamespace;
				bool wrapped = sdm.ParameterStyle != SoapParameterStyle.Bare;
				if (sdm.Use == System.Web.Services.Description.SoapBindingUse.Encoded)
					throw new NotSupportedException("Encoded operation " + method.Name);

				importer.IncludeTypes(method);

				ParameterInfo[] parameters = method.GetParameters();
				XmlReflectionMember[] inMembers = new XmlReflectionMember[parameters.Length];
				for (int i = 0; i < parameters.Length; i++)
				{
					XmlReflectionMember member = new XmlReflectionMember();
					member.MemberName = parameters[i].Name;
					member.MemberType = parameters[i].ParameterType;
					member.XmlAttributes = new XmlAttributes(parameters[i]);
					inMembers[i] = member;
				}

				op.HasResult = method.ReturnType != typeof(void);
				XmlReflectionMember[] outMembers = new XmlReflectionMember[op.HasResult ? 1 : 0];
				if (op.HasResult)
				{
					XmlReflectionMember member = new XmlReflectionMember();
					member.IsReturnValue = true;
					member.MemberName = method.Name + "Result";
					member.MemberType = method.ReturnType;
					member.XmlAttributes = new XmlAttributes(method.ReturnTypeCustomAttributes);
					outMembers[0] = member;
				}

				mappings.Add(importer.ImportMembersMapping(requestName, requestNamespace, inMembers, wrapped));
				assign.Add(s => op.RequestSerializer = s);
				mappings.Add(importer.ImportMembersMapping(responseName, responseNamespace, outMembers, wrapped));
				assign.Add(s => op.ResponseSerializer = s);

				// The headers as the client writes them: one element per header member, named after
				// the header type (or its XmlRoot), in the request's namespace unless the root names one.
				List<XmlReflectionMember> headerMembers = new List<XmlReflectionMember>();
				foreach (SoapHeaderAttribute header in method.GetCustomAttributes(typeof(SoapHeaderAttribute), true))
				{
					MemberInfo[] members = typeof(MSTRWS).GetMember(header.MemberName);
					if (members.Length == 0)
						continue;
					Type headerType = members[0] is PropertyInfo ? ((PropertyInfo)members[0]).PropertyType : ((FieldInfo)members[0]).FieldType;
					XmlReflectionMember member = new XmlReflectionMember();
					member.MemberName = headerType.Name;
					member.MemberType = headerType;
					XmlAttributes typeAttributes = new XmlAttributes(headerType);
					if (typeAttributes.XmlRoot != null)
					{
						member.XmlAttributes = new XmlAttributes();
						member.XmlAttributes.XmlElements.Add(new XmlElementAttribute { ElementName = typeAttributes.XmlRoot.ElementName, Namespace = typeAttributes.XmlRoot.Namespace });
					}
					headerMembers.Add(member);
					op.HeaderNames.Add(headerType.Name);
				}
				if (headerMembers.Count > 0)
				{
					mappings.Add(importer.ImportMembersMapping(string.Empty, requestNamespace, headerMembers.ToArray(), false));
					assign.Add(s => op.HeaderSerializer = s);
				}

				op.Handler = typeof(Operations).GetMethod(method.Name, BindingFlags.Public | BindingFlags.Instance, null,
					Array.ConvertAll(parameters, p => p.ParameterType), null);
				operationList.Add(op);
				_byAction[op.Action] = op;
			}

			// One serializer per mapping: operations with the same parameter types would share a key
			// in one batch.
			for (int i = 0; i < mappings.Count; i++)
				assign[i](XmlSerializer.FromMappings(new[] { mappings[i] })[0]);
			List<string> unanswered = operationList.FindAll(o => o.Handler == null).ConvertAll(o => o.Name);
			Console.Error.WriteLine("{0} operations, {1} answered here{2}", operationList.Count, operationList.Count - unanswered.Count,
				unanswered.Count > 0 ? " (not answered: " + string.Join(", ", unanswered) + ")" : string.Empty);
		}

		/// <summary>
		/// Answers one HTTP request: a SOAP call, or a short text for anything else.
		/// </summary>
		internal void Handle(HttpListenerContext context)
		{
			HttpListenerResponse response = context.Response;
			try
			{
				if (context.Request.HttpMethod != "POST")
				{
					WriteText(response, 200, "text/plain", "Stand-in for the BI server's web services: POST SOAP 1.1 requests here.\n");
					return;
				}

				string action = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim().Trim('"');
				SoapOperation op;
				if (!_byAction.TryGetValue(action, out op))
				{
					WriteFault(response, "Client", new ServerFault(ServerFault.InvalidInputs, "Unknown SOAPAction '" + action + "'"));
					return;
				}

				object[] arguments;
				Dictionary<string, object> headers = new Dictionary<string, object>();
				using (XmlReader reader = XmlReader.Create(context.Request.InputStream, new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true }))
				{
					reader.MoveToContent();
					reader.ReadStartElement("Envelope", SoapNamespace);
					reader.MoveToContent();
					if (reader.LocalName == "Header" && reader.NamespaceURI == SoapNamespace)
					{
						if (reader.IsEmptyElement)
						{
							reader.Read();
						}
						else
						{
							reader.ReadStartElement();
							reader.MoveToContent();
							if (op.HeaderSerializer != null && reader.NodeType == XmlNodeType.Element)
							{
								object[] values = (object[])op.HeaderSerializer.Deserialize(reader);
								for (int i = 0; i < values.Length && i < op.HeaderNames.Count; i++)
								{
									if (values[i] != null)
										headers[op.HeaderNames[i]] = values[i];
								}
								reader.MoveToContent();
							}
							while (reader.NodeType == XmlNodeType.Element)
							{
								reader.Skip();
								reader.MoveToContent();
							}
							reader.ReadEndElement();
						}
						reader.MoveToContent();
					}
					reader.ReadStartElement("Body", SoapNamespace);
					reader.MoveToContent();
					arguments = (object[])op.RequestSerializer.Deserialize(reader);
				}

				// An operation that the client's proxy declares but Operations lacks gets a fault
				// here, although the server implements every operation of its binding.
				if (op.Handler == null)
				{
					Log(op.Name, "not answered by the stand-in");
					WriteFault(response, "Server", new ServerFault(ServerFault.CatchAll, "The operation " + op.Name + " is not available on this server."));
					return;
				}

				object result;
				try
				{
					lock (_lock)
					{
						_operations.Headers = headers;
						_operations.HttpCredentials = BasicCredentials(context.Request);
						result = op.Handler.Invoke(_operations, arguments);
					}
				}
				catch (TargetInvocationException e) when (e.InnerException is AccessDenied)
				{
					Log(op.Name, "401 " + e.InnerException.Message);
					response.AddHeader("WWW-Authenticate", "Basic realm=\"" + ((AccessDenied)e.InnerException).Realm + "\"");
					WriteText(response, 401, "text/plain", e.InnerException.Message + "\n");
					return;
				}
				catch (TargetInvocationException e)
				{
					ServerFault fault = e.InnerException as ServerFault;
					if (fault == null)
					{
						Console.Error.WriteLine(e.InnerException);
						fault = new ServerFault(ServerFault.CatchAll, e.InnerException.Message);
					}
					Log(op.Name, "fault " + fault.OuterCode + ": " + fault.Message);
					WriteFault(response, "Server", fault);
					return;
				}

				Log(op.Name, "ok");
				WriteEnvelope(response, 200, writer => op.ResponseSerializer.Serialize(writer, op.HasResult ? new object[] { result } : new object[0]));
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				try
				{
					WriteFault(response, "Client", new ServerFault(ServerFault.InvalidInputs, "The request could not be read: " + e.Message));
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// The login and password of an HTTP Basic Authorization header, without the "domain\" a
		/// Windows login puts before the login; null without such a header.
		/// </summary>
		private static NetworkCredential BasicCredentials(HttpListenerRequest request)
		{
			string header = request.Headers["Authorization"];
			if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
				return null;
			string text;
			try
			{
				text = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
			}
			catch (FormatException)
			{
				return null;
			}
			int colon = text.IndexOf(':');
			if (colon < 0)
				return null;
			string login = text.Substring(0, colon);
			return new NetworkCredential(login.Substring(login.LastIndexOf('\\') + 1), text.Substring(colon + 1));
		}

		private static void Log(string operation, string outcome)
		{
			Console.WriteLine("{0:HH:mm:ss} {1}: {2}", DateTime.Now, operation, outcome);
		}

		/// <summary>
		/// A SOAP 1.1 fault whose detail carries the outer and inner codes and strings the client reads
		/// (mws:MWSErrorCode, mws:MWSErrorString, mws:InternalErrorCode, mws:InternalErrorString).
		/// </summary>
		private static void WriteFault(HttpListenerResponse response, string faultCode, ServerFault fault)
		{
			WriteEnvelope(response, 500, writer =>
			{
				writer.WriteStartElement("soap", "Fault", SoapNamespace);
				writer.WriteElementString("faultcode", "soap:" + faultCode);
				writer.WriteElementString("faultstring", fault.Message);
				writer.WriteStartElement("detail");
				writer.WriteAttributeString("xmlns", "mws", null, ServiceNamespace);
				WriteDetail(writer, "MWSErrorCode", "Code", fault.OuterCode.ToString());
				WriteDetail(writer, "MWSErrorString", "String", fault.Message);
				WriteDetail(writer, "InternalErrorCode", "Code", fault.InnerCode.ToString());
				WriteDetail(writer, "InternalErrorString", "String", fault.InnerString);
				writer.WriteEndElement();
				writer.WriteEndElement();
			});
		}

		private static void WriteDetail(XmlWriter writer, string element, string attribute, string value)
		{
			writer.WriteStartElement("mws", element, ServiceNamespace);
			writer.WriteAttributeString("mws", attribute, ServiceNamespace, value);
			writer.WriteEndElement();
		}

		private static void WriteEnvelope(HttpListenerResponse response, int status, Action<XmlWriter> writeBody)
		{
			MemoryStream buffer = new MemoryStream();
			using (XmlWriter writer = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
			{
				writer.WriteStartDocument();
				writer.WriteStartElement("soap", "Envelope", SoapNamespace);
				writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
				writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
				writer.WriteStartElement("soap", "Body", SoapNamespace);
				writeBody(writer);
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndDocument();
			}
			Send(response, status, "text/xml; charset=utf-8", buffer.ToArray());
		}

		private static void WriteText(HttpListenerResponse response, int status, string contentType, string text)
		{
			Send(response, status, contentType + "; charset=utf-8", new UTF8Encoding(false).GetBytes(text));
		}

		private static void Send(HttpListenerResponse response, int status, string contentType, byte[] body)
		{
			response.StatusCode = status;
			response.ContentType = contentType;
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
			response.OutputStream.Close();
		}
	}
}
