using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CharXP.Tools
{
	/// <summary>
	/// Manages the character sheets of one RPG Maker XP project: a folder holding Game.rxproj,
	/// whose sheets are the .png files of Graphics/Characters.
	/// </summary>
	public class RPGXPItemManage : System.Windows.Forms.Form
	{
		private string project;
		private Label lblProject;
		private ListBox lstCharacters;
		private Button btnImport;

		public RPGXPItemManage()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			Button btnOpen = new Button();
			btnOpen.Text = "打开项目";
			btnOpen.Location = new Point( 8, 8 );
			btnOpen.Size = new Size( 90, 24 );
			btnOpen.Click += new EventHandler( this.btnOpen_Click );
			this.btnImport = new Button();
			this.btnImport.Text = "导入";
			this.btnImport.Location = new Point( 104, 8 );
			this.btnImport.Size = new Size( 90, 24 );
			this.btnImport.Enabled = false;
			this.btnImport.Click += new EventHandler( this.btnImport_Click );
			this.lblProject = new Label();
			this.lblProject.Location = new Point( 8, 40 );
			this.lblProject.Size = new Size( 376, 20 );
			this.lstCharacters = new ListBox();
			this.lstCharacters.Location = new Point( 8, 64 );
			this.lstCharacters.Size = new Size( 376, 290 );
			this.Controls.Add( btnOpen );
			this.Controls.Add( this.btnImport );
			this.Controls.Add( this.lblProject );
			this.Controls.Add( this.lstCharacters );
			this.ClientSize = new Size( 392, 362 );
			this.Text = "RPGXP 项目管理器";
		}

		private string CharactersPath
		{
			get { return Path.Combine( Path.Combine( project, "Graphics" ), "Characters" ); }
		}

		/// <summary>
		/// Opens folder when it holds Game.rxproj and lists its sheets; returns false, changing
		/// nothing, when it does not.
		/// </summary>
		internal bool OpenProject( string folder )
		{
			if( !File.Exists( Path.Combine( folder, "Game.rxproj" ) ) ) return false;
			project = folder;
			lblProject.Text = folder;
			btnImport.Enabled = true;
			ListCharacters();
			return true;
		}

		private void ListCharacters()
		{
			lstCharacters.Items.Clear();
			if( !Directory.Exists( CharactersPath ) ) return;
			foreach( string file in Directory.GetFiles( CharactersPath, "*.png" ) )
			{
				lstCharacters.Items.Add( Path.GetFileName( file ) );
			}
		}

		/// <summary>
		/// Copies the sheets into Graphics/Characters, creating it where it is missing, and lists
		/// them again.
		/// </summary>
		internal void Import( string[] files )
		{
			Directory.CreateDirectory( CharactersPath );
			foreach( string file in files )
			{
				File.Copy( file, Path.Combine( CharactersPath, Path.GetFileName( file ) ), true );
			}
			ListCharacters();
		}

		private void btnOpen_Click( object sender, EventArgs e )
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			if( dialog.ShowDialog( this ) != DialogResult.OK ) return;
			if( !OpenProject( dialog.SelectedPath ) )
			{
				MessageBox.Show( "这不是一个 RPG Maker XP 项目", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
			}
		}

		private void btnImport_Click( object sender, EventArgs e )
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "通用格式png(*.png)|*.png";
			dialog.Multiselect = true;
			if( dialog.ShowDialog( this ) == DialogResult.OK )
			{
				Import( dialog.FileNames );
			}
		}
	}
}
