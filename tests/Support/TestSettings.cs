using System;
using System.IO;
using System.Xml.Linq;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Gives each test a settings folder of its own: the add-in keeps its settings under the user's ApplicationData
	/// folder, which Mono takes from XDG_CONFIG_HOME.
	/// </summary>
	internal static class TestSettings
	{
		/// <summary>Points ApplicationData at a new empty folder and returns it.</summary>
		internal static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "belrabex-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
			return folder;
		}

		/// <summary>The user's settings file of the add-in (Utils.GetConfigFilePath).</summary>
		internal static string FilePath => BelraBex.Utils.GetConfigFilePath();

		/// <summary>Writes the given settings (key, value pairs) into the user's settings file.</summary>
		internal static void Write(params string[] keyValues)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			var appSettings = new XElement("appSettings");
			for (int i = 0; i + 1 < keyValues.Length; i += 2)
				appSettings.Add(new XElement("add", new XAttribute("key", keyValues[i]), new XAttribute("value", keyValues[i + 1])));
			new XDocument(new XElement("configuration", appSettings)).Save(FilePath);
		}

		/// <summary>Reads one setting back from the user's settings file (null when absent).</summary>
		internal static string Read(string key)
		{
			foreach (XElement add in XDocument.Load(FilePath).Descendants("add"))
				if ((string)add.Attribute("key") == key)
					return (string)add.Attribute("value");
			return null;
		}
	}
}
