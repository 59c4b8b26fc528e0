/*
 * Packages or extracts files, from the command line or through dialogs. It first tries to read a
 * locale from a BelraBex offline session, falling back to "en". It then scans the arguments for
 * flags, sets the UI culture, and takes one of four paths: a help box, the wizard, the interactive
 * form, or an unattended EVRELORPackage run. Errors appear in a message box unless -q was given.
 */
using System;
using BelraBex;

namespace PackageUtilityApp
{
	class PackageUtilityMain
	{
		internal static string GetHelpMessage()
		{
			return PackageUtility.MOZ_PKG_HELP + System.Environment.NewLine + System.Environment.NewLine +
				   PackageUtility.MOZ_PKG_PARAMETER_HELP + System.Environment.NewLine +
				   PackageUtility.MOZ_EXTRACT_PARAMETER_HELP + System.Environment.NewLine +
				   PackageUtility.MOZ_SILENT_PARAMETER_HELP + System.Environment.NewLine +
				   PackageUtility.MOZ_SOURCE_PARAMETER_HELP + System.Environment.NewLine +
				   PackageUtility.MOZ_DESTINATION_PARAMETER_HELP + System.Environment.NewLine +
				   PackageUtility.MOZ_HELP_PARAMETER_HELP + System.Environment.NewLine;
		}

		[STAThread]
		static void Main(string[] args)
		{
			global::PackageUtility.EVRELORPackage package = null;
			string[] sourcePath = null;
			string destinationPath = System.String.Empty;
			bool package_ = false;
			bool extract = false;
			bool silentMode = false;
			bool helpMode = false;
			BelraBex.EnumMOIErrorStatus sessionInitError;

			try
			{
				string locale = "en";

				try
				{
					// Get the user locale
					BelraBex.MOIOffice moi = new BelraBex.MOIOffice();
					// Any exception from the session is swallowed by the empty catch below, so
					// locale stays "en".
					moi.OfflineInitialize(null, out sessionInitError);
					if (sessionInitError == EnumMOIErrorStatus.MOISuccess)
					{
						ConfigOptions configOptions = null;
						moi.GetConfigOptions(out configOptions);
						if (null != configOptions)
							locale = configOptions.Locale;
					}
				}
				catch
				{}
				// An empty configured locale is replaced by the default rather than passed to
				// CultureInfo.
				if (0 == locale.Length)
					locale = "en";
				
				if (args.Length > 0)
				{
					// Unrecognized arguments are ignored, and a repeated -src: or -dest: overrides
					// the earlier value.
					for (int i = 0; i < args.Length; i++)
					{
						if (args[i].ToLower().StartsWith("-h") || args[i].StartsWith("/h") ||
						    args[i].StartsWith("-?") || args[i].StartsWith("/?"))
						{
							helpMode = true;
						}
						else if (args[i].ToLower().StartsWith("-p") || args[i].StartsWith("/p"))
						{
							package_ = true;
						}
						else if (args[i].ToLower().StartsWith("-e") || args[i].StartsWith("/e"))
						{
							extract = true;
						}
						else if (args[i].ToLower().StartsWith("-q") || args[i].StartsWith("/q"))
						{
							silentMode = true;
						}
						else if (args[i].ToLower().StartsWith("-src:") || args[i].StartsWith("/src:"))
						{
							// Both prefixes are five characters long, so "-src:a.txt,b.txt" yields
							// {"a.txt", "b.txt"}.
							sourcePath = args[i].Substring(5).Split(',');
						}
						else if (args[i].ToLower().StartsWith("-dest:") || args[i].StartsWith("/dest:"))
						{
							destinationPath = args[i].Substring(6);
						}
					}
				}

				try
				{
					// An unknown locale name throws here, which leaves the current UI culture
					// unchanged.
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(locale);
				}
				catch
				{}
				
				if (helpMode)
				{
					// In silent mode, a help request produces no output at all.
					if (!silentMode)
					{
						System.Windows.Forms.MessageBox.Show(PackageUtilityMain.GetHelpMessage(),
															 PackageUtility.MOZ_APP_USAGE,
															 System.Windows.Forms.MessageBoxButtons.OK,
															 System.Windows.Forms.MessageBoxIcon.Information);
					}							   
				}
				else
				{
					// Determine if the wizard should be launched instead
					if (!package_ && !extract && !silentMode)
					{
						global::PackageUtility.PackageWizard wizard = new global::PackageUtility.PackageWizard();
						wizard.Initialize();
						wizard.ShowDialog();
					}
					else
					{
						// A missing source or destination sends even a silent run to the form. For
						// example, "C:\data\a.txt" with no -dest: gives the destination "C:\data".
						if (sourcePath == null || destinationPath == string.Empty)
						{
							// let the parameters take precendence for the destination path
							if (destinationPath.Length == 0)
							{
								if (sourcePath != null && sourcePath.Length > 0)
									destinationPath = System.IO.Path.GetDirectoryName(sourcePath[0]);
							}
							global::PackageUtility.PackageForm form = new global::PackageUtility.PackageForm();

							form.Initialize(package_, sourcePath, destinationPath);
							form.ShowDialog();
						}
						else
						{
							// Unattended mode
							package = new global::PackageUtility.EVRELORPackage();
							// When -p is absent, as with -e or only -q, the package is extracted.
							// Compression runs only if Initialize returns true.
							if (package_)
							{
								if (package.Initialize(sourcePath, silentMode, null))
									package.Compress(destinationPath);
							}
							else
							{
								package.ExtractFromPackage(sourcePath, destinationPath, silentMode, null);
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				if (!silentMode)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message,
														 PackageUtility.MOZ_APP_NAME,
														 System.Windows.Forms.MessageBoxButtons.OK,
														 System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			finally
			{
				// A package exists only on the unattended path, so only that path needs this
				// cleanup.
				if (package != null)
					package.Uninitialize();
			}
		}
	}
}
