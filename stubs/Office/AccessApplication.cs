// Part of the stand-in for Microsoft Access (not the real thing): the application's version, command bars and Quit,
// all the add-in calls on it, and the AcQuitOption value it passes, with its real number.
namespace Microsoft.Office.Interop.Access
{
	public enum AcQuitOption { acQuitPrompt = 0 }

	/// <summary>The Access application: Quit.</summary>
	public class _Application
	{
		internal _Application() { }

		public string Version => "16.0";

		public Microsoft.Office.Core.CommandBars CommandBars { get; } = new Microsoft.Office.Core.CommandBars();

		/// <summary>True once Quit has run; the stand-in holds no database, so there is nothing to save.</summary>
		internal bool HasQuit;

		public void Quit(AcQuitOption Option)
		{
			HasQuit = true;
		}
	}

	/// <summary>The Access application a program creates.</summary>
	public class Application : _Application
	{
		public Application() { }
	}
}
