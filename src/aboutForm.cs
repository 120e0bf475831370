/*
 * Builds a small fixed-border dialog that shows Application's product name and version above a
 * single 确定 button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CharXP
{
	/// <summary>
	/// The 关于 dialog: the program's name and version, and 确定.
	/// </summary>
	public class aboutForm : System.Windows.Forms.Form
	{
		public aboutForm()
		{
			Label label = new Label();
			// Both values are read once, when the form is built.
			label.Text = Application.ProductName + " " + Application.ProductVersion;
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.Location = new Point( 10, 15 );
			label.Size = new Size( 230, 30 );
			Button ok = new Button();
			ok.Text = "确定";
			// When the form is shown with ShowDialog, a click sets the form's DialogResult to OK,
			// which closes it.
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point( 85, 60 );
			this.Controls.Add( label );
			this.Controls.Add( ok );
			// Pressing Enter presses 确定 as well.
			this.AcceptButton = ok;
			this.ClientSize = new Size( 250, 100 );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "关于";
		}
	}
}
