/*
 * Exercises prompt answering and document runs in Excel, plus the PromptHandler on its own.
 * Connect loads the add-in with fresh settings and opens the main dialog as the test user. Run
 * selects a Shared Reports object and clicks Run, while handlers registered on Dialogs beforehand
 * drive the prompt, layout and status dialogs as they open; Rows reads results back from sheets.
 * Some tests edit the server's data files before it starts, to create cases such as a required
 * prompt without a default, a boolean prompt or a document holding a prompted report. The last
 * three tests build a PromptHandler from prompt XML on an offline kernel, with no Excel, and check
 * how prompts are read and answers written.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BelraBex;
using MineVio;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;
using Names = BelraBex.ConfigOptions.ConfigOptionNames;

namespace Tests
{
	/// <summary>
	/// Answering prompts (J5) and running Report Services and HTML documents (J6) in Excel, from the main dialog
	/// against the stand-in server, and the branches they rest on.
	/// </summary>
	public class PromptsAndDocumentsTests
	{
		private const string PromptedReport = "Sales by Region and Category";

		/// <summary>Loads the add-in into Excel with its own settings, connects as jsmith and returns the main dialog.</summary>
		private static MozartDialog Connect(StandInServer server, Dialogs dialogs, out AddInHost host, params string[] settings)
		{
			// The same settings start as in PlacedReportsTests; extra settings are appended as
			// name, value pairs.
			TestSettings.NewFolder();
			TestSettings.Write(new[] { Names.WEB_SERVICES_URL, server.WebServicesURL, Names.REFUSE_UPGRADE, "99.0.0.0" }.Concat(settings).ToArray());
			host = AddInHost.StartExcel();
			dialogs.AnswerConnect("jsmith", "Sales2024");
			host.Click("moiOfficeButton");
			// The host comes back through the out parameter, and each caller disposes it in its
			// own using block.
			return Kernel.ApplicationAssistant.MozartDialog;
		}

		/// <summary>Selects an object of the Shared Reports list and clicks Run.</summary>
		private static void Run(MozartDialog main, string name)
		{
			foreach (ListViewItem item in Dialogs.Find<ListView>(main, "_detailsFolder").Items)
				item.Selected = item.Text == name;
			// PerformButtonClick runs the split button's default action, not an item of its
			// drop-down.
			Dialogs.Find<ToolStripSplitButton>(main, "_runButton").PerformButtonClick();
		}

		/// <summary>The sheet's rows (first four columns) from the given row down to the first empty one.</summary>
		private static string[] Rows(AddInHost host, string sheetName, int from)
		{
			var sheet = (Excel.Worksheet)host.Excel.ActiveWorkbook.Worksheets[sheetName];
			// Reads up to 100 rows from row from. Each row is its first four cells joined with
			// "|", formatted invariantly, with trailing bars trimmed, e.g.
			// "2021|Central|258913.34|4745"; a row whose four cells are empty becomes "" and ends
			// the read.
			return Enumerable.Range(from, 100)
				.Select(r => string.Join("|", Enumerable.Range(1, 4).Select(c => Convert.ToString(((Excel.Range)sheet.Cells[r, c]).Value2, System.Globalization.CultureInfo.InvariantCulture))).TrimEnd('|'))
				.TakeWhile(row => row.Length > 0).ToArray();
		}

		private static string[] Texts(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

		[Fact]
		public void APromptedReportRunsWithTheAnswersGivenAndReoffersThemAndTheSavedAnswer()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				MozartDialog main = Connect(server, dialogs, out AddInHost host);
				using (host)
				{
					// Answers 20000 and saves it as "Big sellers", then moves on to the region
					// prompt.
					dialogs.On<PromptDialog>(d =>
					{
						Dialogs.Type(d, "_answer", "20000");
						Dialogs.Find<CheckBox>(d, "_saveAnswerCheckbox").Checked = true;
						Dialogs.Type(d, "_answerName", "Big sellers");
						Dialogs.Click(d, "_nextButton");
						ListView available = Dialogs.Find<ListView>(d, "_availableListBox");
						// The region list fills after the page appears, so East and West are
						// selected only once it has items.
						Dialogs.When(() => available.Items.Count > 0, () =>
						{
							foreach (ListViewItem item in available.Items)
								item.Selected = item.Text == "East" || item.Text == "West";
							Dialogs.Click(d, "_selectedButton");
							Dialogs.Click(d, "_executeButton");
						});
					});
					Run(main, PromptedReport);

					string[] rows = Rows(host, host.ActiveSheet.Name, 3);
					Assert.Equal(8, rows.Length);
					// The third column is the revenue, so every row must be East or West with a
					// revenue of at least 20000.
					Assert.All(rows, r => Assert.True((r.StartsWith("East|") || r.StartsWith("West|")) && double.Parse(r.Split('|')[2], System.Globalization.CultureInfo.InvariantCulture) >= 20000, r));

					string answer = null, saved = null, regions = null;
					// On re-prompt the dialog shows the earlier answers. The handler reads the
					// answer text, opens the saved answers through Edit, reads the selected
					// regions on the next page and then cancels.
					dialogs.On<PromptDialog>(d =>
					{
						answer = Dialogs.Find<TextBox>(d, "_answer").Text;
						// Registered before the Edit click that shows the saved-answers dialog.
						dialogs.On<PromptSaveAnswerDialog>(e =>
						{
							saved = string.Join(",", Texts(Dialogs.Find<ListView>(e, "_savedAnswersListBox")));
							Dialogs.Click(e, "_closeButton");
						});
						Dialogs.Click(d, "_editButton");
						Dialogs.Click(d, "_nextButton");
						ListView selected = Dialogs.Find<ListView>(d, "_selectedListBox");
						Dialogs.When(() => selected.Items.Count > 0, () =>
						{
							regions = string.Join(",", Texts(selected));
							Dialogs.Click(d, "_cancelButton");
						});
					});
					dialogs.CloseStatusWhenDone();
					host.Click("moiRefreshMenuRepromptAll");
					Assert.Equal("20000", answer);
					Assert.Equal("Big sellers", saved);
					Assert.Equal("East,West", regions);
				}
			}
		}

		[Fact]
		public void AReportServicesDocumentIsPlacedLayoutByLayoutAndAnHtmlDocumentsReportsOneAfterAnother()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				// The extra setting makes a Report Services document offer its layouts in a
				// selection list.
				MozartDialog main = Connect(server, dialogs, out AddInHost host, "Document Layouts", EnumRSLayoutOptions.RSLAYOUT_SELECTION_LIST.ToString());
				using (host)
				{
					string[] layouts = null;
					dialogs.On<LayoutSelectDialog>(d =>
					{
						layouts = Texts(Dialogs.Find<ListView>(d, "_availableLayoutsList"));
						// OK accepts the layouts as offered; the assertions show both are placed.
						Dialogs.Click(d, "_okButton");
					});
					Run(main, "Sales Dashboard");
					Assert.Equal(new[] { "Regional Sales", "Category Summary" }, layouts);
					// Each layout gets a sheet of its own: "Sales Dashboard", then "Sales
					// Dashboard1".
					string[] regional = Rows(host, "Sales Dashboard", 1);
					Assert.Equal(new[] { "Regional Sales", "Year|Region|Revenue|Units", "2021|Central|258913.34|4745" }, regional.Take(3));
					Assert.Equal(18, regional.Length);
					Assert.Equal(new[] { "Category Summary", "Category|Units|Revenue", "Books|6915|86462.69" }, Rows(host, "Sales Dashboard1", 1).Take(3));

					Run(main, "Sales Overview");
					// The HTML document's reports go on sheets named after the report and the
					// document, cut off with "..." when long; their data is read from row 3.
					Assert.Equal(16, Rows(host, "Regional Sales (Sales Overview)", 3).Length);
					Assert.Equal(5, Rows(host, "Category Summary 2024 (Sales...", 3).Length);
				}
			}
		}

		[Fact]
		public void AnElementPromptPagesItsElementsAndTakesNoSecondPreviousWhileAPageLoads()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				// Two regions a page: Central and East, then North and West.
				MozartDialog main = Connect(server, dialogs, out AddInHost host, Names.PROMPT_ELEMENT_FETCH_SIZE, "2");
				using (host)
				{
					string[] shown = null;
					dialogs.On<PromptDialog>(d =>
					{
						Dialogs.Click(d, "_nextButton");
						ListView available = Dialogs.Find<ListView>(d, "_availableListBox");
						// The paging buttons belong to the list's parent control, not to the
						// dialog's outer buttons.
						Button next = Dialogs.Find<Button>(available.Parent, "_nextButton");
						Button previous = Dialogs.Find<Button>(available.Parent, "_previousButton");
						// Each step waits on Enabled, since the buttons are disabled while a page
						// loads.
						Dialogs.When(() => next.Enabled, () =>
						{
							// Regions an earlier run chose are listed as selected and left out of the pages.
							Dialogs.Click(available.Parent, "_unselectedAllButton");
							next.PerformClick();
							Dialogs.When(() => previous.Enabled, () =>
							{
								// The second Previous lands while the first page is still loading
								// and must be ignored. Pages are Central, East and North, West;
								// Next shows page 2, Previous page 1, and the next Next page 2
								// again, so North, West is listed. Had the second Previous been
								// taken, the last Next would not reach page 2.
								previous.PerformClick();
								previous.PerformClick();
								Dialogs.When(() => next.Enabled, () =>
								{
									next.PerformClick();
									Dialogs.When(() => available.Enabled && available.Items.Count > 0, () =>
									{
										shown = Texts(available);
										Dialogs.Click(d, "_cancelButton");
									});
								});
							});
						});
					});
					dialogs.CloseStatusWhenDone();
					Run(main, PromptedReport);
					Assert.Equal(new[] { "North", "West" }, shown);
				}
			}
		}

		[Fact]
		public void ARequiredPromptLeftEmptyIsRefusedAndCancellingThePromptsCancelsTheRun()
		{
			// Without its default, the required Minimum Revenue prompt must be answered.
			using (StandInServer server = StandInServer.Start(data =>
			{
				string report = Path.Combine(data, "reports", "sales-by-region-and-category.xml");
				// Removing the default leaves the prompt with no answer to start from.
				File.WriteAllText(report, File.ReadAllText(report).Replace(" default=\"5000\"", string.Empty));
			}))
			using (var dialogs = new Dialogs())
			{
				MozartDialog main = Connect(server, dialogs, out AddInHost host);
				using (host)
				{
					bool stayedOpen = false;
					dialogs.On<PromptDialog>(d =>
					{
						Dialogs.Type(d, "_answer", string.Empty);
						Dialogs.Click(d, "_executeButton");
						// Still visible with no result means Execute was refused.
						stayedOpen = d.Visible && d.DialogResult == DialogResult.None;
						Dialogs.Click(d, "_cancelButton");
					});
					dialogs.CloseStatusWhenDone();
					Run(main, PromptedReport);
					Assert.True(stayedOpen);
					// The last message names the unanswered prompt.
					Assert.Contains(Utils.GetEVRELOROfficeString("MOZ_REQUIRED_PROMPT_NOT_ANSWERED2", "Minimum Revenue"), dialogs.Messages.Last());
					// Cancelling writes nothing to the sheet and places no report.
					Assert.Empty(Rows(host, host.ActiveSheet.Name, 1));
					Kernel.ApplicationAssistant.RetrieveListOfPersistedReports(out ReportingElements placed);
					Assert.Equal(0, placed.Count);
				}
			}
		}

		[Theory]
		[InlineData("", false)]
		[InlineData(" savedAnswers=\"-1\"", false)]
		[InlineData("", true)]
		public void ABooleanPromptHasNoAnswerPageAndThePromptsAndTheSummaryCanStillBeSelected(string savedAnswers, bool mayNotSaveAnswers)
		{
			// A third, optional prompt of the boolean kind, which gets no answer page in the dialog, without and with
			// saved answers, and for a user who may not save prompt answers.
			using (StandInServer server = StandInServer.Start(data =>
			{
				string report = Path.Combine(data, "reports", "sales-by-region-and-category.xml");
				// The new prompt is inserted before the closing prompts tag, whose text including
				// its two leading spaces must match exactly; savedAnswers adds its attribute only
				// in the second case.
				File.WriteAllText(report, File.ReadAllText(report).Replace("  </prompts>",
					"    <prompt id=\"6A3C0E8F21D94B7AA5E0C4D2B1F79E35\" name=\"Returns Only\" kind=\"value\" subtype=\"MWSSubTypePromptBoolean\" metric=\"Revenue\" required=\"0\"" + savedAnswers + "/>\n  </prompts>"));
				string users = Path.Combine(data, "users.xml");
				// Only in the third case is the privilege to save prompt answers denied to the
				// test user.
				if (mayNotSaveAnswers)
					File.WriteAllText(users, File.ReadAllText(users).Replace("fullName=\"Jane Smith\">", "fullName=\"Jane Smith\"><deny privilege=\"MWSPrivilegeSavePersonalPromptAnswers\"/>"));
			}))
			using (var dialogs = new Dialogs())
			{
				MozartDialog main = Connect(server, dialogs, out AddInHost host);
				using (host)
				{
					string selected = null, first = null;
					bool summary = false;
					dialogs.On<PromptDialog>(d =>
					{
						try
						{
							// Two Next clicks pass Minimum Revenue and the region page and reach
							// the boolean prompt, which has no answer page of its own.
							Dialogs.Click(d, "_nextButton");
							Dialogs.Click(d, "_nextButton");
							selected = Dialogs.Find<Prompt>(d, "_currentPrompt").Name;
							Dialogs.Click(d, "_summaryButton");
							summary = Dialogs.Find<Control>(d, "_promptSummaryControl").Visible;
							// Three Back clicks go from the summary through the boolean prompt and
							// the region page to Minimum Revenue.
							Dialogs.Click(d, "_backButton");
							Dialogs.Click(d, "_backButton");
							Dialogs.Click(d, "_backButton");
							first = Dialogs.Find<Prompt>(d, "_currentPrompt").Name;
						}
						finally
						{
							// Cancel in finally so the dialog closes even when a lookup throws,
							// and Run can return.
							Dialogs.Click(d, "_cancelButton");
						}
					});
					dialogs.CloseStatusWhenDone();
					Run(main, PromptedReport);
					Assert.Equal("Returns Only", selected);
					Assert.True(summary);
					Assert.Equal("Minimum Revenue", first);
				}
			}
		}

		[Fact]
		public void AnAnswerOutsideThePromptsLimitsIsRefusedAndTheDialogStaysOpen()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				MozartDialog main = Connect(server, dialogs, out AddInHost host);
				using (host)
				{
					// Minimum Revenue takes 0 to 40000; text that is no number is refused with the parse error.
					bool stayedOpen = true;
					dialogs.On<PromptDialog>(d =>
					{
						// -5 is under the minimum, 99999 over the maximum and abc no number; &=
						// keeps stayedOpen true only if all three were refused.
						foreach (string answer in new[] { "-5", "99999", "abc" })
						{
							Dialogs.Type(d, "_answer", answer);
							Dialogs.Click(d, "_executeButton");
							stayedOpen &= d.Visible && d.DialogResult == DialogResult.None;
						}
						Dialogs.Click(d, "_cancelButton");
					});
					dialogs.CloseStatusWhenDone();
					Run(main, PromptedReport);
					Assert.True(stayedOpen);
					Assert.Contains(dialogs.Messages, m => m.Contains(Utils.GetEVRELOROfficeString("MOZ_PROMPT_ANSWER_UNDER_MIN", "Minimum Revenue")));
					Assert.Contains(dialogs.Messages, m => m.Contains(Utils.GetEVRELOROfficeString("MOZ_PROMPT_ANSWER_OVER_MAX", "Minimum Revenue")));
				}
			}
		}

		[Fact]
		public void PromptsTheServerAsksForAgainBringTheDialogBackAndCancellingItEndsTheRun()
		{
			using (StandInServer server = StandInServer.Start())
			using (var dialogs = new Dialogs())
			{
				MozartDialog main = Connect(server, dialogs, out AddInHost host);
				using (host)
				{
					// The dialog takes 1,000; the server reads numbers without a thousands separator and asks again for
					// both prompts, which this run answered.
					dialogs.On<PromptDialog>(d =>
					{
						// "1,000" is taken here, and the run goes ahead with East as the region.
						Dialogs.Type(d, "_answer", "1,000");
						Dialogs.Click(d, "_nextButton");
						ListView available = Dialogs.Find<ListView>(d, "_availableListBox");
						Dialogs.When(() => available.Items.Count > 0, () =>
						{
							foreach (ListViewItem item in available.Items)
								item.Selected = item.Text == "East";
							Dialogs.Click(d, "_selectedButton");
							Dialogs.Click(d, "_executeButton");
						});
					});
					string again = null;
					// The second handler registered for the prompt dialog reads the answer offered
					// again and cancels.
					dialogs.On<PromptDialog>(d =>
					{
						again = Dialogs.Find<TextBox>(d, "_answer").Text;
						Dialogs.Click(d, "_cancelButton");
					});
					dialogs.CloseStatusWhenDone();
					Run(main, PromptedReport);
					// The answer comes back as typed, and the cancelled run writes no rows.
					Assert.Equal("1,000", again);
					Assert.Empty(Rows(host, host.ActiveSheet.Name, 1));
				}
			}
		}

		[Fact]
		public void ADocumentWithAPromptedReportAsksForTheAnswerAndShowsTheReportWithIt()
		{
			using (StandInServer server = StandInServer.Start(data =>
			{
				string page = Path.Combine(data, "documents", "sales-overview.html");
				// A div naming the prompted report by its id is added to the HTML document before
				// the body closes.
				File.WriteAllText(page, File.ReadAllText(page).Replace("</body>", "<div report=\"AE37F1D6592D26435EAB178EEC0F8AA0\" name=\"" + PromptedReport + "\"></div></body>"));
			}))
			using (var dialogs = new Dialogs())
			{
				MozartDialog main = Connect(server, dialogs, out AddInHost host);
				using (host)
				{
					dialogs.On<PromptDialog>(d =>
					{
						// 40000 is the prompt's maximum, so it is accepted.
						Dialogs.Type(d, "_answer", "40000");
						Dialogs.Click(d, "_executeButton");
					});
					Run(main, "Sales Overview");
					string[] rows = Rows(host, "Sales by Region and Category...", 3);
					// The lowest revenue shown, 40402.54, still lies at or above the 40000
					// answered.
					Assert.Equal(new[] { "Central|Electronics|144776.6|27507.57", "Central|Furniture|90662.5|19945.76", "East|Electronics|192298.49|36536.7",
						"East|Furniture|122723.42|26999.15", "East|Toys|47429.08|10434.42", "North|Electronics|114889.67|21829.02", "North|Furniture|71709.33|15776.06",
						"West|Electronics|163809.8|31123.86", "West|Furniture|104542.17|22999.28", "West|Toys|40402.54|8888.56" }, rows);
				}
			}
		}

		[Fact]
		public void PromptHandlerReadsPromptsOfSeveralKindsAndWritesTheirAnswers()
		{
			// No host is started, so the settings folder is made here for the kernel.
			TestSettings.NewFolder();
			const string xml = "<mi mxri=\"9\" lcl=\"1033\"><in>"
				+ "<oi tp=\"10\" id=\"1\" did=\"P1\" n=\"Top N\"><mi><in><oi tp=\"10\" id=\"1\" did=\"P1\" n=\"Top N\"/></in>"
				+ "<pif pt=\"2\" ttl=\"How many rows\" rq=\"1\" min=\"1\" max=\"100\" pk=\"K1\" pin=\"0\" cl=\"0\"><pa isd=\"1\">10</pa></pif></mi></oi>"
				+ "<oi tp=\"10\" id=\"2\" did=\"P2\" n=\"Yesterday\"><mi><in><oi tp=\"10\" id=\"2\" did=\"P2\" n=\"Yesterday\"/></in>"
				+ "<pif pt=\"5\" ttl=\"Day\" rq=\"0\" pk=\"K2\" pin=\"1\" cl=\"0\"><pa ia=\"1\"><tp><dt dyt=\"3\" dd=\"-1\"/></tp></pa></pif></mi></oi>"
				+ "<oi tp=\"10\" id=\"3\" did=\"P3\" n=\"Measure\"><mi><in><oi tp=\"10\" id=\"3\" did=\"P3\" n=\"Measure\"/></in>"
				+ "<pif pt=\"6\" ttl=\"Measure\" rq=\"1\" pk=\"K3\" pin=\"2\" cl=\"0\"><pa il=\"1\"><mi><in><oi tp=\"4\" id=\"4\" did=\"M1\" n=\"Revenue\"/><oi tp=\"4\" id=\"5\" did=\"M2\" n=\"Profit\"/></in></mi></pa>"
				+ "<pa ia=\"1\"><mi><in><oi tp=\"4\" id=\"5\" did=\"M2\" n=\"Profit\"/></in></mi></pa></pif></mi></oi>"
				+ "<oi tp=\"10\" id=\"6\" did=\"P4\" n=\"Regions\"><mi><in><oi tp=\"10\" id=\"6\" did=\"P4\" n=\"Regions\"/></in>"
				+ "<pif pt=\"7\" ttl=\"Regions\" rq=\"0\" pk=\"K4\" pin=\"3\" cl=\"0\"><or><at><mi><in><oi id=\"7\" did=\"A1\" n=\"Region\" tp=\"12\"/>"
				+ "<oi id=\"8\" did=\"F1\" n=\"DESC\" tp=\"21\"><fdt bfi=\"1\" dt=\"9\">DESC</fdt></oi></in><fi/></mi></at></or>"
				+ "<pa ia=\"1\"><mi><in><oi id=\"7\" did=\"A1\" n=\"Region\" tp=\"12\"/></in><es><at rfd=\"7\"/><e ei=\"A1:East\" emt=\"1\" art=\"1\" disp_n=\"East\"/></es></mi></pa>"
				+ "</pif></mi></oi></in></mi>";
			// The handler gets a ReportInstance of a new Report and this XML as its prompts.
			var handler = new PromptHandler { ObjectInstance = new ReportInstance(new Report()), ReportPromptXML = xml };

			// The kernel the handler works in (settings, the session's kept answers), as a program using the API makes it.
			KernelState.Reset();
			Kernel.OfflineInitialize();
			// Reads the prompts without showing any dialog.
			Assert.True(handler.ProcessReportPrompts(false, false));
			Prompts prompts = handler.Prompts;
			// The four prompts come back in document order with these types.
			Assert.Equal(new[] { EnumMOIPromptType.MOIPromptTypeLong, EnumMOIPromptType.MOIPromptTypeDate, EnumMOIPromptType.MOIPromptTypeObject, EnumMOIPromptType.MOIPromptTypeElement },
				Enumerable.Range(0, prompts.Count).Select(i => prompts.Item(i).PromptType).ToArray());
			Assert.Equal(new[] { true, false, true, false }, Enumerable.Range(0, prompts.Count).Select(i => prompts.Item(i).Required));
			// The first prompt starts with the answer 10 given in its XML.
			Assert.Equal("10", prompts.Item(0).SimplePrompt.Answer);

			prompts.Item(0).SimplePrompt.Answer = "25";
			// Writes the changed answer and the others to AnswerXML, read back below with XPath.
			handler.GenerateAnswerString();
			var answers = new XmlDocument();
			answers.LoadXml(handler.AnswerXML);
			// The input gives each prompt cl="0", and all four come back with cl="1".
			Assert.Equal(4, answers.SelectNodes("/mi/in/oi[mi/pif/@cl=\"1\"]").Count);
			Assert.Equal("25", answers.SelectSingleNode("/mi/in/oi[@did=\"P1\"]/mi/pif/pa[@ia=\"1\"]").InnerText);
			// The date answer keeps its attributes 3 and -1, joined in document order.
			Assert.Equal("3|-1", string.Join("|", answers.SelectNodes("/mi/in/oi[@did=\"P2\"]/mi/pif/pa[@ia=\"1\"]/tp/dt/@dyt | /mi/in/oi[@did=\"P2\"]/mi/pif/pa[@ia=\"1\"]/tp/dt/@dd").Cast<XmlNode>().Select(a => a.Value)));
			// Of the two objects offered, only Profit (M2), the one given as the answer, is
			// written.
			Assert.Equal("M2", answers.SelectSingleNode("/mi/in/oi[@did=\"P3\"]/mi/pif/pa[@ia=\"1\"]/mi/in/oi/@did").Value);
			Assert.Equal("A1:East", answers.SelectSingleNode("/mi/in/oi[@did=\"P4\"]/mi/pif/pa[@ia=\"1\"]/mi/es/e/@ei").Value);
		}

		[Fact]
		public void AnExpressionPromptWhoseAnswerCannotBeWrittenIsNotTakenAsAnswered()
		{
			// A metric expression and an SAP expression prompt without their object list (mi/in): writing the answer fails.
			TestSettings.NewFolder();
			const string xml = "<mi mxri=\"2\" lcl=\"1033\"><in>"
				+ "<oi tp=\"10\" id=\"1\" did=\"P1\" n=\"Measure\"><mi><pif pt=\"40\" ttl=\"Measure\" rq=\"0\" pk=\"K1\" pin=\"0\" cl=\"0\"/></mi></oi>"
				+ "<oi tp=\"10\" id=\"2\" did=\"P2\" n=\"Filter\"><mi><pif pt=\"43\" ttl=\"Filter\" rq=\"0\" pk=\"K2\" pin=\"1\" cl=\"0\"/></mi></oi></in></mi>";
			var handler = new PromptHandler { ObjectInstance = new ReportInstance(new Report()), ReportPromptXML = xml };
			KernelState.Reset();
			Kernel.OfflineInitialize();
			using (var dialogs = new Dialogs())
			{
				Assert.True(handler.ProcessReportPrompts(false, false));
				// Both answers fail to validate and the first is not counted as answered.
				Assert.False(handler.Prompts.Item(0).HierarchyPrompt.ValidateAnswer());
				Assert.False(handler.Prompts.Item(0).HasAnswer);
				Assert.False(handler.Prompts.Item(1).SAPExpressionPrompt.ValidateAnswer());
				// One message for each failed write, two in all, captured by Dialogs.
				Assert.Equal(2, dialogs.Messages.Count);
			}
		}

		[Fact]
		public void ADynamicDatePromptResolvesToTheHourItsAnswerNames()
		{
			TestSettings.NewFolder();
			const string xml = "<mi mxri=\"1\" lcl=\"1033\"><in>"
				+ "<oi tp=\"10\" id=\"1\" did=\"P1\" n=\"Yesterday\"><mi><in><oi tp=\"10\" id=\"1\" did=\"P1\" n=\"Yesterday\"/></in>"
				+ "<pif pt=\"5\" ttl=\"Day\" rq=\"0\" pk=\"K1\" pin=\"0\" cl=\"0\"><prs><pr n=\"ShowTime\" v=\"-1\"/></prs>"
				+ "<pa ia=\"1\"><tp><dt dyt=\"3\" dd=\"-1\" dh=\"24\" dmi=\"0\"/></tp></pa></pif></mi></oi></in></mi>";
			var handler = new PromptHandler { ObjectInstance = new ReportInstance(new Report()), ReportPromptXML = xml };
			KernelState.Reset();
			Kernel.OfflineInitialize();
			Assert.True(handler.ProcessReportPrompts(false, false));
			PromptDateTime day = handler.Prompts.Item(0).DateTimePrompt;

			// 12 AM, which an answer stores as hour 24, stays on the day the answer names.
			DateTime midnight = day.ResolveDynamicDate();
			// Hour 24 resolves to hour 0 on yesterday's date, not on the day after it.
			Assert.Equal(DateTime.Today.AddDays(-1), midnight.Date);
			Assert.Equal(0, midnight.Hour);

			// 3 PM as the date dialog sets it: hour 3 and PM.
			day.StaticHour = 3;
			day.IsHourPM = true;
			// Hour 3 with PM gives 3 + 12 = 15.
			Assert.Equal(15, day.ResolveDynamicDate().Hour);
		}
	}
}
