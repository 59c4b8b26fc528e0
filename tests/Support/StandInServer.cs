using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Tests
{
	/// <summary>
	/// Runs the stand-in BI server (stubs/BIServer) on a free port of 127.0.0.1, over a copy of its data folder, for
	/// the length of one test.
	/// </summary>
	internal sealed class StandInServer : IDisposable
	{
		private static int _port;

		private readonly Process _process;

		private StandInServer(Process process, int port, string dataFolder)
		{
			_process = process;
			Port = port;
			DataFolder = dataFolder;
		}

		internal int Port { get; }

		/// <summary>The server's own copy of its data: a test may change it before the server reads it.</summary>
		internal string DataFolder { get; }

		/// <summary>The add-in's WebServicesURL for this server: its address with the path of the client's default URL.</summary>
		internal string WebServicesURL => "http://127.0.0.1:" + Port + DefaultPath;

		private static string DefaultPath
		{
			get
			{
				BelraBex.Kernel.ConfigOptions.WebServicesURL = string.Empty;
				return new Uri(new MozartAddIn.EVRELORWebServices.MSTRWS().Url).AbsolutePath;
			}
		}

		/// <summary>The tests' output folder, where the add-in and moipkg.exe are built beside them.</summary>
		internal static string OutputFolder => Path.GetDirectoryName(typeof(StandInServer).Assembly.Location);

		internal static string RepositoryRoot => Path.GetFullPath(Path.Combine(OutputFolder, "..", "..", "..", ".."));

		internal static StandInServer Start(Action<string> changeData = null)
		{
			string data = Path.Combine(Path.GetTempPath(), "belrabex-tests", "server-" + Guid.NewGuid().ToString("N"));
			Copy(Path.Combine(RepositoryRoot, "stubs", "BIServer", "data"), data);
			changeData?.Invoke(data);
			// One port for the whole run: the add-in's kernel, like the Office process, keeps its web-services client
			// (and its URL) from the first load on.
			if (_port == 0)
			{
				var listener = new TcpListener(IPAddress.Loopback, 0);
				listener.Start();
				_port = ((IPEndPoint)listener.LocalEndpoint).Port;
				listener.Stop();
			}
			int port = _port;
			string exe = Path.Combine(RepositoryRoot, "stubs", "BIServer", "bin", "Debug", "net48", "BIServer.exe");
			var process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + data + "\"")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			});
			string line = process.StandardOutput.ReadLine();
			if (line == null || !line.StartsWith("Listening"))
				throw new InvalidOperationException("The stand-in server did not start: " + line + process.StandardError.ReadToEnd());
			// Mono refuses BeginOutputReadLine after a synchronous read: the rest is drained on a thread.
			new System.Threading.Thread(() => process.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
			process.BeginErrorReadLine();
			return new StandInServer(process, port, data);
		}

		private static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from))
				File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
			foreach (string folder in Directory.GetDirectories(from))
				Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
		}

		public void Dispose()
		{
			try
			{
				if (!_process.HasExited)
					_process.Kill();
				_process.WaitForExit(5000);
			}
			catch (InvalidOperationException)
			{
			}
		}
	}
}
