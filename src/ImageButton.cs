using System;
using System.Drawing;
using System.Windows.Forms;

namespace CharXP
{
	/// <summary>
	/// A button in an ImageView: blank, or showing one sheet at that sheet's size.
	/// </summary>
	public class ImageButton : System.Windows.Forms.Button
	{
		public ImageButton( Size size )
		{
			Size = size;
		}

		public ImageButton( Bitmap image )
		{
			Image = image;
			Size = image.Size;
		}
	}
}
