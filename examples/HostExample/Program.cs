// Host example: does what Office does when it loads the add-in, and no more. It creates the (stand-in) host
// application, loads MozartAddIn.MozartAddIn through IDTExtensibility2, asks for the ribbon, clicks the controls
// it is given the way a user would, unloads the add-in and prints what the document holds. Where the add-in's
// registration is missing it first writes it as setup leaves it, and like Office it loads the add-in only while
// that registration's LoadBehavior is 3.
//
//   mono HostExample.exe [excel|word|powerpoint] [action ...]
//
// An action is a ribbon control id (RibbonClickHandler), a context-menu control id (ContextMenuClick), or one of
// the user's own steps in Office: "select:A1", "open:file", "save:file", "toolbar:Caption". With no action given,
// actions are read from standard input, one per line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Extensibility;
using Microsoft.Office.Core;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace HostExample
{
	internal class RibbonControl : IRibbonControl
	{
		public RibbonControl(string id) { Id = id; }

		public string Id { get; }

		public object Context => null;
	}

	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			string host = args.Length > 0 ? args[0].ToLowerInvariant() : "excel";
			IEnumerable<string> actions = args.Length > 1 ? args.Skip(1) : ReadLines();
			object application = CreateApplication(host);

			// Setup's keys in HKLM, which Mono keeps in files under MONO_REGISTRY_PATH: here beside this program unless
			// given, as the machine's store is shared and, but for root, not writable. HomePath is the folder that
			// holds the add-in and moipkg.exe; setup registers the add-in in Excel, PowerPoint and Word.
			if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
				Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry"));
			RegistryKey suite = Registry.LocalMachine.CreateSubKey(@"Software\CallaVia\DSS Suite\Office");
			if (suite.GetValue("HomePath") == null)
				suite.SetValue("HomePath", Path.GetDirectoryName(typeof(MozartAddIn.MozartAddIn).Assembly.Location));
			string[] missing = new[] { "Excel", "PowerPoint", "Word" }.Where(a => Registry.LocalMachine.OpenSubKey(AddInKey(a)) == null).ToArray();
			foreach (string a in missing)
				Registry.LocalMachine.CreateSubKey(AddInKey(a)).SetValue("LoadBehavior", 3);
			string name = host == "word" ? "Word" : host == "powerpoint" ? "PowerPoint" : "Excel";
			object loadBehavior = Registry.LocalMachine.OpenSubKey(AddInKey(name)).GetValue("LoadBehavior");
			if (!3.Equals(loadBehavior))
			{
				Console.WriteLine("Add-in not loaded: LoadBehavior " + loadBehavior);
				Print(application);
				return 0;
			}

			var addIn = new MozartAddIn.MozartAddIn();
			Array custom = new object[0];
			addIn.OnConnection(application, ext_ConnectMode.ext_cm_Startup, null, ref custom);
			addIn.OnStartupComplete(ref custom);
			// Description and FriendlyName as SaveLoadOptions writes them: the product name once the add-in has its settings.
			foreach (string a in missing)
			{
				RegistryKey key = Registry.LocalMachine.OpenSubKey(AddInKey(a), true);
				key.SetValue("Description", BelraBex.Utils.ProductName + " [" + a + "]");
				key.SetValue("FriendlyName", BelraBex.Utils.ProductName);
			}
			string ribbon = addIn.GetCustomUI(RibbonId(host));
			HashSet<string> ribbonIds = Ids(ribbon);
			HashSet<string> contextMenuIds = Ids(ribbonIds.Contains("moiPictureMenu") ? addIn.GetContextMenu(new RibbonControl("moiPictureMenu")) : null);
			Console.WriteLine("Ribbon: " + ribbonIds.Count + " controls");

			foreach (string action in actions)
			{
				Console.WriteLine("> " + action);
				try
				{
					Perform(addIn, application, action, ribbonIds, contextMenuIds);
					WhileFormsOpen();
				}
				catch (Exception e)
				{
					Console.WriteLine("  failed: " + e.Message);
				}
			}

			addIn.OnBeginShutdown(ref custom);
			addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
			Print(application);
			return 0;
		}

		// Office runs the message loop: the add-in's modeless dialogs (the main dialog) work until the user closes them.
		private static void WhileFormsOpen()
		{
			while (System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Any(f => f.Visible))
			{
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		private static IEnumerable<string> ReadLines()
		{
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (line.Trim().Length > 0)
					yield return line.Trim();
			}
		}

		private static string AddInKey(string application) => @"Software\Microsoft\Office\" + application + @"\AddIns\MozartAddIn.MozartAddIn";

		private static string RibbonId(string host) =>
			host == "word" ? "Microsoft.Word.Document" : host == "powerpoint" ? "Microsoft.PowerPoint.Presentation" : "Microsoft.Excel.Workbook";

		private static HashSet<string> Ids(string customUI)
		{
			var ids = new HashSet<string>();
			if (!string.IsNullOrEmpty(customUI))
				foreach (XElement e in XDocument.Parse(customUI).Descendants())
					if (e.Attribute("id") != null)
						ids.Add(e.Attribute("id").Value);
			return ids;
		}

		private static object CreateApplication(string host)
		{
			switch (host)
			{
				case "word":
					var word = new Word.Application();
					object missing = Type.Missing;
					word.Documents.Add(ref missing, ref missing, ref missing, ref missing);
					return word;
				case "powerpoint":
					var powerPoint = new PowerPoint.Application();
					powerPoint.Presentations.Add().Slides.Add(1, PowerPoint.PpSlideLayout.ppLayoutBlank);
					return powerPoint;
				default:
					var excel = new Excel.Application();
					excel.Workbooks.Add();
					return excel;
			}
		}

		private static void Perform(MozartAddIn.MozartAddIn addIn, object application, string action, HashSet<string> ribbonIds, HashSet<string> contextMenuIds)
		{
			int colon = action.IndexOf(':');
			string verb = colon > 0 ? action.Substring(0, colon) : null;
			string value = colon > 0 ? action.Substring(colon + 1) : action;
			dynamic app = application;
			switch (verb)
			{
				case "select":
					if (application is Excel.Application) ((Excel.Application)application).ActiveSheet.Range[value].Select();
					else SelectShape(application, value);
					break;
				case "open":
					if (application is Excel.Application) app.Workbooks.Open(Path.GetFullPath(value));
					else if (application is Word.Application) { object file = Path.GetFullPath(value); app.Documents.Open(ref file); }
					else app.Presentations.Open(Path.GetFullPath(value));
					break;
				case "save":
					if (application is Excel.Application) app.ActiveWorkbook.SaveAs(Path.GetFullPath(value));
					else if (application is Word.Application) { object file = Path.GetFullPath(value); app.ActiveDocument.SaveAs(ref file); }
					else app.ActivePresentation.SaveAs(Path.GetFullPath(value));
					break;
				case "toolbar":
					foreach (CommandBar bar in (CommandBars)app.CommandBars)
						foreach (CommandBarControl control in bar.Controls)
							if (control is CommandBarButton button && button.Caption.Replace("&", "") == value)
							{
								button.Execute();
								return;
							}
					Console.WriteLine("  no toolbar button " + value);
					break;
				default:
					// Like Office, only a control the ribbon or the context menu shows can be clicked.
					if (contextMenuIds.Contains(value))
						addIn.ContextMenuClick(new RibbonControl(value));
					else if (ribbonIds.Contains(value))
						addIn.RibbonClickHandler(new RibbonControl(value));
					else
						Console.WriteLine("  no control " + value);
					break;
			}
		}

		/// <summary>Selects the Word or PowerPoint shape of that name, as the user's click on it does.</summary>
		private static void SelectShape(object application, string name)
		{
			if (application is Word.Application word)
			{
				foreach (Word.Shape shape in word.ActiveDocument.Shapes)
					if (shape.Name == name) { object replace = true; shape.Select(ref replace); return; }
			}
			else
			{
				PowerPoint.Slides slides = ((PowerPoint.Application)application).ActivePresentation.Slides;
				for (int i = 1; i <= slides.Count; i++)
					for (int j = 1; j <= slides.Item(i).Shapes.Count; j++)
						if (slides.Item(i).Shapes.Item(j).Name == name) { slides.Item(i).Shapes.Item(j).Select(); return; }
			}
			Console.WriteLine("  no shape " + name);
		}

		private static void Print(object application)
		{
			if (application is Excel.Application excel)
			{
				foreach (Excel.Workbook workbook in excel.Workbooks)
				{
					Console.WriteLine("Workbook " + workbook.Name);
					foreach (Excel.Worksheet sheet in workbook.Worksheets)
					{
						Console.WriteLine("Sheet " + sheet.Name + " (" + sheet.Visible + ")");
						object[,] values = sheet.UsedRange.Value2 as object[,];
						if (values != null)
							for (int r = values.GetLowerBound(0); r <= values.GetUpperBound(0); r++)
								Console.WriteLine("  " + string.Join(" | ", Enumerable.Range(values.GetLowerBound(1), values.GetLength(1)).Select(c => Convert.ToString(values[r, c]))));
						else if (sheet.UsedRange.Value2 != null)
							Console.WriteLine("  " + sheet.UsedRange.Value2);
						foreach (Excel.ChartObject chart in sheet.ChartObjects())
							Console.WriteLine("  chart " + chart.Name + ": " + chart.Chart.ChartType);
						foreach (Excel.PivotTable pivot in sheet.PivotTables())
							Console.WriteLine("  pivot table " + pivot.Name);
						foreach (Excel.Shape shape in sheet.Shapes)
							Console.WriteLine("  shape " + shape.Name + " " + shape.Type + " " + shape.AlternativeText);
					}
					foreach (Excel.Name name in workbook.Names)
						Console.WriteLine("Name " + name.Name + " = " + name.RefersTo);
				}
			}
			else if (application is Word.Application word)
			{
				foreach (Word.Document document in word.Documents)
				{
					Console.WriteLine("Document " + document.Name);
					foreach (Word.Shape shape in document.Shapes)
						Console.WriteLine("  shape " + shape.Name + " " + shape.Type + " " + shape.AlternativeText);
				}
			}
			else if (application is PowerPoint.Application powerPoint && powerPoint.Presentations.Count > 0)
			{
				PowerPoint.Presentation presentation = powerPoint.ActivePresentation;
				Console.WriteLine("Presentation " + presentation.Name);
				for (int i = 1; i <= presentation.Slides.Count; i++)
				{
					PowerPoint.Slide slide = presentation.Slides.Item(i);
					Console.WriteLine("Slide " + slide.SlideIndex);
					for (int j = 1; j <= slide.Shapes.Count; j++)
					{
						PowerPoint.Shape shape = slide.Shapes.Item(j);
						Console.WriteLine("  shape " + shape.Name + " " + shape.Type + " " + shape.AlternativeText);
					}
				}
			}
		}
	}
}
