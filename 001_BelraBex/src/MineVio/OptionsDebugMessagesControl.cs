/*
 * Shows ten message settings from BelraBex.Kernel.ConfigOptions as Yes/No/Ask drop-down lists and
 * writes the choices back. Call Initialize once after construction: it fills every combo with the
 * three localized answer strings, then loads the current settings and enables or disables each
 * row. SaveOptions turns each combo's text back into an enum value, stores it, and returns the
 * restart text built by AddRestartOption. Both directions match combo text against the same
 * localized strings, so an answer survives the round trip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MineVio
{
	/// <summary>
	/// The OptionsDebugMessagesControl class contains functionality that allows for the
	/// configuration of Mozart Debug Messages that will be displayed to the user.
	/// </summary>
	public class OptionsDebugMessagesControl : UserControl
	{
		private OfficeAdapters.ApplicationAssistant _applicationAssistant;
		/// <summary>
		/// Holds the restart options as newline-separated text. It is set to empty only by
		/// Initialize, so Initialize must run before AddRestartOption reads its Length.
		/// </summary>
		private String _restartOptions;
		private GroupBox _debugMessageGroup;
		private Label _displayNoDataLabel;
		private Label _persistPartialReportLabel;
		private ComboBox _displayNoDataAnswerCombo;
		private ComboBox _persistPartialReportAnswerCombo;
		private Label _displayResultOverLimitLabel;
		private Label _displayPageOverLimitLabel;
		private Label _cancelAllPromptLabel;
		private Label _continueDeleteWordPowerPointLabel;
		private Label _recreateMissingWorksheetLabel;
		private ComboBox _displayPageOverLimitAnswerCombo;
		private ComboBox _displayResultOverLimitAnswerCombo;
		private ComboBox _recreateMissingWorksheetAnswerCombo;
		private ComboBox _cancelAllPromptAnswerCombo;
		private ComboBox _continueDeleteWordPowerPointAnswerCombo;
		private Label _displayMissingFlashFilesLabel;
		private ComboBox _displayMissingFlashFilesAnswerCombo;
		private Label _closeDocumentForPackageUtilityLabel;
		private ComboBox _closeDocumentForPackageUtilityAnswerCombo;
		/// <summary>
		/// Gets its keywords, navigators and help strings from the control's resources in
		/// InitializeComponent.
		/// </summary>
		private HelpProvider _mozartHelp;
		private Label _allowObjectDeletionLabel;
		private ComboBox _confirmObjectDeletionCombo;


		#region Initialization

		/// <summary>
		/// The OptionsDebugMessageControl constructor.
		/// </summary>
		public OptionsDebugMessagesControl()
		{
			// Builds and lays out the controls only; the combos stay empty until Initialize fills
			// them.
			InitializeComponent();
		}

		/// <summary>
		/// The OptionsDebugMessagesControl Initialize() method.
		/// </summary>
		/// <param name="appAssist"> The Mozart Application Assistant. </param>
		internal void Initialize(OfficeAdapters.ApplicationAssistant appAssist)
		{
			_applicationAssistant = appAssist;
			_restartOptions = "";

			// If either step throws, the message is shown through DisplayEVRELOROfficeError and
			// nothing is rethrown, so the combos may be left partly filled or unselected.
			try
			{
				// This must run first. With the DropDownList style, setting Text selects the
				// matching item, so the answer strings must already be items when
				// PopulateConfigOptions sets them.
				PopulateAnswerCombos();
				PopulateConfigOptions();
			}
			catch (Exception Ex)
			{
				BelraBex.Utils.DisplayEVRELOROfficeError(Ex.Message);
			}
		}

		/// <summary>
		/// The PopulateConfigOptions method.  This method populates all of the combo boxes
		/// that are represent the Debug Messages from configOptions.
		/// </summary>
		internal void PopulateConfigOptions()
		{
			// Each combo is paired with one setting, and SaveOptions writes to the same ten
			// properties in the same pairing. A combo added here must also be added there and in
			// PopulateAnswerCombos and EnableConfigOptions.
			SetAnswerCombo(_displayNoDataAnswerCombo, BelraBex.Kernel.ConfigOptions.MessageDisplayNoData);
			SetAnswerCombo(_persistPartialReportAnswerCombo, BelraBex.Kernel.ConfigOptions.MessagePersistPartialReport);
			SetAnswerCombo(_displayPageOverLimitAnswerCombo, BelraBex.Kernel.ConfigOptions.MessageDisplayPageOverLimit);
			SetAnswerCombo(_displayResultOverLimitAnswerCombo, BelraBex.Kernel.ConfigOptions.MessageDisplayResultOverLimit);
			SetAnswerCombo(_recreateMissingWorksheetAnswerCombo, BelraBex.Kernel.ConfigOptions.MessageRecreateMissingWorksheet);
			SetAnswerCombo(_cancelAllPromptAnswerCombo, BelraBex.Kernel.ConfigOptions.MessageCancelAllPrompt);
			SetAnswerCombo(_continueDeleteWordPowerPointAnswerCombo, BelraBex.Kernel.ConfigOptions.MessageContinueDelete);
			SetAnswerCombo(_displayMissingFlashFilesAnswerCombo, BelraBex.Kernel.ConfigOptions.MessageWarningMissingFlashFiles);
			SetAnswerCombo(_closeDocumentForPackageUtilityAnswerCombo, BelraBex.Kernel.ConfigOptions.MessageCloseDocumentForPackageUtility);
			SetAnswerCombo(_confirmObjectDeletionCombo, BelraBex.Kernel.ConfigOptions.MessageConfirmDeletion);

			// Runs after the values are loaded, so a disabled row still shows its current setting.
			EnableConfigOptions();
		}

		/// <summary>
		/// The EnableConfigOptions method.  This method enables or disables each combo box
		/// and its label according to whether its configOption may be changed.
		/// </summary>
		private void EnableConfigOptions()
		{
			// Each option is looked up by its display-name string, not by the Kernel property. The
			// label copies the combo's state so a locked row is greyed out as a whole.
			_displayNoDataAnswerCombo.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Message Display No Data");
			_displayNoDataLabel.Enabled = _displayNoDataAnswerCombo.Enabled;

			_persistPartialReportAnswerCombo.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Message Persist Partial Report");
			_persistPartialReportLabel.Enabled = _persistPartialReportAnswerCombo.Enabled;

			_displayPageOverLimitAnswerCombo.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Message Display Page Over Limit");
			_displayPageOverLimitLabel.Enabled = _displayPageOverLimitAnswerCombo.Enabled;

			_displayResultOverLimitAnswerCombo.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Message Display Result Over Limit");
			_displayResultOverLimitLabel.Enabled = _displayResultOverLimitAnswerCombo.Enabled;

			_recreateMissingWorksheetAnswerCombo.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Message Recreate Missing Worksheet");
			_recreateMissingWorksheetLabel.Enabled = _recreateMissingWorksheetAnswerCombo.Enabled;

			_cancelAllPromptAnswerCombo.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Message Cancel All Prompt");
			_cancelAllPromptLabel.Enabled = _cancelAllPromptAnswerCombo.Enabled;

			_continueDeleteWordPowerPointAnswerCombo.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Message Continue Delete");
			_continueDeleteWordPowerPointLabel.Enabled = _continueDeleteWordPowerPointAnswerCombo.Enabled;

			_displayMissingFlashFilesAnswerCombo.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Message Missing Flash Files");
			_displayMissingFlashFilesLabel.Enabled = _displayMissingFlashFilesAnswerCombo.Enabled;

			_closeDocumentForPackageUtilityAnswerCombo.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Message Close Document For Pkg Util");
			_closeDocumentForPackageUtilityLabel.Enabled = _closeDocumentForPackageUtilityAnswerCombo.Enabled;

			_confirmObjectDeletionCombo.Enabled = BelraBex.ConfigOptions.EnableConfigOption("Message Confirm Delete");
			_allowObjectDeletionLabel.Enabled = _confirmObjectDeletionCombo.Enabled;
		}

		/// <summary>
		/// The SaveOptions method.  This method saves all of the specified options to the
		/// configOptions.  The user is also specifies if any of these options require that the
		/// user restarts CallaVia.
		/// </summary>
		internal String SaveOptions()
		{
			// All ten settings are written, including disabled rows. A disabled combo still holds
			// the value loaded by PopulateConfigOptions, so its setting is written back unchanged.
			BelraBex.Kernel.ConfigOptions.MessageDisplayNoData = GetAnswerCombo(_displayNoDataAnswerCombo);
			BelraBex.Kernel.ConfigOptions.MessagePersistPartialReport = GetAnswerCombo(_persistPartialReportAnswerCombo);
			BelraBex.Kernel.ConfigOptions.MessageDisplayPageOverLimit = GetAnswerCombo(_displayPageOverLimitAnswerCombo);
			BelraBex.Kernel.ConfigOptions.MessageDisplayResultOverLimit = GetAnswerCombo(_displayResultOverLimitAnswerCombo);
			BelraBex.Kernel.ConfigOptions.MessageRecreateMissingWorksheet = GetAnswerCombo(_recreateMissingWorksheetAnswerCombo);
			BelraBex.Kernel.ConfigOptions.MessageCancelAllPrompt = GetAnswerCombo(_cancelAllPromptAnswerCombo);
			BelraBex.Kernel.ConfigOptions.MessageContinueDelete = GetAnswerCombo(_continueDeleteWordPowerPointAnswerCombo);
			BelraBex.Kernel.ConfigOptions.MessageWarningMissingFlashFiles = GetAnswerCombo(_displayMissingFlashFilesAnswerCombo);
			BelraBex.Kernel.ConfigOptions.MessageCloseDocumentForPackageUtility = GetAnswerCombo(_closeDocumentForPackageUtilityAnswerCombo);
			BelraBex.Kernel.ConfigOptions.MessageConfirmDeletion = GetAnswerCombo(_confirmObjectDeletionCombo);

			// This method adds nothing to the restart text; it only returns what AddRestartOption
			// has gathered since Initialize.
			return _restartOptions;
		}

		/// <summary>
		/// The AddRestartOption() method.  This method adds the option into the already created
		/// restart options string.
		/// </summary>
		/// <param name="option"> The option that will be added to the restart string. </param>
		internal void AddRestartOption(String option)
		{
			// An empty option is ignored, so no blank line is added. A null option would throw on
			// Length.
			if (option.Length == 0)
			{
				return;
			}

			// No separator goes before the first entry. For example, adding "A" then "B" gives
			// "A", a NewLine, then "B", with nothing trailing. Repeated options are not filtered.
			if (_restartOptions.Length == 0)
			{
				_restartOptions = option;
			}
			else
			{
				_restartOptions += System.Environment.NewLine + option;
			}
		}

		/// <summary>
		/// The PopulateAnswerCombos method.  This method initially populates all of the answerCombo
		/// objects with the Yes, No, & ASK options.
		/// </summary>
		private void PopulateAnswerCombos()
		{
			// The order is Yes, No, Ask, and the strings are the same ones that SetAnswerCombo
			// writes and GetAnswerCombo compares against. One array is shared by all ten combos.
			String []answerArray = {BelraBex.Utils.GetEVRELOROfficeString("MOZ_ANSWER_YES"),
									BelraBex.Utils.GetEVRELOROfficeString("MOZ_ANSWER_NO"),
									BelraBex.Utils.GetEVRELOROfficeString("MOZ_ANSWER_ASK")};

			_displayNoDataAnswerCombo.Items.AddRange(answerArray);
			_persistPartialReportAnswerCombo.Items.AddRange(answerArray);
			_displayPageOverLimitAnswerCombo.Items.AddRange(answerArray);
			_displayResultOverLimitAnswerCombo.Items.AddRange(answerArray);
			_recreateMissingWorksheetAnswerCombo.Items.AddRange(answerArray);
			_cancelAllPromptAnswerCombo.Items.AddRange(answerArray);
			_continueDeleteWordPowerPointAnswerCombo.Items.AddRange(answerArray);
			_displayMissingFlashFilesAnswerCombo.Items.AddRange(answerArray);
			_closeDocumentForPackageUtilityAnswerCombo.Items.AddRange(answerArray);
			_confirmObjectDeletionCombo.Items.AddRange(answerArray);
		}

		/// <summary>
		/// The SetAnswerCombo method.  This method sets the answerCombo to the appropriate configOption.
		/// </summary>
		/// <param name="answerCombo"> The combo box that contains the Yes, No, and Ask options. </param>
		/// <param name="answer"> The answer that is specified in the configOption. </param>
		private void SetAnswerCombo(ComboBox answerCombo, BelraBex.EnumDialogQuestionAnswers answer)
		{
			// Any value other than YES or NO, including ASK or an unexpected enum value, falls
			// through to show Ask.
			if (answer == BelraBex.EnumDialogQuestionAnswers.QUESTION_ANSWER_YES)
			{
				answerCombo.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_ANSWER_YES");
			}
			else if (answer == BelraBex.EnumDialogQuestionAnswers.QUESTION_ANSWER_NO)
			{
				answerCombo.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_ANSWER_NO");
			}
			else
			{
				answerCombo.Text = BelraBex.Utils.GetEVRELOROfficeString("MOZ_ANSWER_ASK");
			}
		}

		/// <summary>
		/// The GetAnswerCombo method.  This method returns the correct configOption Enum for the
		/// answerCombo currently selected.
		/// </summary>
		/// <param name="answerCombo"> The combo box that contains the Yes, No, and Ask options. </param>
		/// <returns> The correct Enumeration based on what answerCombo contains. </returns>
		private BelraBex.EnumDialogQuestionAnswers GetAnswerCombo(ComboBox answerCombo)
		{
			// The localized strings are fetched again for each comparison. Any text matching
			// neither Yes nor No, including the empty text of a combo with no selection, becomes
			// ASK. For example, a combo showing "No" returns QUESTION_ANSWER_NO.
			if (answerCombo.Text == BelraBex.Utils.GetEVRELOROfficeString("MOZ_ANSWER_YES"))
			{
				return BelraBex.EnumDialogQuestionAnswers.QUESTION_ANSWER_YES;
			}
			else if (answerCombo.Text == BelraBex.Utils.GetEVRELOROfficeString("MOZ_ANSWER_NO"))
			{
				return BelraBex.EnumDialogQuestionAnswers.QUESTION_ANSWER_NO;
			}
			else
			{
				return BelraBex.EnumDialogQuestionAnswers.QUESTION_ANSWER_ASK;
			}
		}

		#endregion

		#region Designer Code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Component Designer generated code
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsDebugMessagesControl));
			this._mozartHelp = new System.Windows.Forms.HelpProvider();
			this._debugMessageGroup = new System.Windows.Forms.GroupBox();
			this._allowObjectDeletionLabel = new System.Windows.Forms.Label();
			this._confirmObjectDeletionCombo = new System.Windows.Forms.ComboBox();
			this._closeDocumentForPackageUtilityLabel = new System.Windows.Forms.Label();
			this._closeDocumentForPackageUtilityAnswerCombo = new System.Windows.Forms.ComboBox();
			this._displayMissingFlashFilesLabel = new System.Windows.Forms.Label();
			this._displayMissingFlashFilesAnswerCombo = new System.Windows.Forms.ComboBox();
			this._displayResultOverLimitAnswerCombo = new System.Windows.Forms.ComboBox();
			this._displayPageOverLimitAnswerCombo = new System.Windows.Forms.ComboBox();
			this._recreateMissingWorksheetLabel = new System.Windows.Forms.Label();
			this._continueDeleteWordPowerPointLabel = new System.Windows.Forms.Label();
			this._cancelAllPromptLabel = new System.Windows.Forms.Label();
			this._displayPageOverLimitLabel = new System.Windows.Forms.Label();
			this._displayResultOverLimitLabel = new System.Windows.Forms.Label();
			this._persistPartialReportAnswerCombo = new System.Windows.Forms.ComboBox();
			this._displayNoDataAnswerCombo = new System.Windows.Forms.ComboBox();
			this._persistPartialReportLabel = new System.Windows.Forms.Label();
			this._displayNoDataLabel = new System.Windows.Forms.Label();
			this._recreateMissingWorksheetAnswerCombo = new System.Windows.Forms.ComboBox();
			this._cancelAllPromptAnswerCombo = new System.Windows.Forms.ComboBox();
			this._continueDeleteWordPowerPointAnswerCombo = new System.Windows.Forms.ComboBox();
			this._debugMessageGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _mozartHelp
			// 
			resources.ApplyResources(this._mozartHelp, "_mozartHelp");
			// 
			// _debugMessageGroup
			// 
			resources.ApplyResources(this._debugMessageGroup, "_debugMessageGroup");
			this._debugMessageGroup.Controls.Add(this._allowObjectDeletionLabel);
			this._debugMessageGroup.Controls.Add(this._confirmObjectDeletionCombo);
			this._debugMessageGroup.Controls.Add(this._closeDocumentForPackageUtilityLabel);
			this._debugMessageGroup.Controls.Add(this._closeDocumentForPackageUtilityAnswerCombo);
			this._debugMessageGroup.Controls.Add(this._displayMissingFlashFilesLabel);
			this._debugMessageGroup.Controls.Add(this._displayMissingFlashFilesAnswerCombo);
			this._debugMessageGroup.Controls.Add(this._displayResultOverLimitAnswerCombo);
			this._debugMessageGroup.Controls.Add(this._displayPageOverLimitAnswerCombo);
			this._debugMessageGroup.Controls.Add(this._recreateMissingWorksheetLabel);
			this._debugMessageGroup.Controls.Add(this._continueDeleteWordPowerPointLabel);
			this._debugMessageGroup.Controls.Add(this._cancelAllPromptLabel);
			this._debugMessageGroup.Controls.Add(this._displayPageOverLimitLabel);
			this._debugMessageGroup.Controls.Add(this._displayResultOverLimitLabel);
			this._debugMessageGroup.Controls.Add(this._persistPartialReportAnswerCombo);
			this._debugMessageGroup.Controls.Add(this._displayNoDataAnswerCombo);
			this._debugMessageGroup.Controls.Add(this._persistPartialReportLabel);
			this._debugMessageGroup.Controls.Add(this._displayNoDataLabel);
			this._debugMessageGroup.Controls.Add(this._recreateMissingWorksheetAnswerCombo);
			this._debugMessageGroup.Controls.Add(this._cancelAllPromptAnswerCombo);
			this._debugMessageGroup.Controls.Add(this._continueDeleteWordPowerPointAnswerCombo);
			this._mozartHelp.SetHelpKeyword(this._debugMessageGroup, resources.GetString("_debugMessageGroup.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._debugMessageGroup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_debugMessageGroup.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._debugMessageGroup, resources.GetString("_debugMessageGroup.HelpString"));
			this._debugMessageGroup.Name = "_debugMessageGroup";
			this._mozartHelp.SetShowHelp(this._debugMessageGroup, ((bool)(resources.GetObject("_debugMessageGroup.ShowHelp"))));
			this._debugMessageGroup.TabStop = false;
			// 
			// _allowObjectDeletionLabel
			// 
			resources.ApplyResources(this._allowObjectDeletionLabel, "_allowObjectDeletionLabel");
			this._mozartHelp.SetHelpKeyword(this._allowObjectDeletionLabel, resources.GetString("_allowObjectDeletionLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._allowObjectDeletionLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_allowObjectDeletionLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._allowObjectDeletionLabel, resources.GetString("_allowObjectDeletionLabel.HelpString"));
			this._allowObjectDeletionLabel.Name = "_allowObjectDeletionLabel";
			this._mozartHelp.SetShowHelp(this._allowObjectDeletionLabel, ((bool)(resources.GetObject("_allowObjectDeletionLabel.ShowHelp"))));
			// 
			// _confirmObjectDeletionCombo
			// 
			resources.ApplyResources(this._confirmObjectDeletionCombo, "_confirmObjectDeletionCombo");
			this._confirmObjectDeletionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpKeyword(this._confirmObjectDeletionCombo, resources.GetString("_confirmObjectDeletionCombo.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._confirmObjectDeletionCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_confirmObjectDeletionCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._confirmObjectDeletionCombo, resources.GetString("_confirmObjectDeletionCombo.HelpString"));
			this._confirmObjectDeletionCombo.Name = "_confirmObjectDeletionCombo";
			this._mozartHelp.SetShowHelp(this._confirmObjectDeletionCombo, ((bool)(resources.GetObject("_confirmObjectDeletionCombo.ShowHelp"))));
			// 
			// _closeDocumentForPackageUtilityLabel
			// 
			resources.ApplyResources(this._closeDocumentForPackageUtilityLabel, "_closeDocumentForPackageUtilityLabel");
			this._mozartHelp.SetHelpKeyword(this._closeDocumentForPackageUtilityLabel, resources.GetString("_closeDocumentForPackageUtilityLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._closeDocumentForPackageUtilityLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_closeDocumentForPackageUtilityLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._closeDocumentForPackageUtilityLabel, resources.GetString("_closeDocumentForPackageUtilityLabel.HelpString"));
			this._closeDocumentForPackageUtilityLabel.Name = "_closeDocumentForPackageUtilityLabel";
			this._mozartHelp.SetShowHelp(this._closeDocumentForPackageUtilityLabel, ((bool)(resources.GetObject("_closeDocumentForPackageUtilityLabel.ShowHelp"))));
			// 
			// _closeDocumentForPackageUtilityAnswerCombo
			// 
			resources.ApplyResources(this._closeDocumentForPackageUtilityAnswerCombo, "_closeDocumentForPackageUtilityAnswerCombo");
			this._closeDocumentForPackageUtilityAnswerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpKeyword(this._closeDocumentForPackageUtilityAnswerCombo, resources.GetString("_closeDocumentForPackageUtilityAnswerCombo.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._closeDocumentForPackageUtilityAnswerCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_closeDocumentForPackageUtilityAnswerCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._closeDocumentForPackageUtilityAnswerCombo, resources.GetString("_closeDocumentForPackageUtilityAnswerCombo.HelpString"));
			this._closeDocumentForPackageUtilityAnswerCombo.Name = "_closeDocumentForPackageUtilityAnswerCombo";
			this._mozartHelp.SetShowHelp(this._closeDocumentForPackageUtilityAnswerCombo, ((bool)(resources.GetObject("_closeDocumentForPackageUtilityAnswerCombo.ShowHelp"))));
			// 
			// _displayMissingFlashFilesLabel
			// 
			resources.ApplyResources(this._displayMissingFlashFilesLabel, "_displayMissingFlashFilesLabel");
			this._mozartHelp.SetHelpKeyword(this._displayMissingFlashFilesLabel, resources.GetString("_displayMissingFlashFilesLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._displayMissingFlashFilesLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_displayMissingFlashFilesLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._displayMissingFlashFilesLabel, resources.GetString("_displayMissingFlashFilesLabel.HelpString"));
			this._displayMissingFlashFilesLabel.Name = "_displayMissingFlashFilesLabel";
			this._mozartHelp.SetShowHelp(this._displayMissingFlashFilesLabel, ((bool)(resources.GetObject("_displayMissingFlashFilesLabel.ShowHelp"))));
			// 
			// _displayMissingFlashFilesAnswerCombo
			// 
			resources.ApplyResources(this._displayMissingFlashFilesAnswerCombo, "_displayMissingFlashFilesAnswerCombo");
			this._displayMissingFlashFilesAnswerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpKeyword(this._displayMissingFlashFilesAnswerCombo, resources.GetString("_displayMissingFlashFilesAnswerCombo.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._displayMissingFlashFilesAnswerCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_displayMissingFlashFilesAnswerCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._displayMissingFlashFilesAnswerCombo, resources.GetString("_displayMissingFlashFilesAnswerCombo.HelpString"));
			this._displayMissingFlashFilesAnswerCombo.Name = "_displayMissingFlashFilesAnswerCombo";
			this._mozartHelp.SetShowHelp(this._displayMissingFlashFilesAnswerCombo, ((bool)(resources.GetObject("_displayMissingFlashFilesAnswerCombo.ShowHelp"))));
			// 
			// _displayResultOverLimitAnswerCombo
			// 
			resources.ApplyResources(this._displayResultOverLimitAnswerCombo, "_displayResultOverLimitAnswerCombo");
			this._displayResultOverLimitAnswerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpKeyword(this._displayResultOverLimitAnswerCombo, resources.GetString("_displayResultOverLimitAnswerCombo.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._displayResultOverLimitAnswerCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_displayResultOverLimitAnswerCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._displayResultOverLimitAnswerCombo, resources.GetString("_displayResultOverLimitAnswerCombo.HelpString"));
			this._displayResultOverLimitAnswerCombo.Name = "_displayResultOverLimitAnswerCombo";
			this._mozartHelp.SetShowHelp(this._displayResultOverLimitAnswerCombo, ((bool)(resources.GetObject("_displayResultOverLimitAnswerCombo.ShowHelp"))));
			// 
			// _displayPageOverLimitAnswerCombo
			// 
			resources.ApplyResources(this._displayPageOverLimitAnswerCombo, "_displayPageOverLimitAnswerCombo");
			this._displayPageOverLimitAnswerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpKeyword(this._displayPageOverLimitAnswerCombo, resources.GetString("_displayPageOverLimitAnswerCombo.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._displayPageOverLimitAnswerCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_displayPageOverLimitAnswerCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._displayPageOverLimitAnswerCombo, resources.GetString("_displayPageOverLimitAnswerCombo.HelpString"));
			this._displayPageOverLimitAnswerCombo.Name = "_displayPageOverLimitAnswerCombo";
			this._mozartHelp.SetShowHelp(this._displayPageOverLimitAnswerCombo, ((bool)(resources.GetObject("_displayPageOverLimitAnswerCombo.ShowHelp"))));
			// 
			// _recreateMissingWorksheetLabel
			// 
			resources.ApplyResources(this._recreateMissingWorksheetLabel, "_recreateMissingWorksheetLabel");
			this._mozartHelp.SetHelpKeyword(this._recreateMissingWorksheetLabel, resources.GetString("_recreateMissingWorksheetLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._recreateMissingWorksheetLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_recreateMissingWorksheetLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._recreateMissingWorksheetLabel, resources.GetString("_recreateMissingWorksheetLabel.HelpString"));
			this._recreateMissingWorksheetLabel.Name = "_recreateMissingWorksheetLabel";
			this._mozartHelp.SetShowHelp(this._recreateMissingWorksheetLabel, ((bool)(resources.GetObject("_recreateMissingWorksheetLabel.ShowHelp"))));
			// 
			// _continueDeleteWordPowerPointLabel
			// 
			resources.ApplyResources(this._continueDeleteWordPowerPointLabel, "_continueDeleteWordPowerPointLabel");
			this._mozartHelp.SetHelpKeyword(this._continueDeleteWordPowerPointLabel, resources.GetString("_continueDeleteWordPowerPointLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._continueDeleteWordPowerPointLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_continueDeleteWordPowerPointLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._continueDeleteWordPowerPointLabel, resources.GetString("_continueDeleteWordPowerPointLabel.HelpString"));
			this._continueDeleteWordPowerPointLabel.Name = "_continueDeleteWordPowerPointLabel";
			this._mozartHelp.SetShowHelp(this._continueDeleteWordPowerPointLabel, ((bool)(resources.GetObject("_continueDeleteWordPowerPointLabel.ShowHelp"))));
			// 
			// _cancelAllPromptLabel
			// 
			resources.ApplyResources(this._cancelAllPromptLabel, "_cancelAllPromptLabel");
			this._mozartHelp.SetHelpKeyword(this._cancelAllPromptLabel, resources.GetString("_cancelAllPromptLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._cancelAllPromptLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_cancelAllPromptLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._cancelAllPromptLabel, resources.GetString("_cancelAllPromptLabel.HelpString"));
			this._cancelAllPromptLabel.Name = "_cancelAllPromptLabel";
			this._mozartHelp.SetShowHelp(this._cancelAllPromptLabel, ((bool)(resources.GetObject("_cancelAllPromptLabel.ShowHelp"))));
			// 
			// _displayPageOverLimitLabel
			// 
			resources.ApplyResources(this._displayPageOverLimitLabel, "_displayPageOverLimitLabel");
			this._mozartHelp.SetHelpKeyword(this._displayPageOverLimitLabel, resources.GetString("_displayPageOverLimitLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._displayPageOverLimitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_displayPageOverLimitLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._displayPageOverLimitLabel, resources.GetString("_displayPageOverLimitLabel.HelpString"));
			this._displayPageOverLimitLabel.Name = "_displayPageOverLimitLabel";
			this._mozartHelp.SetShowHelp(this._displayPageOverLimitLabel, ((bool)(resources.GetObject("_displayPageOverLimitLabel.ShowHelp"))));
			// 
			// _displayResultOverLimitLabel
			// 
			resources.ApplyResources(this._displayResultOverLimitLabel, "_displayResultOverLimitLabel");
			this._mozartHelp.SetHelpKeyword(this._displayResultOverLimitLabel, resources.GetString("_displayResultOverLimitLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._displayResultOverLimitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_displayResultOverLimitLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._displayResultOverLimitLabel, resources.GetString("_displayResultOverLimitLabel.HelpString"));
			this._displayResultOverLimitLabel.Name = "_displayResultOverLimitLabel";
			this._mozartHelp.SetShowHelp(this._displayResultOverLimitLabel, ((bool)(resources.GetObject("_displayResultOverLimitLabel.ShowHelp"))));
			// 
			// _persistPartialReportAnswerCombo
			// 
			resources.ApplyResources(this._persistPartialReportAnswerCombo, "_persistPartialReportAnswerCombo");
			this._persistPartialReportAnswerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpKeyword(this._persistPartialReportAnswerCombo, resources.GetString("_persistPartialReportAnswerCombo.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._persistPartialReportAnswerCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_persistPartialReportAnswerCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._persistPartialReportAnswerCombo, resources.GetString("_persistPartialReportAnswerCombo.HelpString"));
			this._persistPartialReportAnswerCombo.Name = "_persistPartialReportAnswerCombo";
			this._mozartHelp.SetShowHelp(this._persistPartialReportAnswerCombo, ((bool)(resources.GetObject("_persistPartialReportAnswerCombo.ShowHelp"))));
			// 
			// _displayNoDataAnswerCombo
			// 
			resources.ApplyResources(this._displayNoDataAnswerCombo, "_displayNoDataAnswerCombo");
			this._displayNoDataAnswerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpKeyword(this._displayNoDataAnswerCombo, resources.GetString("_displayNoDataAnswerCombo.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._displayNoDataAnswerCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_displayNoDataAnswerCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._displayNoDataAnswerCombo, resources.GetString("_displayNoDataAnswerCombo.HelpString"));
			this._displayNoDataAnswerCombo.Name = "_displayNoDataAnswerCombo";
			this._mozartHelp.SetShowHelp(this._displayNoDataAnswerCombo, ((bool)(resources.GetObject("_displayNoDataAnswerCombo.ShowHelp"))));
			// 
			// _persistPartialReportLabel
			// 
			resources.ApplyResources(this._persistPartialReportLabel, "_persistPartialReportLabel");
			this._mozartHelp.SetHelpKeyword(this._persistPartialReportLabel, resources.GetString("_persistPartialReportLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._persistPartialReportLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_persistPartialReportLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._persistPartialReportLabel, resources.GetString("_persistPartialReportLabel.HelpString"));
			this._persistPartialReportLabel.Name = "_persistPartialReportLabel";
			this._mozartHelp.SetShowHelp(this._persistPartialReportLabel, ((bool)(resources.GetObject("_persistPartialReportLabel.ShowHelp"))));
			// 
			// _displayNoDataLabel
			// 
			resources.ApplyResources(this._displayNoDataLabel, "_displayNoDataLabel");
			this._mozartHelp.SetHelpKeyword(this._displayNoDataLabel, resources.GetString("_displayNoDataLabel.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._displayNoDataLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_displayNoDataLabel.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._displayNoDataLabel, resources.GetString("_displayNoDataLabel.HelpString"));
			this._displayNoDataLabel.Name = "_displayNoDataLabel";
			this._mozartHelp.SetShowHelp(this._displayNoDataLabel, ((bool)(resources.GetObject("_displayNoDataLabel.ShowHelp"))));
			// 
			// _recreateMissingWorksheetAnswerCombo
			// 
			resources.ApplyResources(this._recreateMissingWorksheetAnswerCombo, "_recreateMissingWorksheetAnswerCombo");
			this._recreateMissingWorksheetAnswerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpKeyword(this._recreateMissingWorksheetAnswerCombo, resources.GetString("_recreateMissingWorksheetAnswerCombo.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._recreateMissingWorksheetAnswerCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_recreateMissingWorksheetAnswerCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._recreateMissingWorksheetAnswerCombo, resources.GetString("_recreateMissingWorksheetAnswerCombo.HelpString"));
			this._recreateMissingWorksheetAnswerCombo.Name = "_recreateMissingWorksheetAnswerCombo";
			this._mozartHelp.SetShowHelp(this._recreateMissingWorksheetAnswerCombo, ((bool)(resources.GetObject("_recreateMissingWorksheetAnswerCombo.ShowHelp"))));
			// 
			// _cancelAllPromptAnswerCombo
			// 
			resources.ApplyResources(this._cancelAllPromptAnswerCombo, "_cancelAllPromptAnswerCombo");
			this._cancelAllPromptAnswerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpKeyword(this._cancelAllPromptAnswerCombo, resources.GetString("_cancelAllPromptAnswerCombo.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._cancelAllPromptAnswerCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_cancelAllPromptAnswerCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._cancelAllPromptAnswerCombo, resources.GetString("_cancelAllPromptAnswerCombo.HelpString"));
			this._cancelAllPromptAnswerCombo.Name = "_cancelAllPromptAnswerCombo";
			this._mozartHelp.SetShowHelp(this._cancelAllPromptAnswerCombo, ((bool)(resources.GetObject("_cancelAllPromptAnswerCombo.ShowHelp"))));
			// 
			// _continueDeleteWordPowerPointAnswerCombo
			// 
			resources.ApplyResources(this._continueDeleteWordPowerPointAnswerCombo, "_continueDeleteWordPowerPointAnswerCombo");
			this._continueDeleteWordPowerPointAnswerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._mozartHelp.SetHelpKeyword(this._continueDeleteWordPowerPointAnswerCombo, resources.GetString("_continueDeleteWordPowerPointAnswerCombo.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this._continueDeleteWordPowerPointAnswerCombo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_continueDeleteWordPowerPointAnswerCombo.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this._continueDeleteWordPowerPointAnswerCombo, resources.GetString("_continueDeleteWordPowerPointAnswerCombo.HelpString"));
			this._continueDeleteWordPowerPointAnswerCombo.Name = "_continueDeleteWordPowerPointAnswerCombo";
			this._mozartHelp.SetShowHelp(this._continueDeleteWordPowerPointAnswerCombo, ((bool)(resources.GetObject("_continueDeleteWordPowerPointAnswerCombo.ShowHelp"))));
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._debugMessageGroup);
			this._mozartHelp.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this._mozartHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this._mozartHelp.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "OptionsDebugMessagesControl";
			this._mozartHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this._debugMessageGroup.ResumeLayout(false);
			this.ResumeLayout(false);
                           
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The controls are children of this control and are disposed by the base class; only
			// the designer container is released here.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// This runs whether or not disposing is true, so the base control always gets to clean
			// up its own handle.
			base.Dispose( disposing );
		}
	}
}
