/*
 * Shows a modal dialog for answering an attribute-expression or metric-expression prompt. It hosts
 * one expression control for each kind and hides whichever the prompt does not use. Callers pick
 * an Initialize overload before showing the form, and that overload decides whether Load queues a
 * background load (an initial attribute answer or hierarchy was stored) or enables the dialog at
 * once. A background load fills the prompt's available attribute list through
 * Kernel.GetHierarchyAttributes, then returns to the UI thread through Invoke to initialize the
 * visible control, re-enable Cancel and restore the cursor saved in Load. OK closes with
 * DialogResult.OK only when the attribute control, if visible, accepts its answer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using BelraBex;

namespace MineVio
{
	[ComVisible(false)]
	internal class PromptAttributeDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// The prompt passed to the last Initialize call; every later step reads and writes its
		/// AttrExpressionPrompt or MetricExpressionPrompt.
		/// </summary>
		private BelraBex.Prompt _prompt;

		/// <summary>
		/// Cursor in effect when Load ran; EnableDialog or RestoreControlsAfterFailedLoad puts it
		/// back once loading ends.
		/// </summary>
		private Cursor _cursor;
		
		/// <summary>
		/// Non-null only after the attribute-answer overload of Initialize, and it makes Load
		/// choose LoadFormAsyncFromAttribute.
		/// </summary>
		private BelraBex.PromptAttributeAnswer _initialAttributeAnswer = null;

		/// <summary>
		/// Set by the hierarchy overload of Initialize; when there is no initial attribute answer,
		/// a non-null value makes Load choose LoadFormAsyncFromHierarchy.
		/// </summary>
		private BelraBex.PromptObjectInfo _initialHierarchy = null;

		/// <summary>
		/// Created once in the constructor so worker threads can Invoke EnableDialog on the UI
		/// thread.
		/// </summary>
		private DelegateEnableControls _enableControlsDelegate;
		internal delegate void DelegateEnableControls ();

		/// <summary>
		/// Several Initialize overloads and LoadFormAsyncFromHierarchy replace this with the
		/// prompt's own answer, so AttributeAnswer may return that shared object rather than this
		/// new one.
		/// </summary>
		private BelraBex.PromptAttributeAnswer _attributeAnswer = new BelraBex.PromptAttributeAnswer();
		public BelraBex.PromptAttributeAnswer AttributeAnswer
		{
			get
			{
				return _attributeAnswer;
			}
		}

		/// <summary>
		/// The metric overload of Initialize assigns this instance to the prompt's
		/// MetricExpressionPrompt, so the prompt and MetricAnswer refer to the same object.
		/// </summary>
		private BelraBex.PromptMetricAnswer _metricAnswer = new BelraBex.PromptMetricAnswer();
		public BelraBex.PromptMetricAnswer MetricAnswer
		{
			get
			{
				return _metricAnswer;
			}
		}

		private System.Windows.Forms.Button _okButton;
		public System.Windows.Forms.Button OkButton
		{
			get
			{
				return _okButton;
			}
		}
		private System.Windows.Forms.Button _cancelButton;
		private PromptAttrExpressionControl _promptAttrExpressionControl;
        private PromptMetricExpressionControl _promptMetricExpressionControl;

		public PromptAttributeDialog()
		{
			InitializeComponent();
			_enableControlsDelegate = new DelegateEnableControls(EnableDialog);
		}

		/// <summary>
		/// Used when the attribute list comes from a hierarchy. The list is emptied here and
		/// refilled in the background by LoadFormAsyncFromHierarchy after Load. Errors are shown to
		/// the user and leave the dialog partly set up.
		/// </summary>
		internal void Initialize(BelraBex.Prompt prompt, BelraBex.PromptObjectInfo hierarchy)
		{
			_prompt = prompt;

			try
			{
				this.Text = _prompt.Title;
				// This class never re-enables OK; the public OkButton property exposes the button
				// to other code.
				_okButton.Enabled = false;
                _initialHierarchy = hierarchy;
                _promptMetricExpressionControl.Visible = false;

				_attributeAnswer = _prompt.AttrExpressionPrompt.AttributeAnswer;
				_prompt.AttrExpressionPrompt.AvailableAttributes.Clear();

				this.Text = _prompt.Title;
			}
			catch (System.Exception e)
			{
				Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}

		/// <summary>
		/// Chooses the expression control by prompt type and initializes it at once. This overload
		/// stores no initial answer or hierarchy, so on a fresh dialog Load calls EnableDialog
		/// directly, which initializes the visible control again.
		/// </summary>
		internal void Initialize(BelraBex.Prompt prompt)
		{
			_prompt = prompt;

			try
			{
				this.Text = _prompt.Title;
				_okButton.Enabled = false;

				_attributeAnswer = _prompt.AttrExpressionPrompt.AttributeAnswer;

				this.Text = _prompt.Title;

                if (_prompt.PromptType == EnumMOIPromptType.MOIPromptTypeMetricExpression)
                {
                    _promptAttrExpressionControl.Visible = false;
                    _promptMetricExpressionControl.Initialize(prompt);
                }
                else
                {					
                    _promptMetricExpressionControl.Visible = false;
                    _promptAttrExpressionControl.Initialize(prompt);
                }
			}
            catch (System.Exception e)
            {
                Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}

        /// <summary>
        /// Keeps the caller's answer as _initialAttributeAnswer, which sends Load to
        /// LoadFormAsyncFromAttribute; the expression control is initialized only after that load.
        /// </summary>
        internal void Initialize(BelraBex.Prompt prompt, BelraBex.PromptAttributeAnswer attributeAnswer)
		{
			_prompt = prompt;

			try
			{
				this.Text = _prompt.Title;
				_okButton.Enabled = false;
                _promptMetricExpressionControl.Visible = false;
				
				attributeAnswer.Copy(_attributeAnswer);
				_initialAttributeAnswer = attributeAnswer;
			}
			catch (System.Exception e)
			{
				Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}

        /// <summary>
        /// Sets up the metric control at once. After Copy, the dialog's own _metricAnswer is put on
        /// the prompt, so the control works on the object that MetricAnswer exposes.
        /// </summary>
        internal void Initialize(BelraBex.Prompt prompt, BelraBex.PromptMetricAnswer metricAnswer)
		{
			_prompt = prompt;

			try
			{
				this.Text = _prompt.Title;
				_okButton.Enabled = false;
                _promptAttrExpressionControl.Visible = false;
				
				metricAnswer.Copy(_metricAnswer);
                _prompt.MetricExpressionPrompt.MetricAnswer = _metricAnswer;

                _promptMetricExpressionControl.Initialize(prompt);
			}
			catch (System.Exception e)
			{
				Utils.DisplayEVRELOROfficeError(e.Message);
			}
		}

        /// <summary>
        /// Fixes the form height for the chosen operator, but only when the form is 360 pixels tall
        /// or less. In and Not In get 360 with a 280 expression control, Between and Not Between
        /// get 288 with 200, and any other operator gets 240 with 168. A taller form is left
        /// unchanged, and errors are only logged.
        /// </summary>
        internal void SetSize(BelraBex.PromptQualifierInfo qualInfo, BelraBex.EnumMOIOperatorType operatorType)
		{
            try
            {
                System.Drawing.Size size = this.Size;
                size = this.Size;
                System.Drawing.Size minSize = this.MinimumSize;
                System.Drawing.Size exprSize = _promptAttrExpressionControl.Size;
                if (size.Height <= 360)
                {
                    // Dropping the bottom anchor first keeps the form resize from stretching the
                    // expression control; the full anchor comes back after the control's own
                    // height is set.
                    _promptAttrExpressionControl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                    if (operatorType == EnumMOIOperatorType.MOIOperatorTypeIn
                        || operatorType == EnumMOIOperatorType.MOIOperatorTypeNotIn)
                    {
                        size.Height = 360;
                        minSize.Height = 360;
                        exprSize.Height = 280;
                    }
                    else if (operatorType == EnumMOIOperatorType.MOIOperatorTypeBetween
                        || operatorType == EnumMOIOperatorType.MOIOperatorTypeNotBetween)
                    {
                        size.Height = 288;
                        minSize.Height = 288;
                        exprSize.Height = 200;
                    }
                    else
                    {
                         size.Height = 240;
                        minSize.Height = 240;
                         exprSize.Height = 168;
                    }
                    // MinimumSize goes first because setting Size while an older, larger minimum
                    // is in force would clamp the height: 240 under a 360 minimum stays 360.
                    this.MinimumSize = minSize;
                    this.Size = size;
                    _promptAttrExpressionControl.Size = exprSize;
                    _promptAttrExpressionControl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
                }
            }
            catch (System.Exception e)
            {
                Logger.WriteLogEntry("Prompt", "Error", "MineVio.PromptAttributeDialog.SetSize", e.Message);
            }
        }

        private void _cancelButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Only the attribute control is validated. When it refuses the answer the dialog stays
        /// open, and a visible metric control is accepted without a check.
        /// </summary>
        private void _okButton_Click(object sender, System.EventArgs e)
        {
            bool success;
            BelraBex.PromptAttributeAnswer attributeAnswer;
            if (_prompt.PromptType != EnumMOIPromptType.MOIPromptTypeMetricExpression)
            {
                attributeAnswer = _prompt.AttrExpressionPrompt.AttributeAnswer;
            }
            success = true;
            if (_promptAttrExpressionControl.Visible)
            {
                success = _promptAttrExpressionControl.ValidateAnswer();
            }
            if (!success)
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Applies the same height rules as SetSize on every resize, but picks 360 when the
        /// answer's qualifier shows the localized elements name instead of checking for In or Not
        /// In. It changes only MinimumSize; a minimum above the current height makes Windows Forms
        /// enlarge the form, which raises this event again with the same result.
        /// </summary>
        private void PromptAttributeDialog_SizeChanged(object sender, System.EventArgs e)
        {
            System.Drawing.Size size = this.Size;
            size = this.Size;
            System.Drawing.Size minSize = this.MinimumSize;
            System.Drawing.Size exprSize = _promptAttrExpressionControl.Size;
            if (size.Height <= 360)
            {
                _promptAttrExpressionControl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                if (_attributeAnswer.Qualifier != null && _attributeAnswer.Qualifier.DisplayName == Utils.GetEVRELOROfficeString("MOZ_ELEMENTS"))
                {
                    size.Height = 360;
                    minSize.Height = 360;
                    exprSize.Height = 280;
                }
                else if (_attributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeBetween 
                    || _attributeAnswer.Operator == EnumMOIOperatorType.MOIOperatorTypeNotBetween)
                {
                    size.Height = 288;
                    minSize.Height = 288;
                    exprSize.Height = 200;
                }
                else
                {
                     size.Height = 240;
                    minSize.Height = 240;
                     exprSize.Height = 168;
                }
                this.MinimumSize = minSize;
                _promptAttrExpressionControl.Size = exprSize;
                _promptAttrExpressionControl.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            }
        }

		#region Initialize Dialog Member Functions
		/// <summary>
		/// Only Cancel is toggled; OK keeps whatever state Initialize gave it.
		/// </summary>
		private void EnableControls(bool enable)
		{
			_cancelButton.Enabled = enable;
		}

		/// <summary>
		/// Runs on the UI thread, either directly from Load or through Invoke after a background
		/// load, so the visible control is initialized with the attribute list that load produced.
		/// </summary>
		private void EnableDialog()
		{
            if (_promptAttrExpressionControl.Visible)
            {
                _promptAttrExpressionControl.Initialize(_prompt);
            }
            else if (_promptMetricExpressionControl.Visible)
            {
                _promptMetricExpressionControl.Initialize(_prompt);
            }
			EnableControls(true);	
			this.Cursor = _cursor;
		}

		#endregion 
		#region Load Attributes Async

		/// <summary>
		/// Shows the wait cursor and disables Cancel before choosing a load path. An initial
		/// attribute answer wins over an initial hierarchy, and with neither the dialog is enabled
		/// at once.
		/// </summary>
		private void PromptAttributeDialog_Load(object sender, System.EventArgs e)
		{
			try
			{
				_cursor = this.Cursor;
				this.Cursor = Cursors.WaitCursor;
				EnableControls(false);
				if (_initialAttributeAnswer != null)
				{
					WaitCallback waitCallback = new WaitCallback(LoadFormAsyncFromAttribute);
					// Queued work runs off the UI thread and must reach controls only through
					// Invoke.
					ManagedThreadPool.QueueUserWorkItem(waitCallback);
				}
				else if (_initialHierarchy != null)
				{
					WaitCallback waitCallback = new WaitCallback(LoadFormAsyncFromHierarchy);
					ManagedThreadPool.QueueUserWorkItem(waitCallback);
				}
				else
				{
					EnableDialog();
				}
			}
			catch (System.Exception ex)
			{
				Utils.DisplayEVRELOROfficeError(ex.Message);
			}

		}

		/// <summary>
		/// Rebuilds the prompt's attribute list for the current answer. With a hierarchy ID the
		/// list comes from Kernel.GetHierarchyAttributes, using browse forms for SAP prompts and
		/// all forms otherwise. Without an ID, a prompt that is not an attribute expression gets a
		/// list holding just the initial answer's attribute, and an attribute-expression prompt
		/// keeps its list as it is. The answer is then written back to the prompt before
		/// EnableDialog runs.
		/// </summary>
		private void LoadFormAsyncFromAttribute(Object param)
		{
			try
			{
				BelraBex.PromptAttributeInfo attrInfo;
                        
				BelraBex.PromptObjectInfo hierarchy = new BelraBex.PromptObjectInfo();
				hierarchy.ObjectUID = _attributeAnswer.Attribute.HierarchyID;
				hierarchy.DisplayName = _attributeAnswer.Attribute.HierarchyName;

				if (hierarchy.ObjectUID != null)
				{
					_prompt.AttrExpressionPrompt.AvailableAttributes.Clear();
					MozartAddIn.EVRELORWebServices.EnumMWSAttributeFormsSetting formsSetting = MozartAddIn.EVRELORWebServices.EnumMWSAttributeFormsSetting.MWSAllForms;
					if (_prompt.IsSAP)
					{
						formsSetting = MozartAddIn.EVRELORWebServices.EnumMWSAttributeFormsSetting.MWSBrowseForms;
					}
					_prompt.AttrExpressionPrompt.AvailableAttributes = Kernel.GetHierarchyAttributes(_prompt.Project, hierarchy, formsSetting , _prompt, _prompt.ParentDialog);
				}
				else if (_prompt.PromptType != EnumMOIPromptType.MOIPromptTypeAttributeExpression)
				{
					_prompt.AttrExpressionPrompt.AvailableAttributes.Clear();
					attrInfo = new PromptAttributeInfo();
					attrInfo.AttributeUID = _initialAttributeAnswer.Attribute.AttributeUID;
					attrInfo.DisplayName = _initialAttributeAnswer.Attribute.DisplayName;
					attrInfo.Type = _initialAttributeAnswer.Attribute.Type;
					attrInfo.AvailableQualifiers = _initialAttributeAnswer.Attribute.AvailableQualifiers;
					_prompt.AttrExpressionPrompt.AvailableAttributes.Add(attrInfo);
				}
                _prompt.AttrExpressionPrompt.AttributeAnswer = _attributeAnswer;
                // Invoke needs a live window handle; when the form is no longer visible, for
                // example because it was closed during the load, the result is simply dropped.
                if (this.Visible)
				{
					this.Invoke(_enableControlsDelegate);
				}
			}
			catch (System.Exception ex)
			{
				Utils.DisplayEVRELOROfficeError(ex.Message);
				if (this.Visible)
				{
					this.Invoke(new MethodInvoker(RestoreControlsAfterFailedLoad));
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread when a background load fails. It re-enables Cancel and restores
		/// the cursor without initializing the expression controls.
		/// </summary>
		private void RestoreControlsAfterFailedLoad()
		{
			EnableControls(true);
			this.Cursor = _cursor;
		}

		/// <summary>
		/// Fills the prompt's attribute list from _initialHierarchy with all attribute forms; a
		/// hierarchy without an ID leaves the list empty. It also rebinds _attributeAnswer to the
		/// prompt's current answer.
		/// </summary>
		private void LoadFormAsyncFromHierarchy(Object param)
		{
			try
			{
                _attributeAnswer = _prompt.AttrExpressionPrompt.AttributeAnswer;
                _prompt.AttrExpressionPrompt.AvailableAttributes.Clear();

                if (_initialHierarchy.ObjectUID != null)
                {
                    _prompt.AttrExpressionPrompt.AvailableAttributes = Kernel.GetHierarchyAttributes(_prompt.Project, _initialHierarchy, MozartAddIn.EVRELORWebServices.EnumMWSAttributeFormsSetting.MWSAllForms, _prompt, _prompt.ParentDialog);
                }
                if (this.Visible)
                {
                    this.Invoke(_enableControlsDelegate);
                }
			}
			catch (System.Exception ex)
			{
				Utils.DisplayEVRELOROfficeError(ex.Message);
				if (this.Visible)
				{
					this.Invoke(new MethodInvoker(RestoreControlsAfterFailedLoad));
				}
			}

		}


		#endregion
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptAttributeDialog));
            this._promptAttrExpressionControl = new MineVio.PromptAttrExpressionControl();
            this._okButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._promptMetricExpressionControl = new MineVio.PromptMetricExpressionControl();
            this.SuspendLayout();
            // 
            // _promptAttrExpressionControl
            // 
            resources.ApplyResources(this._promptAttrExpressionControl, "_promptAttrExpressionControl");
            this._promptAttrExpressionControl.Name = "_promptAttrExpressionControl";
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.Name = "_okButton";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _promptMetricExpressionControl
            // 
            resources.ApplyResources(this._promptMetricExpressionControl, "_promptMetricExpressionControl");
            this._promptMetricExpressionControl.Name = "_promptMetricExpressionControl";
            // 
            // PromptAttributeDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._promptMetricExpressionControl);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._promptAttrExpressionControl);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PromptAttributeDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.PromptAttributeDialog_Load);
            this.SizeChanged += new System.EventHandler(this.PromptAttributeDialog_SizeChanged);
            this.ResumeLayout(false);

		}
		#endregion 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.Container components = null;
	}
}
