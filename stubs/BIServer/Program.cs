// Stand-in for the BI server's web services: the program. It listens on 127.0.0.1 only and answers the
// add-in's SOAP calls from its data folder.
//   mono BIServer.exe [port [data folder]]    (defaults: 8081 and the data folder beside the program)
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace BIServer
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			int port = 8081;
			if (args.Length > 0 && (!int.TryParse(args[0], out port) || port <= 0 || port > 65535))
			{
				Console.Error.WriteLine("usage: BIServer.exe [port [data folder]]");
				return 2;
			}
			string dataFolder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
			if (!File.Exists(Path.Combine(dataFolder, "server.xml")))
			{
				Console.Error.WriteLine("No server.xml in the data folder '{0}'", dataFolder);
				return 2;
			}

			ServerData data = ServerData.Load(dataFolder);
			SoapEndpoint endpoint = new SoapEndpoint(new Operations(data));

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("Listening on http://127.0.0.1:{0}/ (any path), data folder {1}", port, Path.GetFullPath(dataFolder));
			Console.WriteLine("Add-in setting WebServicesURL: http://127.0.0.1:{0}{1}", port, new Uri(new MozartAddIn.EVRELORWebServices.MSTRWS().Url).AbsolutePath);

			while (listener.IsListening)
			{
				HttpListenerContext context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(c => endpoint.Handle((HttpListenerContext)c), context);
			}
			return 0;
		}
	}
}
