/*
 * Draws a set of layered sprite sheets, each with its own color matrix and offset, and animates
 * them with a timer. NImages must be set first, because it sizes the arrays that SetImage,
 * SetMatrix and SetOffset index into. OnPaint and SaveImage both render through DrawImage.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace CharXP
{
	public class Draw : System.Windows.Forms.Control
	{
		private IContainer components;
		
		/// <summary>
		/// Column of the sheet shown in the strip. timer_Tick keeps it in the range 0..3.
		/// </summary>
		private int animationIndex = 0;
		private ImageAttributes[] attributes = new ImageAttributes[0];
		private Timer timer;
		private Bitmap[] images = new Bitmap[0];
		private Point[] offsets = new Point[0];

		public Draw()
		{
			SetStyle( ControlStyles.DoubleBuffer, true );
			InitializeComponent();
		}

		private void DrawImage( Graphics g )
		{
			int i = 0;
			foreach( Bitmap image in images )
			{
				if( image != null )
				{
					image.SetResolution( g.DpiX, g.DpiY );
					Point offset = offsets[i];
					g.DrawImage( image,
								 new Rectangle( offset.X,
												offset.Y,
												image.Width,
												image.Height ),
												0,
												0,
												image.Width,
												image.Height,
												GraphicsUnit.Pixel,
												attributes[i] );
					// Below each full sheet sits a strip of four cells, one per row of the current
					// column, each a quarter of the sheet's width and height. For example, a
					// 128x192 sheet at animationIndex 2 reads cells at x 64 and y 0, 48, 96, 144,
					// and places them at x offset.X, +32, +64, +96.
					Rectangle destRect = new Rectangle( offset.X,
														image.Height + offset.Y,
														image.Width / 4,
														image.Height / 4 );
					Rectangle rect = new Rectangle( animationIndex * image.Width / 4,
													0,
													image.Width / 4,
													image.Height / 4 );
					for( int y = 0; y < 4; y++ )
					{
						g.DrawImage( image, destRect, rect.X, rect.Y, rect.Width, rect.Height, GraphicsUnit.Pixel, attributes[i] );
						rect.Y += ( image.Height / 4 );
						destRect.X += ( image.Width / 4 );
					}
				}
				// Advanced even for null slots, so that i stays aligned with the attributes and
				// offsets arrays.
				i++;
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer( this.components );
			this.timer.Enabled = true;
			this.timer.Interval = 300;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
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

		public int NImages
		{
			get
			{
				return images.Length;
			}
			set
			{
				// Replaces all three arrays, discarding any images, matrices and offsets set
				// earlier.
				images = new Bitmap[value];
				attributes = new ImageAttributes[value];
				offsets = new Point[value];
				for( int i = 0; i < value; i++ )
				{
					attributes[i] = new ImageAttributes();
				}
			}
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			Graphics g = e.Graphics;
			g.Clear( Color.White );
			DrawImage( g );
		}

		public void SaveImage( string filename )
		{
			// The canvas takes the first image's size, so only what falls inside that area is
			// written to the PNG.
			using( Bitmap bitmap = new Bitmap( images[0].Width, images[0].Height ) )
			{
				using( Graphics g = Graphics.FromImage( bitmap ) )
				{
					DrawImage( g );
				}
				bitmap.Save( filename, ImageFormat.Png );
			}
		}

		public void SetImage( int nImage, Bitmap image )
		{
			images[nImage] = image;
			Invalidate();
		}

		public void SetMatrix( int nImage, ColorMatrix matrix )
		{
			attributes[nImage].SetColorMatrix( matrix );
			Invalidate();
		}

		public void SetOffset( int nImage, Point offset )
		{
			offsets[nImage] = offset;
			Invalidate();
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			// Wraps from 3 back to 0. At the 300 ms interval, a full cycle takes 1.2 s.
			if( ++animationIndex >= 4 ) animationIndex = 0;
			Invalidate();
		}
	}
}
