/*
 * Shows one button per PNG file in a chosen directory, after an extra untagged leading button, in
 * a scrollable grid that reflows on resize. Setting Path rebuilds every button. Clicking any
 * button raises ImageClick with that button's file path.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CharXP
{
	public class ImageView : System.Windows.Forms.UserControl
	{
		public delegate void ImageEventHandler( object sender, ImageEventArgs e );
		public event ImageEventHandler ImageClick { add { imageClickHandler += value; } remove { imageClickHandler -= value; } }
		public class ImageEventArgs : System.EventArgs
		{
			public string path;
		}

		private const int ESP = 8;

		private string path;
		private ImageEventHandler imageClickHandler;
		private System.ComponentModel.Container components = null;

		public ImageView()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.AutoScroll = true;
			// 
			// ImageView
			// 
			this.Name = "ImageView";
		}

		private void button_Click(object sender, EventArgs e)
		{
			if( imageClickHandler != null ) {
				ImageEventArgs args = new ImageEventArgs();
				// The leading button has no Tag, so its click reports a null path.
				args.path = (string)((Button)sender).Tag;
				imageClickHandler( this, args );
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void LayoutButtons()
		{
			int left = 0;
			int top = 0;
			foreach( Button button in this.Controls ) {
				button.Left = left + ESP / 2;
				button.Top = top + ESP / 2;
				left += button.Width + ESP;
				// Wraps when the next button would pass the right edge. With Width 100 and 32-wide
				// buttons, the first sits at 4 and the second at 44. Then left becomes 80, which
				// exceeds 68, so the third starts a new row.
				if( left > ( Width - button.Width ) ) {
					left = 0;
					top += button.Height + ESP;
				}
			}
		}

		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			LayoutButtons();
		}

		public string Path {
			get { return path; }
			set {
				if( !Directory.Exists( value ) ) return;

				// The old buttons and their sheets are released, not only taken out.
				Control[] old = new Control[Controls.Count];
				// Copied first because Clear empties the collection the buttons are read from.
				Controls.CopyTo( old, 0 );
				Controls.Clear();
				foreach( Button button in old ) {
					button.Dispose();
					if( button.Image != null ) button.Image.Dispose();
				}
				path = value;

				string[] files = Directory.GetFiles( path, "*.png" );

				ImageButton button0 = new ImageButton( new Size( 32, 64 ) );
				button0.Click += new EventHandler( this.button_Click );
				Controls.Add( button0 );

				foreach( string file in files ) {
					ImageButton button = new ImageButton( new Bitmap( file ) );
					button.Click += new EventHandler( this.button_Click );
					button.Tag = file;
					Controls.Add( button );
					// Runs for each file, so the leading button ends up the size of the last
					// file's button.
					button0.Size = button.Size;
				}

				LayoutButtons();
			}
		}
	}
}
