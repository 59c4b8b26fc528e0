/*
 * Shows a delayed activity indicator: after a set number of 400 ms timer ticks, a row of small
 * images fills the control's width and a marker image hops along it each tick, wrapping at the
 * end. Start and Stop drive the timer, the tick handler counts out the wait and builds the row
 * once, and resizing rebuilds it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MozartGUI
{
	/// <summary>
	/// Summary description for ProgressControl.
	/// </summary>
	internal class ProgressControl : System.Windows.Forms.UserControl
	{
		private const int PICTURE_SIZE = 16;
		private const int PICTURE_SPACER = 10;
		private System.Windows.Forms.PictureBox[] _pictures;
		private int _pointIndex;
		private int _waitTicks;
		
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		private PictureBox _pointPicture;
		private ImageList _imageListSmall;
		private System.Windows.Forms.Timer _timer;
		/// <summary>
		/// Starts at -1, so the first Start waits one tick longer than waitTicks; Stop sets it to
		/// 0.
		/// </summary>
		private int _ticks = -1;

		internal ProgressControl()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();

			_pointPicture = new PictureBox();
			_pointPicture.Height = PICTURE_SIZE;
			_pointPicture.Width = PICTURE_SIZE;

			_pointPicture.Image = _imageListSmall.Images[1];

			ResetPictures(0);
		}

		internal void Start(int waitTicks)
		{
			_waitTicks = waitTicks;
			_timer.Start();
		}

		internal void Stop(bool hidePictures)
		{
			_timer.Stop();
			_ticks = 0;

			if (hidePictures)
			{
				ResetPictures(0);
			}
		}

		private void UpdatePoint()
		{
			if (_pictures == null || _pictures.Length < 1)
				return;

			// If the pointIndex is too large or small, reset it
			if (_pointIndex >= _pictures.Length || _pointIndex < 0)
				_pointIndex = 0;

			// Update PointPicture position and bring it to the front;
			_pointPicture.Location = _pictures[_pointIndex++].Location;
			_pointPicture.BringToFront();
		}

		/// <summary>
		/// Always clears the children and disposes the old row; only after the wait and with
		/// numPictures of 1 or more does it re-add the marker and place images 26 pixels apart (16
		/// wide plus the 10 spacer).
		/// </summary>
		private void ResetPictures(int numPictures)
		{
			// Clear the PictureBox array
			this.Controls.Clear();
			if (_pictures != null)
			{
				foreach (PictureBox picture in _pictures)
					picture.Dispose();
				_pictures = null;
			}
			
			// Exit if we have no pictures to use
			if (numPictures < 1 || _ticks < _waitTicks)
				return;

			int left = 0;
			_pointIndex = 0;

			// Add the _pointPicture back to the Controls
			this.Controls.Add(_pointPicture);

			// Reset the pictures array
			_pictures = new System.Windows.Forms.PictureBox[numPictures];
			
			// Initialize the pictures array
			for (int i = 0; i < _pictures.Length; i++)
			{
				_pictures[i] = new PictureBox();
				_pictures[i].Height = PICTURE_SIZE;
				_pictures[i].Width = PICTURE_SIZE;

				_pictures[i].Image = _imageListSmall.Images[0];
				
				_pictures[i].Left = left;
				_pictures[i].Top = 0;

				this.Controls.Add(_pictures[i]);

				left += PICTURE_SIZE + PICTURE_SPACER;
			}

			// Update the pictures
			UpdatePoint();
		}

		private void _timer_Tick(object sender, System.EventArgs e)
		{
			if (_ticks < _waitTicks)
			{
				_ticks++;
				return;
			}
			else if (_ticks == _waitTicks)
			{
				// Each slot counts as 42 pixels, so the default 400-pixel width gives 9 images;
				// ResetPictures puts the marker on the first and the UpdatePoint below moves it to
				// the second.
				ResetPictures(this.Width / (2 * PICTURE_SIZE + PICTURE_SPACER));
				_ticks++;
			}

			UpdatePoint();
		}

		private void ProgressControl_SizeChanged(object sender, System.EventArgs e)
		{
			// During the wait ResetPictures only clears, so nothing shows until the tick handler
			// builds the row.
			ResetPictures(this.Width / (2 * PICTURE_SIZE + PICTURE_SPACER));
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProgressControl));
			this._imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this._timer = new System.Windows.Forms.Timer(this.components);
			// 
			// _imageListSmall
			// 
			this._imageListSmall.ImageSize = new System.Drawing.Size(16, 16);
			this._imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageListSmall.ImageStream")));
			this._imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _timer
			// 
			this._timer.Interval = 400;
			this._timer.Tick += new System.EventHandler(this._timer_Tick);
			// 
			// ProgressControl
			// 
			this.Name = "ProgressControl";
			this.Size = new System.Drawing.Size(400, 16);
			this.SizeChanged += new System.EventHandler(this.ProgressControl_SizeChanged);

		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
