/*
 * Fills a header panel for one numbered Prompt with a title, its meaning and one sentence about
 * the allowed bounds, and keeps the title cut to the panel width. Initialize optionally loads
 * custom images and logs load errors instead of letting them escape. It then builds the title,
 * calls SetInfoLabel and attaches one combined tooltip to the panel and its children. SetInfoLabel
 * picks a localized sentence by prompt type and by which of Minimum and Maximum are set, using
 * HasValue for that test. The Resize handler reuses the _title that Initialize stores and shortens
 * it into the title label with a trailing ellipsis.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelraBex;

namespace MineVio
{
	[System.Runtime.InteropServices.ComVisible(false)]	
	internal class PromptHeaderWebControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label _descriptionLabel;
		private System.Windows.Forms.Label _titleLabel;
		private System.Windows.Forms.Label _infoLabel;

		private System.Windows.Forms.ToolTip _toolTip;
		/// <summary>
		/// Starts empty so the Resize handler, which can fire before Initialize, always has a
		/// non-null title to measure.
		/// </summary>
		private string _title = "";

		/// <summary>
		/// Holds the custom background image, which is also assigned as this control's
		/// BackgroundImage when it loads.
		/// </summary>
		private System.Windows.Forms.PictureBox _promptBackgroundPicture;
		private System.Windows.Forms.PictureBox _promptPicture;
		private System.ComponentModel.IContainer components;

		internal PromptHeaderWebControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();	
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing the container also disposes the tooltip created inside it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// promptNumber goes in front of the title: 3 with title "Region" gives "3.  Region", and a
		/// required prompt gives "3.  Region* (" + marker + ")".
		/// </summary>
		internal void Initialize(Prompt prompt, int promptNumber)
		{
			try
			{
				// Overwrite prompt picture & background pictures if desired
				string promptImagePath = Utils.GetCustomPromptImagePath();
				if (promptImagePath.Length > 0)
				{
					System.Drawing.Image promptimage = System.Drawing.Image.FromFile(promptImagePath);
					_promptPicture.Image = promptimage;
				
					string promptBackgroundImagePath = Utils.GetCustomPromptBackgroundImagePath();
					if (promptBackgroundImagePath.Length > 0)
					{
						System.Drawing.Image promptbackgroundimage = System.Drawing.Image.FromFile(promptBackgroundImagePath);
						_promptBackgroundPicture.Image = promptbackgroundimage;
						this.BackgroundImage = _promptBackgroundPicture.Image;
					}

					this.BackColor = Color.Transparent;
				}
			}
			catch(Exception ex)
			{
				// The exception message is logged and otherwise ignored, so the header still gets
				// all its text and tooltips below.
				Logger.WriteLogEntry("Miscellaneous", "Error", "MineVio.PromptHeaderWebControl.Initialize", ex.Message);
			}

			// Build the proper Prompt Title
			_title = promptNumber.ToString() + ".  " + prompt.Title;
			if(prompt.Required)
			{
				_title = _title + "* (" + Utils.GetEVRELOROfficeString("MOZ_PROMPT_REQUIRED") + ")";
			}

			// Set the text of each label
			_titleLabel.Text = _title;
			_descriptionLabel.Text = prompt.Meaning;
			// Must run before fullInfoString is built, because that string reads the info label's
			// text.
			SetInfoLabel(prompt);

			string fullInfoString = _title + System.Environment.NewLine + prompt.Meaning + System.Environment.NewLine + _infoLabel.Text;

			// Set the tooltip of each ctrl to display info
			_toolTip.SetToolTip(_promptPicture, fullInfoString);
			_toolTip.SetToolTip(_promptBackgroundPicture, fullInfoString);
			_toolTip.SetToolTip(this, fullInfoString);
			_toolTip.SetToolTip(_titleLabel, fullInfoString);
			_toolTip.SetToolTip(_descriptionLabel, fullInfoString);
			_toolTip.SetToolTip(_infoLabel, fullInfoString);
		}

		/// <summary>
		/// A bound counts as set only when it is non-empty and differs from the localized not-set
		/// text. A prompt that reports that text as its bound is treated as having no bound.
		/// </summary>
		private bool HasValue(string promptValue)
		{
			if(promptValue.Length == 0 || promptValue == Utils.GetEVRELOROfficeString("MOZ_PROMPT_NOT_SET"))
				return false;
			else
				return true;
		}
		
		private void SetInfoLabel(Prompt prompt)
		{
			string minimum = prompt.Minimum;
			string maximum = prompt.Maximum;
			// Cleared first so that a prompt type with no case below ends with an empty info line
			// instead of the designer placeholder.
			_infoLabel.Text = "";
			switch (prompt.PromptType)
			{
				// Object and element prompts share their wording. With both bounds set, the
				// sentence names both. With one bound set, a value of exactly "1" picks a singular
				// wording; the singular minimum key takes no argument, while the singular maximum
				// key still receives the value.
				case EnumMOIPromptType.MOIPromptTypeObject:
				case EnumMOIPromptType.MOIPromptTypeElement:

					if (HasValue(minimum) && HasValue(maximum))
					{
						_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_MIN_MAX", minimum, maximum);
					}
					else if(HasValue(minimum))
					{
						if (minimum == "1")
							_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_MIN_NO_MAX_SINGULAR");
						else
							_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_MIN_NO_MAX", minimum);
					}
					else if(HasValue(maximum))
					{
						if (maximum == "1")
							_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_MAX_SINGULAR", maximum);
						else
							_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_MAX", maximum);
					}
					else
					{
						//Closed group with nothing selected.
						if(prompt.Required)
							_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX_REQUIRED");
						else
							_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX");
					}
				break;

				// Text prompts use their own _TEXT keys for each bound case. With no bound, they
				// fall back to the object wording chosen by Required.
				case EnumMOIPromptType.MOIPromptTypeString:
					if (HasValue(minimum) && HasValue(maximum))
				{
					_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_VALUE_MIN_MAX_TEXT", minimum, maximum);
				}
					else if(HasValue(minimum))
					{
						_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX_TEXT", minimum);
					}
					else if(HasValue(maximum))
				{
					_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX_TEXT", maximum);
					}
					else
					{
						//Null value is allow.
						if(prompt.Required)
							_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX_REQUIRED");
						else
							_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX");
					}
				break;

				// Dates use the same both-bounds key as numeric prompts but switch to _DATE keys
				// when only one bound is set.
				case EnumMOIPromptType.MOIPromptTypeDate:
					if (HasValue(minimum) && HasValue(maximum))
					{
						_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_VALUE_MIN_MAX", minimum, maximum);
					}
					else if(HasValue(minimum))
					{
						_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX_DATE", minimum);
					}
					else if(HasValue(maximum))
					{
						_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX_DATE", maximum);
					}
					else
					{
						//Null value is allow.
					if(prompt.Required)
						_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX_REQUIRED");
					else
						_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX");
					}
				break;

				case EnumMOIPromptType.MOIPromptTypeLong:
				case EnumMOIPromptType.MOIPromptTypeDouble:
				case EnumMOIPromptType.MOIPromptTypeBigDecimal:
					if (HasValue(minimum) && HasValue(maximum))
				{
					_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_VALUE_MIN_MAX", minimum, maximum);
				}
					else if(HasValue(minimum))
					{
						_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_VALUE_MIN_NO_MAX", minimum);
					}
					else if(HasValue(maximum))
					{
					_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_VALUE_NO_MIN_MAX", maximum);
					}
					else
					{
						//Null value is allow.
					if(prompt.Required)
						_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX_REQUIRED");
					else
						_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_OBJECT_NO_MIN_NO_MAX");
					}
				break;

				// Hierarchy expressions ignore the bounds; only the Required flag picks the
				// sentence.
				case EnumMOIPromptType.MOIPromptTypeHierarchyExpression:
					if(prompt.Required)
					_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_HIERARCHY_EXPRESSION_REQUIRED");
					else
					_infoLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_WEB_HIERARCHY_EXPRESSION");
				break;

				default:
				break;
			}
		}

		/// <summary>
		/// The title label is anchored left and right, so its width follows the panel and the cut
		/// is redone on every resize. This replaces the text the label shows, while _title keeps
		/// the full title.
		/// </summary>
		private void PromptHeaderWebControl_Resize(object sender, System.EventArgs e)
		{
			if(_titleLabel.Width>0 && _title != null)
			{
				// Estimates how many characters fit: the label width divided by the font size less
				// 3 points, then minus 3 more. For the designer's 298-pixel label at 8.25 pt, 298
				// / 5.25 ≈ 56.8, less 3 gives about 53.8, so a 60-character title becomes its
				// first 53 characters plus "...".
				float charWidth = _titleLabel.Width/((((float)_titleLabel.Font.SizeInPoints)-((float)3)));
				charWidth = charWidth -3;
				// Clamped so a very narrow label shows only "..." and Substring never gets a
				// negative length.
				if (charWidth < 0)
					charWidth = 0;
				if (_title.Length > charWidth)
				{
					_titleLabel.Text = _title.Substring(0, (int)charWidth);
					_titleLabel.Text += "...";
				}
				else
				{
					// Restores the full title when the panel widens again, because an earlier
					// resize may have cut it.
					_titleLabel.Text = _title;
				}
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._descriptionLabel = new System.Windows.Forms.Label();
			this._infoLabel = new System.Windows.Forms.Label();
			this._titleLabel = new System.Windows.Forms.Label();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			this._promptBackgroundPicture = new System.Windows.Forms.PictureBox();
			this._promptPicture = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this._promptBackgroundPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._promptPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// _descriptionLabel
			// 
			this._descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._descriptionLabel.AutoEllipsis = true;
			this._descriptionLabel.BackColor = System.Drawing.Color.Transparent;
			this._descriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._descriptionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this._descriptionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._descriptionLabel.Location = new System.Drawing.Point(4, 32);
			this._descriptionLabel.Name = "_descriptionLabel";
			this._descriptionLabel.Size = new System.Drawing.Size(298, 16);
			this._descriptionLabel.TabIndex = 1;
			this._descriptionLabel.Text = "Put description here";
			// 
			// _infoLabel
			// 
			this._infoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._infoLabel.AutoEllipsis = true;
			this._infoLabel.BackColor = System.Drawing.Color.Transparent;
			this._infoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._infoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this._infoLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._infoLabel.Location = new System.Drawing.Point(4, 56);
			this._infoLabel.Name = "_infoLabel";
			this._infoLabel.Size = new System.Drawing.Size(298, 16);
			this._infoLabel.TabIndex = 2;
			this._infoLabel.Text = "Put information here";
			// 
			// _titleLabel
			// 
			this._titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._titleLabel.AutoEllipsis = true;
			this._titleLabel.BackColor = System.Drawing.Color.Transparent;
			this._titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._titleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this._titleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._titleLabel.Location = new System.Drawing.Point(4, 8);
			this._titleLabel.Name = "_titleLabel";
			this._titleLabel.Size = new System.Drawing.Size(298, 16);
			this._titleLabel.TabIndex = 0;
			this._titleLabel.Text = "Put title here";
			// 
			// _promptBackgroundPicture
			// 
			this._promptBackgroundPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._promptBackgroundPicture.BackColor = System.Drawing.Color.Transparent;
			this._promptBackgroundPicture.Location = new System.Drawing.Point(0, 0);
			this._promptBackgroundPicture.Name = "_promptBackgroundPicture";
			this._promptBackgroundPicture.Size = new System.Drawing.Size(566, 78);
			this._promptBackgroundPicture.TabIndex = 3;
			this._promptBackgroundPicture.TabStop = false;
			// 
			// _promptPicture
			// 
			this._promptPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._promptPicture.BackColor = System.Drawing.Color.Transparent;
			this._promptPicture.Location = new System.Drawing.Point(0, 0);
			this._promptPicture.Name = "_promptPicture";
			this._promptPicture.Size = new System.Drawing.Size(566, 78);
			this._promptPicture.TabIndex = 4;
			this._promptPicture.TabStop = false;

			// 
			// PromptHeaderWebControl
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this._titleLabel,
																		  this._infoLabel,
																		  this._descriptionLabel,
																		  this._promptPicture,
																		  this._promptBackgroundPicture});
			this.Name = "PromptHeaderWebControl";
			this.Size = new System.Drawing.Size(566, 78);
			this.Resize += new System.EventHandler(this.PromptHeaderWebControl_Resize);
			((System.ComponentModel.ISupportInitialize)(this._promptBackgroundPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._promptPicture)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
