using System;
using Extensibility;
using Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace Tests
{
	/// <summary>A ribbon or context-menu control as Office hands it to the add-in's callbacks.</summary>
	internal sealed class RibbonControl : IRibbonControl
	{
		internal RibbonControl(string id) { Id = id; }

		public string Id { get; }
	}

	/// <summary>
	/// Does Office's part, as examples/HostExample does: creates the stand-in application with an empty document,
	/// loads the add-in through IDTExtensibility2, and unloads it on Dispose.
	/// </summary>
	internal sealed class AddInHost : IDisposable
	{
		private AddInHost(object application)
		{
			Application = application;
			AddIn = new MozartAddIn.MozartAddIn();
			Array custom = new object[0];
			AddIn.OnConnection(application, ext_ConnectMode.ext_cm_Startup, null, ref custom);
			AddIn.OnStartupComplete(ref custom);
		}

		internal object Application { get; }

		internal MozartAddIn.MozartAddIn AddIn { get; }

		internal Excel.Application Excel => (Excel.Application)Application;

		internal Excel.Worksheet ActiveSheet => (Excel.Worksheet)Excel.ActiveSheet;

		/// <summary>Loads the add-in into a new Excel with one empty workbook.</summary>
		internal static AddInHost StartExcel()
		{
			var excel = new Excel.Application();
			excel.Workbooks.Add();
			return new AddInHost(excel);
		}

		/// <summary>Loads the add-in into a new Word with one empty document.</summary>
		internal static AddInHost StartWord()
		{
			var word = new Word.Application();
			object missing = Type.Missing;
			word.Documents.Add(ref missing, ref missing, ref missing, ref missing);
			return new AddInHost(word);
		}

		/// <summary>Loads the add-in into a new PowerPoint with one presentation of one blank slide.</summary>
		internal static AddInHost StartPowerPoint()
		{
			var powerPoint = new PowerPoint.Application();
			powerPoint.Presentations.Add().Slides.Add(1, PowerPoint.PpSlideLayout.ppLayoutBlank);
			return new AddInHost(powerPoint);
		}

		/// <summary>Clicks a ribbon control.</summary>
		internal void Click(string id) => AddIn.RibbonClickHandler(new RibbonControl(id));

		/// <summary>Clicks an item of the add-in's context menu.</summary>
		internal void ContextClick(string id) => AddIn.ContextMenuClick(new RibbonControl(id));

		public void Dispose()
		{
			Array custom = new object[0];
			AddIn.OnBeginShutdown(ref custom);
			AddIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
		}
	}
}
