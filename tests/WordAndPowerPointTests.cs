/*
 * Drives the add-in inside Word and PowerPoint as a user would. Each test starts a StandInServer,
 * a Dialogs object that answers and records dialogs, and an AddInHost loaded with a fresh settings
 * file that points at that server. Connect, Run and Place work the main dialog. Shapes, Select,
 * Save and Open work on the host's document, and Placed reads the add-in's count of placed reports
 * from the static Kernel state. Tests that reopen a saved file dispose the first host and call
 * KernelState.Reset before loading a second one, so the second add-in learns of the reports only
 * from the file. The assembly attribute in TestSettings runs the tests one at a time, because they
 * share the process environment and the static Kernel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelraBex;
using Microsoft.Office.Core;
using MineVio;
using Xunit;
using Word = Microsoft.Office.Interop.Word;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Names = BelraBex.ConfigOptions.ConfigOptionNames;

namespace Tests
{
	/// <summary>
	/// The jobs in Word and PowerPoint, as a user runs them against the stand-in server: run a report into the
	/// document (J4w, J4p: the grid staged in a hidden Excel workbook and pasted as a shape whose AlternativeText keeps
	/// the placed report), refresh all (J8), refresh the selected report (J9), the Reports dialog with go to (J16,
	/// J22), clear data and delete (J17); and the branches they rest on. Each runs in both hosts.
	/// </summary>
	public class WordAndPowerPointTests
	{
		/// <summary>The Revenue of Central in 2021, as the server first has it and after it changed.</summary>
		private const string Revenue = "258913.34", ChangedRevenue = "111.11";

		private static AddInHost Load(string app, StandInServer server, params string[] settings)
		{
			// This must run before Write: it sets XDG_CONFIG_HOME, so FilePath resolves inside the
			// new empty folder and nothing is carried over from an earlier test.
			TestSettings.NewFolder();
			TestSettings.Write(new[] { Names.WEB_SERVICES_URL, server.WebServicesURL, Names.REFUSE_UPGRADE, "99.0.0.0" }.Concat(settings).ToArray());
			// Any app name other than "word" starts PowerPoint.
			return app == "word" ? AddInHost.StartWord() : AddInHost.StartPowerPoint();
		}

		/// <summary>Clicks the add-in's main button and connects as jsmith to "Sales Analysis"; returns the main dialog.</summary>
		private static MozartDialog Connect(AddInHost host, Dialogs dialogs)
		{
			// The answer is registered before the click that brings up the connection.
			dialogs.AnswerConnect("jsmith", "Sales2024");
			host.Click("moiOfficeButton");
			// The main dialog is taken from the static Kernel state, not from the click.
			return Kernel.ApplicationAssistant.MozartDialog;
		}

		/// <summary>Selects "Regional Sales" in the main dialog and clicks one of the Run button's items.</summary>
		private static void Run(MozartDialog main, string runItem = "_runButtonGrid")
		{
			// Selected is set on every item, so only "Regional Sales" ends up selected; if no item
			// has that text, none is.
			foreach (ListViewItem item in Dialogs.Find<ListView>(main, "_detailsFolder").Items)
				item.Selected = item.Text == "Regional Sales";
			Dialogs.Find<ToolStripMenuItem>(main, runItem).PerformClick();
		}

		/// <summary>Connects, runs "Regional Sales" as a grid the given number of times and hides the main dialog.</summary>
		private static void Place(AddInHost host, Dialogs dialogs, int times = 1)
		{
			MozartDialog main = Connect(host, dialogs);
			for (int i = 0; i < times; i++)
				Run(main);
			main.Hide();
		}

		/// <summary>The shapes of the Word document, or of all slides of the presentation in slide order.</summary>
		private static List<dynamic> Shapes(AddInHost host)
		{
			var shapes = new List<dynamic>();
			// Word's floating shapes come straight from the document. PowerPoint's are gathered
			// slide by slide with 1-based Item indexes, so index 0 of the list is the first shape
			// of the first slide.
			if (host.Application is Word.Application word)
				shapes.AddRange(word.ActiveDocument.Shapes.Cast<object>());
			else
			{
				PowerPoint.Slides slides = ((PowerPoint.Application)host.Application).ActivePresentation.Slides;
				for (int i = 1; i <= slides.Count; i++)
					for (int j = 1; j <= slides.Item(i).Shapes.Count; j++)
						shapes.Add(slides.Item(i).Shapes.Item(j));
			}
			return shapes;
		}

		/// <summary>Selects a shape as the user's click does before the context menu opens.</summary>
		private static void Select(dynamic shape)
		{
			if (shape is Word.Shape wordShape)
			{
				// Word's Shape.Select takes its Replace argument as an object by ref; true
				// replaces the current selection instead of adding to it.
				object replace = true;
				wordShape.Select(ref replace);
			}
			else
				((PowerPoint.Shape)shape).Select();
		}

		/// <summary>Saves the document to a new file and returns its path (the stand-in's file keeps what each shape shows).</summary>
		private static string Save(AddInHost host)
		{
			// The extension follows the host, because SaveAs gets no explicit format.
			string file = Path.Combine(Path.GetTempPath(), "belrabex-tests", Guid.NewGuid().ToString("N") + (host.Application is Word.Application ? ".docx" : ".pptx"));
			if (host.Application is Word.Application word)
			{
				object name = file, format = Type.Missing;
				word.ActiveDocument.SaveAs(ref name, ref format);
			}
			else
				((PowerPoint.Application)host.Application).ActivePresentation.SaveAs(file);
			return file;
		}

		/// <summary>Opens a saved document in the host, as the user does.</summary>
		private static void Open(AddInHost host, string file)
		{
			if (host.Application is Word.Application word)
			{
				object name = file, m = Type.Missing;
				// Word's interop Open takes all of its parameters by ref, so the name is followed
				// by fifteen Type.Missing arguments.
				word.Documents.Open(ref name, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m);
			}
			else
				((PowerPoint.Application)host.Application).Presentations.Open(file);
		}

		/// <summary>
		/// Counts the reports the add-in lists as persisted in the active document.
		/// </summary>
		private static int Placed()
		{
			Kernel.ApplicationAssistant.RetrieveListOfPersistedReports(out ReportingElements placed);
			return placed.Count;
		}

		/// <summary>
		/// Given the server's data folder, rewrites its Regional Sales report so that each
		/// occurrence of Revenue becomes ChangedRevenue. It is passed to StandInServer.Start to
		/// prepare the second server of a test.
		/// </summary>
		private static void ChangeRevenue(string data)
		{
			string file = Path.Combine(data, "reports", "regional-sales.xml");
			File.WriteAllText(file, File.ReadAllText(file).Replace(Revenue, ChangedRevenue));
		}

		[Theory]
		[InlineData("word")]
		[InlineData("powerpoint")]
		public void RunPlacesTheGridAndTheChartAsShapesThatKeepTheReport(string app)
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(app, server))
			{
				MozartDialog main = Connect(host, dialogs);
				Run(main);
				dynamic grid = Assert.Single(Shapes(host));
				Assert.Equal(MsoShapeType.msoPicture, (MsoShapeType)grid.Type);
				Assert.Contains("name=\"Regional Sales\"", (string)grid.AlternativeText);
				// The saved file holds the grid's row as tab-separated text: year, region,
				// Revenue, then 4745.
				Assert.Contains("2021\tCentral\t" + Revenue + "\t4745", File.ReadAllText(Save(host)));

				// Grid with chart adds two shapes: the first of them carries the second's name in
				// its AlternativeText, and the pair counts as one more placed report, for a total
				// of 2.
				Run(main, "_runButtonGridChart");
				List<dynamic> shapes = Shapes(host);
				Assert.Equal(3, shapes.Count);
				Assert.Contains((string)shapes[2].Name, (string)shapes[1].AlternativeText);
				Assert.Equal(2, Placed());
			}
		}

		[Theory]
		[InlineData("word")]
		[InlineData("powerpoint")]
		public void RefreshAllBringsTheServersChangedRowsIntoTheSavedDocument(string app)
		{
			// Declared outside the using blocks, so the path survives the first host's disposal.
			string file;
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(app, server))
			{
				Place(host, dialogs);
				file = Save(host);
			}
			// Clears the static Kernel state, so the second host starts with no session and no
			// placed reports in memory.
			KernelState.Reset();
			using (StandInServer server = StandInServer.Start(ChangeRevenue))
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(app, server))
			{
				Open(host, file);
				// The new host has no session, so refreshing asks for the password; this handler
				// types it and confirms.
				dialogs.On<LoginDialog>(d => { Dialogs.Type(d, "_passwordText", "Sales2024"); Dialogs.Click(d, "_okButton"); });
				host.Click("moiRefreshButton");
				Assert.Contains("LoginDialog", dialogs.Shown);
				string saved = File.ReadAllText(Save(host));
				Assert.Contains("2021\tCentral\t" + ChangedRevenue + "\t4745", saved);
				// Checks that the old value was replaced, not just added next to the new one.
				Assert.DoesNotContain(Revenue, saved);
				Assert.Equal(1, Placed());
			}
		}

		[Theory]
		[InlineData("word")]
		[InlineData("powerpoint")]
		public void AShapeSizeSavedUnderADecimalCommaIsReadBackUnderADecimalPoint(string app)
		{
			string file;
			float width;
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// Under de-DE a comma is the decimal separator, so the size written while placing uses
			// a comma. Both the default culture and the current thread's culture are set, so
			// threads started meanwhile use it too.
			CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				using (StandInServer server = StandInServer.Start())
				using (var dialogs = new Dialogs())
				using (AddInHost host = Load(app, server))
				{
					Place(host, dialogs);
					width = (float)Assert.Single(Shapes(host)).Width;
					file = Save(host);
				}
			}
			finally
			{
				// Null returns the default for new threads to the system culture; the current
				// thread gets back the culture it had before.
				CultureInfo.DefaultThreadCurrentCulture = null;
				Thread.CurrentThread.CurrentCulture = culture;
			}
			KernelState.Reset();
			using (StandInServer server = StandInServer.Start())
			using (AddInHost host = Load(app, server))
			{
				Open(host, file);
				Kernel.ApplicationAssistant.RetrieveListOfPersistedReports(out ReportingElements placed);
				var location = ((ReportLocation)placed.Item(0)).StartLocation;
				// The width must have a fraction, or the decimal separator would not show in it.
				Assert.NotEqual(Math.Round(width), width);
				// StartLocation's type depends on the host, and each type keeps its own
				// PrimaryWidth.
				Assert.Equal(width, location is OfficeAdapters.AdapterDisplay.PresentationWord word ? word.PrimaryWidth : ((OfficeAdapters.AdapterDisplay.PresentationPowerPoint)location).PrimaryWidth);
			}
		}

		[Theory]
		[InlineData("word")]
		[InlineData("powerpoint")]
		public void RefreshReportReplacesOnlyTheSelectedReportsShape(string app)
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(app, server))
			{
				Place(host, dialogs, 2);
				List<dynamic> before = Shapes(host);
				Select(before[0]);
				// Of two reports, only the selected one's shape is replaced; its new shape has a
				// new name, and the other shape keeps its own.
				host.ContextClick("moiRefreshReport");
				List<string> after = Shapes(host).Select(s => (string)s.Name).ToList();
				Assert.Equal(2, after.Count);
				Assert.DoesNotContain((string)before[0].Name, after);
				Assert.Contains((string)before[1].Name, after);
				Assert.Equal(2, Placed());
			}
		}

		[Fact]
		public void RefreshReportReplacesAPivotTableEmbeddedWithItsReportDetails()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load("word", server, Names.REPORT_DETAILS_DISPLAY, "True", Names.WORD_GRID_PASTE_TYPE, EnumPasteType.PASTE_OLE_OBJECT.ToString()))
			{
				MozartDialog main = Connect(host, dialogs);
				Run(main, "_runButtonPivotTable");
				main.Hide();
				dynamic before = Assert.Single(Shapes(host));
				Select(before);
				host.ContextClick("moiRefreshReport");
				// A different name on the single shape shows it was replaced, not updated in
				// place.
				Assert.NotEqual((string)before.Name, (string)Assert.Single(Shapes(host)).Name);
				Assert.Equal(1, Placed());
			}
		}

		[Theory]
		[InlineData("word")]
		[InlineData("powerpoint")]
		public void ClearDataHidesTheSelectedReportAndDeleteRemovesIt(string app)
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(app, server))
			{
				Place(host, dialogs);
				dynamic shape = Shapes(host)[0];
				Select(shape);
				host.ContextClick("moiClearReportData");
				// Clearing data hides the shape but keeps the report placed.
				Assert.Equal(MsoTriState.msoFalse, (MsoTriState)shape.Visible);
				Assert.Equal(1, Placed());

				Select(shape);
				host.ContextClick("moiDeleteReport");
				// Deleting shows a confirmation message, which Dialogs records.
				Assert.Contains(dialogs.Messages, m => m.Contains("Delete the selected report"));
				Assert.Empty(Shapes(host));
				Assert.Equal(0, Placed());
			}
		}

		[Theory]
		[InlineData("word")]
		[InlineData("powerpoint")]
		public void TheReportsDialogGoesToRefreshesClearsAndDeletesAPlacedReport(string app)
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(app, server))
			{
				Place(host, dialogs, 2);
				host.Click("moiReportsButton");
				// The Reports dialog is read from ApplicationAssistant's private field through
				// reflection.
				var reports = (ReportListDialog)typeof(OfficeAdapters.ApplicationAssistant).GetField("_reportListDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Kernel.ApplicationAssistant);
				ListView list = Dialogs.Find<ListView>(Dialogs.Find<Control>(reports, "_reportInfoControl"), "_reportInfoList");
				Assert.Equal(new[] { "Regional Sales", "Regional Sales" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
				// The list's order is the placed reports' (a dictionary's), so the item of the first shape is looked up.
				dynamic first = Shapes(host)[0];
				Action<string> menu = name =>
				{
					// Selects the list item whose BlockLocation Guid appears in the first shape's
					// AlternativeText.
					list.Items.Cast<ListViewItem>().First(i => ((string)first.AlternativeText).Contains(((OfficeAdapters.BlockLocation)i.Tag).ReportElement.Guid)).Selected = true;
					Dialogs.Find<ToolStripMenuItem>(reports, name).PerformClick();
				};

				menu("_reportsMenuGoTo");
				// In Word, Go to selects no shape and puts the cursor between position 1 and the
				// shape's anchor; in PowerPoint, slide 2 is selected.
				if (host.Application is Word.Application word)
				{
					Assert.Equal(0, word.Selection.ShapeRange.Count);
					Assert.InRange(word.Selection.Start, 1, ((Word.Shape)first).Anchor.Start);
				}
				else
					Assert.Equal(2, ((PowerPoint.Application)host.Application).ActiveWindow.Selection.SlideRange.Item(1).SlideIndex);

				// Each command is run on the same list item; after the refresh, the first shape's
				// old name is gone.
				menu("_reportsMenuRefreshReport");
				Assert.DoesNotContain((string)first.Name, Shapes(host).Select(s => (string)s.Name));
				menu("_editMenuClearAll");
				// Clear all hides exactly one shape, and delete then leaves one shape and one list
				// item.
				Assert.Single(Shapes(host), s => (MsoTriState)s.Visible == MsoTriState.msoFalse);
				menu("_editMenuDelete");
				Assert.Single(Shapes(host));
				Assert.Single(list.Items.Cast<ListViewItem>());
			}
		}

		[Theory]
		[InlineData("word")]
		[InlineData("powerpoint")]
		public void WithNoOpenDocumentARunOpensANewOne(string app)
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(app, server))
			{
				if (host.Application is Word.Application word)
				{
					object no = false, m = Type.Missing;
					// Closes without saving, so no prompt comes up and the host has no open
					// document.
					word.ActiveDocument.Close(ref no, ref m, ref m);
				}
				else
					((PowerPoint.Application)host.Application).ActivePresentation.Close();
				Place(host, dialogs);
				Assert.Contains("name=\"Regional Sales\"", (string)Assert.Single(Shapes(host)).AlternativeText);
			}
		}

		[Fact]
		public void AGridTallerThanTheSlideAllowsIsScaledDownToFit()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load("powerpoint", server, Names.POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE_PERCENT, "40"))
			{
				Place(host, dialogs);
				PowerPoint.Shape shape = Shapes(host)[0];
				// 40% of 540 is 216. The width, 174 × 0.8, shrinks by the same factor, so the grid
				// keeps its proportions.
				Assert.Equal(540f * 0.4f, shape.Height, 2);
				Assert.Equal(174f * 0.8f, shape.Width, 2);
			}
		}

		[Fact]
		public void APivotTableTooWideAndTooHighIsScaledDownByTheTighterSide()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load("powerpoint", server, Names.POWERPOINT_NON_CHART_NOT_EXCEED_SLIDE_PERCENT, "10"))
			{
				MozartDialog main = Connect(host, dialogs);
				Run(main, "_runButtonPivotTable");
				main.Hide();
				PowerPoint.Shape shape = Assert.Single(Shapes(host));
				// At 10%, the height is 540 × 0.1 = 54 and the width is 144 × 0.4 = 57.6.
				Assert.Equal(540f * 0.1f, shape.Height, 2);
				Assert.Equal(144f * 0.4f, shape.Width, 2);
			}
		}

		[Theory]
		[InlineData("word")]
		[InlineData("powerpoint")]
		public void RefreshAllAfterTheUserDeletedAReportsShapeRefreshesOnlyTheOther(string app)
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			using (AddInHost host = Load(app, server))
			{
				Place(host, dialogs, 2);
				List<dynamic> shapes = Shapes(host);
				Select(shapes[0]);
				// The shape is deleted through the host's object model, not through the add-in,
				// which still lists it until the refresh.
				shapes[0].Delete();
				host.Click("moiRefreshButton");
				dynamic refreshed = Assert.Single(Shapes(host));
				// The remaining report gets a new shape, and the deleted one is no longer counted.
				Assert.NotEqual((string)shapes[1].Name, (string)refreshed.Name);
				Assert.Equal(1, Placed());
			}
		}
	}
}
