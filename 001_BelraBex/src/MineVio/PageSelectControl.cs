using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelraBex;
using MozartAddIn.EVRELORWebServices;

namespace MineVio
{
	/// <summary>
	/// The left side of the page select dialog: one list of elements for each page-by attribute,
	/// stacked from top to bottom under the attribute's name. The dialog reads the chosen
	/// elements as one array of element positions per attribute, in the order of PageByInfo.
	/// </summary>
	internal class PageSelectControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Space around and between the attribute blocks, in pixels.
		/// </summary>
		private const int BLOCK_MARGIN = 4;
		/// <summary>
		/// Height of an attribute name above its list.
		/// </summary>
		private const int LABEL_HEIGHT = 16;
		/// <summary>
		/// Smallest list height; below it the control scrolls instead of shrinking the lists.
		/// </summary>
		private const int MINIMUM_LIST_HEIGHT = 64;

		private MWSPageByInfo[] _pageByInfo = null;
		private Label[] _attributeLabels = new Label[0];
		private ListBox[] _elementLists = new ListBox[0];

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PageSelectControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The page-by attributes of the report with their elements. Set before Populate.
		/// </summary>
		internal MWSPageByInfo[] PageByInfo
		{
			get
			{
				return _pageByInfo;
			}
			set
			{
				_pageByInfo = value;
			}
		}

		/// <summary>
		/// Builds one element list per page-by attribute, each with its current element
		/// selected.
		/// </summary>
		/// <returns>False when the lists could not be built.</returns>
		internal bool Populate()
		{
			try
			{
				this.SuspendLayout();
				for (int i = 0; i < _elementLists.Length; i++)
				{
					this.Controls.Remove(_attributeLabels[i]);
					this.Controls.Remove(_elementLists[i]);
					_attributeLabels[i].Dispose();
					_elementLists[i].Dispose();
				}

				_attributeLabels = new Label[_pageByInfo.Length];
				_elementLists = new ListBox[_pageByInfo.Length];
				for (int i = 0; i < _pageByInfo.Length; i++)
				{
					Label label = new Label();
					label.AutoEllipsis = true;
					label.Text = _pageByInfo[i].AttrName;
					label.Name = "_attributeLabel" + i.ToString();

					ListBox list = new ListBox();
					list.Name = "_elementList" + i.ToString();
					list.IntegralHeight = false;
					list.HorizontalScrollbar = true;
					list.SelectionMode = SelectionMode.MultiExtended;
					list.BackColor = SystemColors.Window;
					list.ForeColor = SystemColors.WindowText;
					list.TabIndex = i;
					list.BeginUpdate();
					for (int j = 0; j < _pageByInfo[i].Elements.Length; j++)
					{
						list.Items.Add(_pageByInfo[i].Elements[j].DisplayName);
					}
					list.EndUpdate();
					int current = GetCurrentElementIndex(i);
					if (current >= 0 && current < list.Items.Count)
					{
						list.SetSelected(current, true);
					}

					_attributeLabels[i] = label;
					_elementLists[i] = list;
					this.Controls.Add(label);
					this.Controls.Add(list);
				}
				LayoutLists();
				return true;
			}
			catch (Exception e)
			{
				Logger.WriteLogEntry("Display", "Error", "MineVio.PageSelectControl.Populate", e.Message);
				return false;
			}
			finally
			{
				this.ResumeLayout(true);
			}
		}

		/// <summary>
		/// Every element of every attribute, so that all combinations become pages.
		/// </summary>
		internal int[][] GetAllPages()
		{
			int[][] pages = new int[_pageByInfo.Length][];
			for (int i = 0; i < _pageByInfo.Length; i++)
			{
				pages[i] = new int[_pageByInfo[i].Elements.Length];
				for (int j = 0; j < pages[i].Length; j++)
				{
					pages[i][j] = j;
				}
			}
			return pages;
		}

		/// <summary>
		/// The page the report shows now: the current element of each attribute.
		/// </summary>
		internal int[][] GetDefaultPage()
		{
			int[][] pages = new int[_pageByInfo.Length][];
			for (int i = 0; i < _pageByInfo.Length; i++)
			{
				int current = GetCurrentElementIndex(i);
				pages[i] = (current >= 0) ? new int[] { current } : new int[0];
			}
			return pages;
		}

		/// <summary>
		/// The elements selected in each list, in list order. An attribute without a selection
		/// gives an empty array, and so no pages.
		/// </summary>
		internal int[][] GetSelections()
		{
			int[][] pages = new int[_elementLists.Length][];
			for (int i = 0; i < _elementLists.Length; i++)
			{
				pages[i] = new int[_elementLists[i].SelectedIndices.Count];
				for (int j = 0; j < pages[i].Length; j++)
				{
					pages[i][j] = _elementLists[i].SelectedIndices[j];
				}
				Array.Sort(pages[i]);
			}
			return pages;
		}

		/// <summary>
		/// The position of the attribute's current element (the one whose name the server
		/// reports as current), or the first element when none matches; -1 when the attribute
		/// has no elements.
		/// </summary>
		private int GetCurrentElementIndex(int attributeIndex)
		{
			MWSPageByInfo info = _pageByInfo[attributeIndex];
			if (info.Elements == null || info.Elements.Length == 0)
			{
				return -1;
			}
			for (int j = 0; j < info.Elements.Length; j++)
			{
				if (info.Elements[j].DisplayName == info.CEDisplayName)
				{
					return j;
				}
			}
			return 0;
		}

		/// <summary>
		/// Shares the height among the attribute blocks; each list keeps at least the minimum
		/// height, and the control scrolls when they do not fit.
		/// </summary>
		private void LayoutLists()
		{
			int count = _elementLists.Length;
			if (count == 0)
			{
				return;
			}
			int width = this.ClientSize.Width - 2 * BLOCK_MARGIN;
			int listHeight = (this.ClientSize.Height - BLOCK_MARGIN) / count - LABEL_HEIGHT - 2 * BLOCK_MARGIN;
			if (listHeight < MINIMUM_LIST_HEIGHT)
			{
				listHeight = MINIMUM_LIST_HEIGHT;
				width -= SystemInformation.VerticalScrollBarWidth;
			}
			if (width < 0)
			{
				width = 0;
			}

			Point scroll = this.AutoScrollPosition;
			int top = BLOCK_MARGIN + scroll.Y;
			for (int i = 0; i < count; i++)
			{
				_attributeLabels[i].SetBounds(BLOCK_MARGIN + scroll.X, top, width, LABEL_HEIGHT);
				top += LABEL_HEIGHT + BLOCK_MARGIN;
				_elementLists[i].SetBounds(BLOCK_MARGIN + scroll.X, top, width, listHeight);
				top += listHeight + BLOCK_MARGIN;
			}
		}

		/// <summary>
		/// Lays the lists out again for the new size.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutLists();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSelectControl));
			this.SuspendLayout();
			// 
			// PageSelectControl
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "PageSelectControl";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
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
	}
}
