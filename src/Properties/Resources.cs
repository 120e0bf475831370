using System.Drawing;

namespace CharXP.Properties
{
	/// <summary>
	/// The program's pictures, read from the resources embedded in the assembly. Titles.png is a
	/// blank placeholder for the banner.
	/// </summary>
	internal class Resources
	{
		internal static Bitmap Titles
		{
			get { return new Bitmap( typeof( Resources ), "Titles.png" ); }
		}
	}
}
