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
			// The first value enumerated is taken without checking its key. With several
			// parameters, this code does not fix which one is used.
			IEnumerator myEnumerator = Context.Parameters.Values.GetEnumerator();

			// Look for the Custom Setup UI textbox value
			hasParameter = myEnumerator.MoveNext();
			// With no parameters, the configuration file is not written.
			if (hasParameter)
			{
				BelraBex.Kernel.ConfigOptions.WebServicesURL = ((string)myEnumerator.Current);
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
