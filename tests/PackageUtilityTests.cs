/*
 * Tests the moipkg package utility in two ways. Its private static Main is called by reflection in
 * this process, so forms it opens are answered by Dialogs handlers that must be registered before
 * the call. Quiet jobs start moipkg.exe under mono and require exit code 0. Each test writes its
 * source files with Write into its own folder, then checks the result either with Parts, which
 * lists a package's part names in ordinal order, or by reading back the files an extract run
 * wrote.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PackageUtility;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tests
{
	/// <summary>
	/// The package utility moipkg (jobs P1-P5): its Main run in this process where windows open, the program itself
	/// under mono for the quiet jobs; each test starts without a settings file.
	/// </summary>
	public class PackageUtilityTests
	{
		/// <summary>A workbook's stored Flash report as the add-in keeps it (sheet "Mozart Reports"); {0} data folder, {1} control folder.</summary>
		private const string StoredFlashReport = "<mi app=\"e\" ver=\"22\"><rptloc guid=\"7A1C3F00-0000-4000-8000-000000000001\"><ri name=\"Sales\" flashpth=\"{1}\" swfn=\"DashboardViewer.swf\" "
			+ "fvars=\"DocDefnURL={0}/FlashDefn_1.xml&amp;DocDataURL={0}/FlashData_1.xml&amp;AssetMapURL={0}/FlashAssets_1.xml&amp;ResBundleURL={1}/FlashRes_en.xml\"><ci ps=\"PS\"/><lu/></ri>"
			+ "<do pa=\"13\"/><pgs><pg rows=\"1\"><bls><bl posid=\"0\"><excel><epo ews=\"Sheet1\"/></excel></bl></bls></pg></pgs></rptloc></mi>";

		/// <summary>
		/// xUnit makes a new instance for each test, so every test gets a fresh folder; Write,
		/// FlashWorkbook and the paths the tests build all live under it.
		/// </summary>
		private readonly string _folder = TestSettings.NewFolder();

		[Fact]
		public void HelpShowsTheUsageAndQuietHelpShowsNothing()
		{
			// GetHelpMessage is private and static; reading it by reflection gives the exact text
			// the -h run must show.
			string usage = (string)MainType.GetMethod("GetHelpMessage", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			using (var dialogs = new Dialogs())
			{
				RunMain("-h");
				RunMain("/h", "-q");
				// Exactly one message is expected: -h shows the usage and /h with -q shows
				// nothing, so a second entry would mean the quiet switch was ignored.
				Assert.Equal(new[] { usage.Trim() }, dialogs.Messages.Select(m => m.Trim()));
			}
		}

		[Fact]
		public void WizardPackagesTwoFilesListsAMissingOneAndExtractsThePackage()
		{
			string a = Write("a.txt", "alpha"), b = Write("b.bin", "beta"), package = Path.Combine(_folder, "two.zip"), target = Path.Combine(_folder, "out");
			string bad = Write("bad.xlsx", "not a workbook"), badDoc = Write("bad.docx", "not a document");
			string[] errors = null;
			using (var dialogs = new Dialogs())
			{
				// gone.txt is never written, and bad.xlsx and bad.docx hold plain text under
				// office extensions, so the errors dialog gets three entries.
				dialogs.On<PackageWizard>(w => Step(w, false, package, a, b, Path.Combine(_folder, "gone.txt"), bad, badDoc))
					.On<PackageErrorsDialog>(d => { errors = Dialogs.Find<ListView>(d, "_fileListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); Dialogs.Click(d, "_closeButton"); });
				RunMain();
				// The second run takes the package made by the first run as its source, with the
				// extract radio chosen in the wizard.
				dialogs.On<PackageWizard>(w => Step(w, true, target, package));
				RunMain();
			}
			// A workbook Excel and a document Word cannot open are listed too, in the order the kinds are packed.
			Assert.Equal(new[] { bad, badDoc, Path.Combine(_folder, "gone.txt") }, errors);
			Assert.Equal("alpha", File.ReadAllText(Path.Combine(target, "a.txt")));
			Assert.Equal("beta", File.ReadAllText(Path.Combine(target, "b.bin")));
		}

		[Fact]
		public void PackageSwitchWithOnlyASourceOpensTheFormPrefilled()
		{
			string a = Write(Path.Combine("docs", "a.txt"), "alpha"), shown = null;
			using (var dialogs = new Dialogs())
			{
				dialogs.On<PackageForm>(f =>
				{
					shown = string.Join(",", Dialogs.Find<ListBox>(f, "_sourceFilesListBox").Items.Cast<string>()) + " -> " + Dialogs.Find<TextBox>(f, "_destinationTextBox").Text;
					Dialogs.Click(f, "_okButton");
				});
				RunMain("-p", "-src:" + a);
			}
			// The destination is prefilled with the source's own folder, and the package is
			// written to that path with .zip added, as the next assertion shows.
			Assert.Equal(a + " -> " + Path.Combine(_folder, "docs"), shown);
			Assert.Equal(new[] { "a.txt" }, Parts(Path.Combine(_folder, "docs.zip")));
		}

		[Fact]
		public void QuietPackageAddsTheFilesOfAWorkbooksStoredFlashReport()
		{
			string book = FlashWorkbook(), b = Write("b.txt", "beta"), package = Path.Combine(_folder, "out.zip");
			RunProgram("-p", "-q", "-src:" + book + "," + b, "-dest:" + package);
			// Ordinal order puts upper-case names first, so b.txt follows FlashRes_en.xml;
			// logo.gif is packed only because FlashAssets_1.xml names it.
			Assert.Equal(new[] { "DashboardViewer.swf", "FlashAssets_1.xml", "FlashData_1.xml", "FlashDefn_1.xml", "FlashRes_en.xml", "b.txt", "flash.xlsx", "logo.gif" }, Parts(package));
		}

		[Fact]
		public void QuietExtractWritesEveryPartIntoAFolderItCreates()
		{
			string a = Write("a.txt", "alpha"), b = Path.Combine(_folder, "b.bin"), package = Path.Combine(_folder, "out.zip"), target = Path.Combine(_folder, "new", "dir");
			// Each byte is i * 7 truncated to a byte (i = 37 gives 259, stored as 3), giving
			// binary content that must come back byte for byte.
			File.WriteAllBytes(b, Enumerable.Range(0, 10000).Select(i => (byte)(i * 7)).ToArray());
			RunProgram("-p", "-q", "-src:" + a + "," + b, "-dest:" + package);
			RunProgram("-e", "-q", "-src:" + package, "-dest:" + target);
			// GetFiles does not look into subfolders, so this checks that the extract wrote
			// exactly the two files at the top of the target.
			Assert.Equal(new[] { "a.txt", "b.bin" }, Directory.GetFiles(target).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
			Assert.Equal(File.ReadAllBytes(a), File.ReadAllBytes(Path.Combine(target, "a.txt")));
			Assert.Equal(File.ReadAllBytes(b), File.ReadAllBytes(Path.Combine(target, "b.bin")));
		}

		[Fact]
		public void QuietPackageSkipsAMissingSourceAndKeepsTheFirstOfTwoSameNames()
		{
			string first = Write("b.txt", "first"), second = Write(Path.Combine("sub", "b.txt"), "second"), package = Path.Combine(_folder, "out.zip");
			// The missing first source must not fail the run, since RunProgram asserts exit code
			// 0; the two b.txt files share one part name.
			RunProgram("-p", "-q", "-src:" + Path.Combine(_folder, "gone.txt") + "," + first + "," + second, "-dest:" + package);
			Assert.Equal(new[] { "b.txt" }, Parts(package));
			RunProgram("-e", "-q", "-src:" + package, "-dest:" + Path.Combine(_folder, "out"));
			Assert.Equal("first", File.ReadAllText(Path.Combine(_folder, "out", "b.txt")));
			// A missing workbook listed last keeps no file of another kind out of the package.
			RunProgram("-p", "-q", "-src:" + first + "," + Path.Combine(_folder, "gone.xlsx"), "-dest:" + package);
			Assert.Equal(new[] { "b.txt" }, Parts(package));
		}

		[Fact]
		public void ExtractingAPackageWithNoPartsListsIt()
		{
			string empty = Path.Combine(_folder, "empty.zip");
			// Creating the package and disposing it at once leaves a valid package that has no
			// parts.
			using (Package.Open(empty, FileMode.Create)) { }
			string[] errors = null;
			using (var dialogs = new Dialogs())
			{
				dialogs.On<PackageForm>(f => Dialogs.Click(f, "_okButton"))
					.On<PackageErrorsDialog>(d => { errors = Dialogs.Find<ListView>(d, "_fileListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); Dialogs.Click(d, "_closeButton"); });
				RunMain("-e", "-src:" + empty);
			}
			// The errors dialog lists the package path itself, not a part.
			Assert.Equal(new[] { empty }, errors);
		}

		private static Type MainType => Assembly.Load("moipkg").GetType("PackageUtilityApp.PackageUtilityMain");

		/// <summary>
		/// The argument array is wrapped in object[] so Invoke passes it as Main's single string[]
		/// parameter; with no arguments Main gets an empty array.
		/// </summary>
		private static void RunMain(params string[] args) => MainType.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });

		/// <summary>Runs moipkg.exe under mono as its users do, in this test's settings folder.</summary>
		private static void RunProgram(params string[] args)
		{
			string exe = Path.Combine(StandInServer.OutputFolder, "moipkg.exe");
			// Each argument is put in double quotes so paths containing spaces reach moipkg as a
			// single argument.
			using (Process process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false }))
			{
				// The wait is 120000 ms, two minutes.
				Assert.True(process.WaitForExit(120000), "moipkg did not finish");
				Assert.Equal(0, process.ExitCode);
			}
		}

		/// <summary>Steps the wizard as a person would: Next through Action, Source (the files as the Add dialog lists them) and Destination, then Finish.</summary>
		private static void Step(PackageWizard wizard, bool extract, string destination, params string[] sources)
		{
			Dialogs.Click(wizard, "_nextButton");
			if (extract)
				Dialogs.Find<RadioButton>(wizard, "_extractRadioButton").Checked = true;
			Dialogs.Click(wizard, "_nextButton");
			// Items are added to the list directly rather than through the Add dialog, so the Next
			// button has to be enabled by hand on the next line.
			Dialogs.Find<ListBox>(wizard, "_sourceFilesListBox").Items.AddRange(sources);
			wizard.EnableNextButton(true);
			Dialogs.Click(wizard, "_nextButton");
			// The fourth Next leads to the page where Finish carries out the job.
			Dialogs.Type(wizard, "_destinationTextBox", destination);
			Dialogs.Click(wizard, "_nextButton");
			Dialogs.Click(wizard, "_finishButton");
		}

		private string Write(string name, string text)
		{
			string path = Path.Combine(_folder, name);
			// Creates subfolders such as docs or sub, so names with a folder part work.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
			return path;
		}

		/// <summary>A stand-in Excel workbook with one stored Flash report, and the files that report names (one asset image).</summary>
		private string FlashWorkbook()
		{
			string data = Path.Combine(_folder, "data"), control = Path.Combine(_folder, "control");
			Write(Path.Combine("data", "FlashDefn_1.xml"), "<defn/>");
			Write(Path.Combine("data", "FlashData_1.xml"), "<data/>");
			string logo = Write(Path.Combine("images", "logo.gif"), "GIF89a");
			// The asset file names the logo by its full path under images, which is how the
			// package finds it.
			Write(Path.Combine("data", "FlashAssets_1.xml"), "<flex_resource><images><image_path>" + logo + "</image_path></images></flex_resource>");
			Write(Path.Combine("control", "DashboardViewer.swf"), "FWS");
			Write(Path.Combine("control", "FlashRes_en.xml"), "<res/>");
			var excel = new Excel.Application();
			Excel.Workbook workbook = excel.Workbooks.Add();
			var reports = (Excel.Worksheet)workbook.Worksheets.Add();
			reports.Name = "Mozart Reports";
			reports.Range["A1"].Value2 = 1;
			// A1 holds 1 and A2 holds the report XML, with {0} and {1} filled in with the data and
			// control folders.
			reports.Range["A2"].Value2 = string.Format(StoredFlashReport, data, control);
			string book = Path.Combine(_folder, "flash.xlsx");
			workbook.SaveAs(book);
			// Excel quits once the workbook is saved, so that the file is released before moipkg
			// reads it.
			excel.Quit();
			return book;
		}

		private static string[] Parts(string package)
		{
			// The package is opened read-only, and TrimStart turns a part URI such as /a.txt into
			// a.txt.
			using (Package zip = Package.Open(package, FileMode.Open, FileAccess.Read))
				return zip.GetParts().Select(p => p.Uri.ToString().TrimStart('/')).OrderBy(n => n, StringComparer.Ordinal).ToArray();
		}
	}
}
