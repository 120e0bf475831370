using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CharXP
{
	/// <summary>
	/// Hue, saturation and brightness of one layer, as three sliders; GetColorMatrix turns them
	/// into the ColorMatrix that Draw applies to that layer.
	/// </summary>
	public class ImageControl : System.Windows.Forms.UserControl
	{
		public event EventHandler Changed;

		// Luminance weights for red, green and blue, about which saturation is mixed.
		private static readonly float[] LUMINANCE = { 0.3086f, 0.6094f, 0.0820f };

		private TrackBar hue;
		private TrackBar saturation;
		private TrackBar brightness;

		public ImageControl()
		{
			InitializeComponent();
		}

		private TrackBar AddTrackBar( string text, int top, int minimum, int maximum, int value )
		{
			Label label = new Label();
			label.Text = text;
			label.Location = new Point( 0, top + 8 );
			label.Size = new Size( 50, 20 );
			TrackBar trackBar = new TrackBar();
			trackBar.AutoSize = false;
			trackBar.Location = new Point( 50, top );
			trackBar.Size = new Size( 160, 34 );
			trackBar.Minimum = minimum;
			trackBar.Maximum = maximum;
			trackBar.Value = value;
			trackBar.TickFrequency = ( maximum - minimum ) / 10;
			trackBar.ValueChanged += new EventHandler( this.trackBar_ValueChanged );
			Controls.Add( label );
			Controls.Add( trackBar );
			return trackBar;
		}

		private void InitializeComponent()
		{
			this.hue = AddTrackBar( "色相", 0, -180, 180, 0 );
			this.saturation = AddTrackBar( "饱和度", 34, 0, 200, 100 );
			this.brightness = AddTrackBar( "亮度", 68, -100, 100, 0 );
			this.Name = "ImageControl";
			this.Size = new Size( 211, 103 );
		}

		private void trackBar_ValueChanged( object sender, EventArgs e )
		{
			if( Changed != null ) Changed( this, e );
		}

		public ColorMatrix GetColorMatrix()
		{
			// Saturation: each output channel takes (1 - s) of the grey value plus s of its own.
			float s = saturation.Value / 100f;
			ColorMatrix saturationMatrix = new ColorMatrix();
			for( int i = 0; i < 3; i++ )
			{
				for( int j = 0; j < 3; j++ )
				{
					saturationMatrix[i, j] = ( 1 - s ) * LUMINANCE[i] + ( i == j ? s : 0 );
				}
			}

			// Hue: a rotation about the grey axis (1, 1, 1); row i gives a + b of its channel to the
			// next one (red to green) and a - b to the one before.
			double angle = hue.Value * Math.PI / 180;
			float a = (float)( ( 1 - Math.Cos( angle ) ) / 3 );
			float b = (float)( Math.Sin( angle ) / Math.Sqrt( 3 ) );
			ColorMatrix hueMatrix = new ColorMatrix();
			for( int i = 0; i < 3; i++ )
			{
				hueMatrix[i, i] = (float)Math.Cos( angle ) + a;
				hueMatrix[i, ( i + 1 ) % 3] = a + b;
				hueMatrix[i, ( i + 2 ) % 3] = a - b;
			}

			// Brightness: the offset row, added to red, green and blue.
			ColorMatrix brightnessMatrix = new ColorMatrix();
			brightnessMatrix.Matrix40 = brightnessMatrix.Matrix41 = brightnessMatrix.Matrix42 = brightness.Value / 100f;

			ColorMatrix matrix = Multiply( saturationMatrix, hueMatrix, MatrixOrder.Append );
			return Multiply( matrix, brightnessMatrix, MatrixOrder.Append );
		}

		/// <summary>
		/// Colours are row vectors, so the left factor is applied first: Append applies other
		/// after matrix, Prepend before it.
		/// </summary>
		internal static ColorMatrix Multiply( ColorMatrix matrix, ColorMatrix other, MatrixOrder order )
		{
			ColorMatrix first = order == MatrixOrder.Append ? matrix : other;
			ColorMatrix second = order == MatrixOrder.Append ? other : matrix;
			ColorMatrix result = new ColorMatrix();
			for( int i = 0; i < 5; i++ )
			{
				for( int j = 0; j < 5; j++ )
				{
					float sum = 0;
					for( int k = 0; k < 5; k++ )
					{
						sum += first[i, k] * second[k, j];
					}
					result[i, j] = sum;
				}
			}
			return result;
		}
	}
}
