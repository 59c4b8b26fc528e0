/*
 * Fills a boxed header panel that describes one Prompt: its title, its meaning, and a pair of
 * minimum and maximum captions with their values. Initialize is meant to run once after
 * construction. It first tries to switch to custom images with dark text, then sets the title and
 * the labels. Last, it builds one tooltip from the finished label texts and attaches it to the
 * panel and to every child. SetInfoLabels picks the caption wording from the prompt type, while
 * the value labels show the prompt's Minimum and Maximum strings as they are.
 */
using BelraBex;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MineVio
{
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class PromptHeaderControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The two amount labels show the prompt's bound strings, and the two plain labels beside
		/// them hold the captions chosen per prompt type.
		/// </summary>
		private System.Windows.Forms.Label _maximumAmountLabel;
		private System.Windows.Forms.Label _minimumAmountLabel;
		private System.Windows.Forms.Label _maximumLabel;
		private System.Windows.Forms.Label _minimumLabel;
		private System.Windows.Forms.Label _titleLabel;
		private System.Windows.Forms.PictureBox _promptPicture;
		private System.Windows.Forms.ToolTip _toolTip;
		private System.Windows.Forms.Label _descriptionLabel;
		/// <summary>
		/// Holds the custom background image; when one loads, the same image also becomes this
		/// control's BackgroundImage.
		/// </summary>
		private System.Windows.Forms.PictureBox _promptBackgroundPicture;
		private System.ComponentModel.IContainer components;

		internal PromptHeaderControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Until this runs, every label keeps the text and colours applied from the resources and
		/// the designer.
		/// </summary>
		internal void Initialize(Prompt prompt)
		{
			string promptBackgroundImagePath;
			// Any failure while loading custom images, such as a missing or unreadable file, is
			// swallowed, and the steps after the failing call are skipped. If the first load
			// fails, the labels stay white on the designer's black background.
			try
			{
				string promptImagePath = Utils.GetCustomPromptImagePath();
				// An empty path means no custom image is set, and the designer look stays. The
				// background image path is only checked once a prompt image has loaded.
				if (promptImagePath.Length > 0)
				{
					_promptPicture.Image = System.Drawing.Image.FromFile(promptImagePath);
				
					// Dark text is needed because this branch ends by making the panel transparent
					// instead of black, and white labels would become hard to read.
					_titleLabel.ForeColor = Color.Black;
					_descriptionLabel.ForeColor = Color.Black;
					_minimumLabel.ForeColor = Color.Black;
					_minimumAmountLabel.ForeColor = Color.Black;
					_maximumLabel.ForeColor = Color.Black;
					_maximumAmountLabel.ForeColor = Color.Black;
						
					promptBackgroundImagePath = Utils.GetCustomPromptBackgroundImagePath();
					if (promptBackgroundImagePath.Length > 0)
					{
						_promptBackgroundPicture.Image = System.Drawing.Image.FromFile(promptBackgroundImagePath);
						this.BackgroundImage = _promptBackgroundPicture.Image;
					}

					this.BackColor = Color.Transparent;
				}
			}
			catch
			{
			}

			if(prompt.Required)
			{
				// Required prompts get a localized marker in front; a title "Region" becomes "(" +
				// marker + ") Region".
				_title = "(" + Utils.GetEVRELOROfficeString("MOZ_PROMPT_REQUIRED") + ") " + prompt.Title;
			}
			else
			{
				_title = prompt.Title;
			}

			// Set the text of the labels
			_titleLabel.Text = _title;
			_descriptionLabel.Text = prompt.Meaning;
			// Must come before the tooltip text is built, because that text reads the caption and
			// amount labels this call fills.
			SetInfoLabels(prompt);

			// Create tooltip
			string displayString = _title + System.Environment.NewLine 
				+ prompt.Meaning + System.Environment.NewLine
				+ _minimumLabel.Text + " " + _minimumAmountLabel.Text + System.Environment.NewLine
				+ _maximumLabel.Text + " " + _maximumAmountLabel.Text;

			// Set the tooltip of each ctrl to display info
			_toolTip.SetToolTip(this, displayString);
			_toolTip.SetToolTip(_promptPicture, displayString);
			_toolTip.SetToolTip(_promptBackgroundPicture, displayString);
			_toolTip.SetToolTip(_titleLabel, displayString);
			_toolTip.SetToolTip(_descriptionLabel, displayString);
			_toolTip.SetToolTip(_minimumLabel, displayString);
			_toolTip.SetToolTip(_minimumAmountLabel, displayString);
			_toolTip.SetToolTip(_maximumLabel, displayString);
			_toolTip.SetToolTip(_maximumAmountLabel, displayString);
		}

		private void SetInfoLabels(Prompt prompt)
		{
			_minimumAmountLabel.Text = prompt.Minimum;
			_maximumAmountLabel.Text = prompt.Maximum;

			switch (prompt.PromptType)
			{
				case EnumMOIPromptType.MOIPromptTypeObject:
				_minimumLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OBJECT_MINIMUM");
				_maximumLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_OBJECT_MAXIMUM");
				break;

				case EnumMOIPromptType.MOIPromptTypeElement:
				_minimumLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_ELEMENT_MINIMUM");
				_maximumLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_ELEMENT_MAXIMUM");
				break;

				case EnumMOIPromptType.MOIPromptTypeString:
				_minimumLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_MIN_LENGTH");
				_maximumLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_MAX_LENGTH");
				break;

				case EnumMOIPromptType.MOIPromptTypeDate:
				_minimumLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_MIN_DATE");
				_maximumLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_MAX_DATE");
				break;

				case EnumMOIPromptType.MOIPromptTypeLong:
				case EnumMOIPromptType.MOIPromptTypeDouble:
				case EnumMOIPromptType.MOIPromptTypeBigDecimal:
				_minimumLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_MIN_VALUE");
				_maximumLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_MAX_VALUE");
				break;

				case EnumMOIPromptType.MOIPromptTypeHierarchyExpression:
				_minimumLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_QUALICIATIONS_MINIMUM");
				_maximumLabel.Text = Utils.GetEVRELOROfficeString("MOZ_PROMPT_QUALICIATIONS_MAXIMUM");
				break;

				// Other prompt types keep the captions from the resources, while the amount labels
				// above still show the bounds.
				default:
				break;
			}
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MineVio.PromptHeaderControl));
			this._maximumAmountLabel = new System.Windows.Forms.Label();
			this._minimumAmountLabel = new System.Windows.Forms.Label();
			this._maximumLabel = new System.Windows.Forms.Label();
			this._minimumLabel = new System.Windows.Forms.Label();
			this._titleLabel = new System.Windows.Forms.Label();
			this._promptPicture = new System.Windows.Forms.PictureBox();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			this._descriptionLabel = new System.Windows.Forms.Label();
			this._promptBackgroundPicture = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this._promptPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._promptBackgroundPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// _maximumAmountLabel
			// 
			resources.ApplyResources(this._maximumAmountLabel, "_maximumAmountLabel");
			this._maximumAmountLabel.BackColor = System.Drawing.Color.Transparent;
			this._maximumAmountLabel.ForeColor = System.Drawing.Color.White;
			this._maximumAmountLabel.Name = "_maximumAmountLabel";
			// 
			// _minimumAmountLabel
			// 
			resources.ApplyResources(this._minimumAmountLabel, "_minimumAmountLabel");
			this._minimumAmountLabel.BackColor = System.Drawing.Color.Transparent;
			this._minimumAmountLabel.ForeColor = System.Drawing.Color.White;
			this._minimumAmountLabel.Name = "_minimumAmountLabel";
			// 
			// _maximumLabel
			// 
			resources.ApplyResources(this._maximumLabel, "_maximumLabel");
			this._maximumLabel.BackColor = System.Drawing.Color.Transparent;
			this._maximumLabel.ForeColor = System.Drawing.Color.White;
			this._maximumLabel.Name = "_maximumLabel";
			// 
			// _minimumLabel
			// 
			resources.ApplyResources(this._minimumLabel, "_minimumLabel");
			this._minimumLabel.BackColor = System.Drawing.Color.Transparent;
			this._minimumLabel.ForeColor = System.Drawing.Color.White;
			this._minimumLabel.Name = "_minimumLabel";
			// 
			// _titleLabel
			// 
			resources.ApplyResources(this._titleLabel, "_titleLabel");
			this._titleLabel.AutoEllipsis = true;
			this._titleLabel.BackColor = System.Drawing.Color.Transparent;
			this._titleLabel.ForeColor = System.Drawing.Color.White;
			this._titleLabel.Name = "_titleLabel";
			// 
			// _promptPicture
			// 
			resources.ApplyResources(this._promptPicture, "_promptPicture");
			this._promptPicture.Name = "_promptPicture";
			this._promptPicture.TabStop = false;
			// 
			// _descriptionLabel
			// 
			resources.ApplyResources(this._descriptionLabel, "_descriptionLabel");
			this._descriptionLabel.AutoEllipsis = true;
			this._descriptionLabel.BackColor = System.Drawing.Color.Transparent;
			this._descriptionLabel.ForeColor = System.Drawing.Color.White;
			this._descriptionLabel.Name = "_descriptionLabel";
			// 
			// _promptBackgroundPicture
			// 
			resources.ApplyResources(this._promptBackgroundPicture, "_promptBackgroundPicture");
			this._promptBackgroundPicture.BackColor = System.Drawing.Color.Transparent;
			this._promptBackgroundPicture.Name = "_promptBackgroundPicture";
			this._promptBackgroundPicture.TabStop = false;
			// 
			// PromptHeaderControl
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this._descriptionLabel,
                                                                          this._maximumAmountLabel,
                                                                          this._minimumAmountLabel,
                                                                          this._maximumLabel,
                                                                          this._minimumLabel,
                                                                          this._titleLabel,
                                                                          this._promptPicture,
                                                                          this._promptBackgroundPicture});
			this.Name = "PromptHeaderControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this._promptPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._promptBackgroundPicture)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disposing the container also disposes the tooltip, which was created inside it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Composed title, kept so the tooltip repeats exactly what the title label shows.
		/// </summary>
		private string _title;
	}
}
