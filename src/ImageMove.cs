/*
 * Four arrow buttons shift one shared Point by one pixel on each click and raise OffsetChanged;
 * Offset reports the running total from (0, 0), with no bound either way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CharXP
{
	/// <summary>
	/// Four arrow buttons set in a cross; each click moves Offset one pixel that way.
	/// </summary>
	public class ImageMove : System.Windows.Forms.UserControl
	{
		public event EventHandler OffsetChanged;

		private Point offset = new Point( 0, 0 );

		public ImageMove()
		{
			InitializeComponent();
		}

		private void AddArrow( string text, int left, int top, int dx, int dy )
		{
			Button button = new Button();
			button.Text = text;
			button.Location = new Point( left, top );
			button.Size = new Size( 28, 26 );
			button.Click += delegate( object sender, EventArgs e ) {
				// Point is a struct, so this call changes the field itself; the getter below hands
				// out only copies.
				offset.Offset( dx, dy );
				if( OffsetChanged != null ) OffsetChanged( this, e );
			};
			Controls.Add( button );
		}

		private void InitializeComponent()
		{
			AddArrow( "↑", 29, 0, 0, -1 );
			AddArrow( "←", 0, 26, -1, 0 );
			AddArrow( "→", 58, 26, 1, 0 );
			AddArrow( "↓", 29, 52, 0, 1 );
			this.Name = "ImageMove";
			this.Size = new Size( 86, 78 );
		}

		public Point Offset
		{
			get { return offset; }
		}
	}
}
