using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Runtime.InteropServices;

namespace MozartKernel
{
	[global::System.Runtime.InteropServices.ComVisible(false)]
	[RunInstaller(true)]
	public class MozartInstaller : System.Configuration.Install.Installer
	{
		private System.ComponentModel.Container components = null;

		// Constructor
		public MozartInstaller()
		{
			InitializeComponent();
			// Existing options are loaded first, so SaveToFile writes them back with only the URL
			// changed.
			BelraBex.Kernel.ConfigOptions.LoadFromFile();
		}

		#region Install: Writes the web services URL to the configuration options
		/// <summary>
		/// Install - Stores the user-selected web services URL in the configuration options.
		/// </summary>
		public override void Install(IDictionary stateSaver)
		{
			bool hasParameter = true;
			// The install framework passes parameters of its own (the assembly path, the log file
			// and the like); the first other value is taken.
			string[] installerParameters = { "assemblypath", "logfile", "logtoconsole", "showcallstack", "installtype", "action" };
			IEnumerator myEnumerator = Context.Parameters.GetEnumerator();

			// Look for the Custom Setup UI textbox value
			do
				hasParameter = myEnumerator.MoveNext();
			while (hasParameter && System.Array.IndexOf(installerParameters, (string)((DictionaryEntry)myEnumerator.Current).Key) >= 0);
			// With no parameter besides the framework's, the configuration file is not written.
			if (hasParameter)
			{
				BelraBex.Kernel.ConfigOptions.WebServicesURL = ((string)((DictionaryEntry)myEnumerator.Current).Value);
				BelraBex.Kernel.ConfigOptions.SaveToFile();
			}
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
