/*
 * Builds a character sprite from eight stacked layers, each with its own tab holding an image
 * picker, a colour control and an offset control. At startup the constructor scans the Image
 * folder for subfolders named like "name WxH" and adds one New-menu entry for each. Choosing an
 * entry resizes the preview, points every picker at a fixed subfolder and clears all layers.
 * Picker, colour and offset events find their layer by position in three parallel arrays and
 * forward to the shared Draw control. Other menus save the result through Draw or launch external
 * programs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Windows.Forms;
using CharXP.Properties;
using CharXP.Tools;

namespace CharXP
{
    /// <summary>
    /// Description de WinForm.
    /// </summary>
    public class WinForm : Form {
		
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem saveItem;
		private System.Windows.Forms.MenuItem tamanhoItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Panel pnlDraw;
		private System.Windows.Forms.Panel pnlBorder;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.TabPage tabPage8;
		private CharXP.ImageView imageViewObj3;
		private System.Windows.Forms.Panel panel9;
		private CharXP.ImageMove imageMoveObj3;
		private CharXP.ImageControl imageControlObj3;
		private System.Windows.Forms.TabPage tabPage7;
		private CharXP.ImageView imageViewObj2;
		private System.Windows.Forms.Panel panel8;
		private CharXP.ImageMove imageMoveObj2;
		private CharXP.ImageControl imageControlObj2;
		private System.Windows.Forms.TabPage tabPage6;
		private CharXP.ImageView imageViewObj1;
		private System.Windows.Forms.Panel panel7;
		private CharXP.ImageMove imageMoveObj1;
		private CharXP.ImageControl imageControlObj1;
		private System.Windows.Forms.TabPage tabPage5;
		private CharXP.ImageView imageViewRoupa;
		private System.Windows.Forms.Panel panel6;
		private CharXP.ImageMove imageMoveRoupa;
		private CharXP.ImageControl imageControlRoupa;
		private System.Windows.Forms.TabPage tabPage3;
		private CharXP.ImageView imageViewCabelo;
		private System.Windows.Forms.Panel panel4;
		private CharXP.ImageMove imageMoveCabelo;
		private CharXP.ImageControl imageControlCabelo;
		private System.Windows.Forms.TabPage tabPage4;
		private CharXP.ImageView imageViewOlhos;
		private System.Windows.Forms.Panel panel5;
		private CharXP.ImageMove imageMoveOlhos;
		private CharXP.ImageControl imageControlOlhos;
		private System.Windows.Forms.TabPage tabPage2;
		private CharXP.ImageView imageViewCabeca;
		private System.Windows.Forms.Panel panel3;
		private CharXP.ImageMove imageMoveCabeca;
		private CharXP.ImageControl imageControlCabeca;
		private System.Windows.Forms.TabPage tabPage1;
		private CharXP.ImageView imageViewCorpo;
		private System.Windows.Forms.Panel panel2;
		private CharXP.ImageControl imageControlCorpo;
		private CharXP.ImageMove imageMoveCorpo;
		private System.Windows.Forms.TabControl tabs;
		private System.ComponentModel.IContainer components;
		private CharXP.Draw draw;
		private CharXP.ImageView[] imageViews;
		private CharXP.ImageControl[] imageControls;
		private CharXP.ImageMove[] imageMoves;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.MenuItem menuItem11;
		
		
		public WinForm() {
			InitializeComponent();
			
			// The order of these three arrays defines the layer index: the handlers below use
			// Array.IndexOf on the sender and pass that index to draw, so position i in each array
			// must refer to the same layer, and the length must match draw.NImages (8).
			imageViews = new ImageView[] {
				imageViewCorpo,
				imageViewCabeca,
				imageViewOlhos,
				imageViewRoupa,
				imageViewCabelo,
				imageViewObj1,
				imageViewObj2,
				imageViewObj3
			};
			
			imageControls = new ImageControl[] {
				imageControlCorpo,
				imageControlCabeca,
				imageControlOlhos,
				imageControlRoupa,
				imageControlCabelo,
				imageControlObj1,
				imageControlObj2,
				imageControlObj3
			};
			
			imageMoves = new ImageMove[] {
				imageMoveCorpo,
				imageMoveCabeca,
				imageMoveOlhos,
				imageMoveRoupa,
				imageMoveCabelo,
				imageMoveObj1,
				imageMoveObj2,
				imageMoveObj3
			};
			
			// Example: a folder ending in "\Hero 32 x 48" yields name "Hero", width 32 and height
			// 48. The name must be one \w+ run directly after the path separator, so other folder
			// names are skipped.
			Regex r = new Regex(@"[\\/](\w+) +(\d+) *x *(\d+) *$");
			// The Image folder beside the executable must exist, because Directory.GetDirectories
			// throws when the path is missing.
			foreach(String dir in Directory.GetDirectories(Path.Combine(Application.StartupPath, "Image")))
			{
				Match m = r.Match(dir);
				if (m.Success) {
					String name = m.Groups[1].Value;
					SizeMenuItem item = new SizeMenuItem();
					item.Text = name;
					item.Width = int.Parse(m.Groups[2].Value);
					item.Height = int.Parse(m.Groups[3].Value);
					item.Path = dir;
					item.Click += new EventHandler(item_Click);
					
					tamanhoItem.MenuItems.Add(item);
				}
			}
		
			// Clicks are wired here rather than in InitializeComponent, so they only work once the
			// imageViews array above has been built.
			foreach (ImageView view in imageViews) {
				view.ImageClick += new ImageView.ImageEventHandler(imageView_ImageClick);
			}
	}
	
	/// <summary>
	/// Carries the size and folder of one New-menu entry through to item_Click.
	/// </summary>
	class SizeMenuItem : MenuItem {
		public int Width;
		public int Height;
		public String Path;
	}
		
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// components is only disposed during explicit disposal, not during finalisation.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void imageControl_Changed(object sender, EventArgs e) {
			ImageControl control = (ImageControl)sender;
			// Every wired ImageControl is in imageControls, so the index found here is the layer
			// whose colour matrix is replaced.
			int i = Array.IndexOf(imageControls, control);
			
			draw.SetMatrix(i, control.GetColorMatrix());
		}
		
		private void imageMove_OffsetChanged(object sender, EventArgs e) {
			ImageMove move = (ImageMove)sender;
			int i = Array.IndexOf(imageMoves, move);

			// Same lookup as for colour, but it updates the layer's position offset.
			draw.SetOffset(i, move.Offset);
		}
		
		private void imageView_ImageClick(object sender, ImageView.ImageEventArgs e) {
			ImageView view = (ImageView)sender;
			int i = Array.IndexOf(imageViews, view);
			
			// A null path clears the layer. Otherwise a new Bitmap is loaded from the file on
			// every click.
			if(e.path == null)
				draw.SetImage(i, null);
			else
				draw.SetImage(i, new Bitmap(e.path));
		}
		
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.saveItem = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.tamanhoItem = new System.Windows.Forms.MenuItem();
			this.pnlDraw = new System.Windows.Forms.Panel();
			this.pnlBorder = new System.Windows.Forms.Panel();
			this.draw = new CharXP.Draw();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.imageViewObj3 = new CharXP.ImageView();
			this.panel9 = new System.Windows.Forms.Panel();
			this.imageMoveObj3 = new CharXP.ImageMove();
			this.imageControlObj3 = new CharXP.ImageControl();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.imageViewObj2 = new CharXP.ImageView();
			this.panel8 = new System.Windows.Forms.Panel();
			this.imageMoveObj2 = new CharXP.ImageMove();
			this.imageControlObj2 = new CharXP.ImageControl();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.imageViewObj1 = new CharXP.ImageView();
			this.panel7 = new System.Windows.Forms.Panel();
			this.imageMoveObj1 = new CharXP.ImageMove();
			this.imageControlObj1 = new CharXP.ImageControl();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.imageViewRoupa = new CharXP.ImageView();
			this.panel6 = new System.Windows.Forms.Panel();
			this.imageMoveRoupa = new CharXP.ImageMove();
			this.imageControlRoupa = new CharXP.ImageControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.imageViewCabelo = new CharXP.ImageView();
			this.panel4 = new System.Windows.Forms.Panel();
			this.imageMoveCabelo = new CharXP.ImageMove();
			this.imageControlCabelo = new CharXP.ImageControl();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.imageViewOlhos = new CharXP.ImageView();
			this.panel5 = new System.Windows.Forms.Panel();
			this.imageMoveOlhos = new CharXP.ImageMove();
			this.imageControlOlhos = new CharXP.ImageControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.imageViewCabeca = new CharXP.ImageView();
			this.panel3 = new System.Windows.Forms.Panel();
			this.imageMoveCabeca = new CharXP.ImageMove();
			this.imageControlCabeca = new CharXP.ImageControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.imageViewCorpo = new CharXP.ImageView();
			this.panel2 = new System.Windows.Forms.Panel();
			this.imageControlCorpo = new CharXP.ImageControl();
			this.imageMoveCorpo = new CharXP.ImageMove();
			this.tabs = new System.Windows.Forms.TabControl();
			this.pnlDraw.SuspendLayout();
			this.pnlBorder.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tabPage8.SuspendLayout();
			this.panel9.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.panel8.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tabs.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.tamanhoItem,
									this.menuItem1,
									this.menuItem2,
									this.menuItem9});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.saveItem,
									this.menuItem8});
			this.menuItem1.Text = "文件(&F)";
			// 
			// saveItem
			// 
			this.saveItem.Index = 0;
			this.saveItem.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.saveItem.Text = "保存文件";
			this.saveItem.Click += new System.EventHandler(this.saveItem_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 1;
			this.menuItem8.Text = "退出(&E)";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.menuItem12,
									this.menuItem3,
									this.menuItem4,
									this.menuItem5,
									this.menuItem6,
									this.menuItem7});
			this.menuItem2.Text = "工具(&T)";
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 0;
			this.menuItem12.Text = "RPGXP 项目管理器";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "RPG Maker XP";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 2;
			this.menuItem4.Text = "RPG Maker VX";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 3;
			this.menuItem5.Text = "ActionGameMaker";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 4;
			this.menuItem6.Text = "-";
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 5;
			this.menuItem7.Text = "Adobe Photoshop";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 3;
			this.menuItem9.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.menuItem10,
									this.menuItem11});
			this.menuItem9.Text = "帮助(&H)";
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 0;
			this.menuItem10.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.menuItem10.Text = "帮助";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 1;
			this.menuItem11.Text = "关于(&A)";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// tamanhoItem
			// 
			this.tamanhoItem.Index = 0;
			this.tamanhoItem.Text = "新建(&N)";
			// 
			// pnlDraw
			// 
			this.pnlDraw.Controls.Add(this.pnlBorder);
			this.pnlDraw.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlDraw.Location = new System.Drawing.Point(618, 95);
			this.pnlDraw.Name = "pnlDraw";
			this.pnlDraw.Size = new System.Drawing.Size(202, 350);
			this.pnlDraw.TabIndex = 1;
			// 
			// pnlBorder
			// 
			this.pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBorder.Controls.Add(this.draw);
			this.pnlBorder.Location = new System.Drawing.Point(0, 26);
			this.pnlBorder.Name = "pnlBorder";
			this.pnlBorder.Size = new System.Drawing.Size(202, 232);
			this.pnlBorder.TabIndex = 1;
			// 
			// draw
			// 
			this.draw.Location = new System.Drawing.Point(0, 0);
			this.draw.Name = "draw";
			this.draw.NImages = 8;
			this.draw.Size = new System.Drawing.Size(202, 233);
			this.draw.TabIndex = 0;
			this.draw.Text = "draw1";
			// 
			// statusBar1
			// 
			this.statusBar1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.statusBar1.Location = new System.Drawing.Point(0, 445);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(820, 24);
			this.statusBar1.TabIndex = 2;
			this.statusBar1.Text = "RPG Role Create    V1.1        by   Brisavel";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(820, 95);
			this.panel1.TabIndex = 3;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Black;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Image = CharXP.Properties.Resources.Titles;
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(820, 95);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "通用格式png(*.png)|*.png|所有文件 (*.*)|*.*";
			this.saveFileDialog.Title = "保存图片";
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.imageViewObj3);
			this.tabPage8.Controls.Add(this.panel9);
			this.tabPage8.Location = new System.Drawing.Point(4, 21);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(610, 346);
			this.tabPage8.TabIndex = 7;
			this.tabPage8.Text = "饰品3";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.imageMoveObj3);
			this.panel9.Controls.Add(this.imageControlObj3);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel9.Location = new System.Drawing.Point(399, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(211, 346);
			this.panel9.TabIndex = 3;
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.imageViewObj2);
			this.tabPage7.Controls.Add(this.panel8);
			this.tabPage7.Location = new System.Drawing.Point(4, 21);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(610, 346);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "饰品2";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.imageMoveObj2);
			this.panel8.Controls.Add(this.imageControlObj2);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel8.Location = new System.Drawing.Point(399, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(211, 346);
			this.panel8.TabIndex = 3;
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.imageViewObj1);
			this.tabPage6.Controls.Add(this.panel7);
			this.tabPage6.Location = new System.Drawing.Point(4, 21);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(610, 346);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "饰品1";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.imageMoveObj1);
			this.panel7.Controls.Add(this.imageControlObj1);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel7.Location = new System.Drawing.Point(399, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(211, 346);
			this.panel7.TabIndex = 3;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.imageViewRoupa);
			this.tabPage5.Controls.Add(this.panel6);
			this.tabPage5.Location = new System.Drawing.Point(4, 21);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(610, 346);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "衣服";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.imageMoveRoupa);
			this.panel6.Controls.Add(this.imageControlRoupa);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel6.Location = new System.Drawing.Point(399, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(211, 346);
			this.panel6.TabIndex = 3;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.imageViewCabelo);
			this.tabPage3.Controls.Add(this.panel4);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(610, 346);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "头发";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.imageMoveCabelo);
			this.panel4.Controls.Add(this.imageControlCabelo);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(399, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(211, 346);
			this.panel4.TabIndex = 3;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.imageViewOlhos);
			this.tabPage4.Controls.Add(this.panel5);
			this.tabPage4.Location = new System.Drawing.Point(4, 21);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(610, 346);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "眼睛";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.imageMoveOlhos);
			this.panel5.Controls.Add(this.imageControlOlhos);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(399, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(211, 346);
			this.panel5.TabIndex = 3;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.imageViewCabeca);
			this.tabPage2.Controls.Add(this.panel3);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(610, 346);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "嘴巴";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.imageMoveCabeca);
			this.panel3.Controls.Add(this.imageControlCabeca);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(399, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(211, 346);
			this.panel3.TabIndex = 3;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.imageViewCorpo);
			this.tabPage1.Controls.Add(this.panel2);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(610, 325);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "身体模板";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.imageControlCorpo);
			this.panel2.Controls.Add(this.imageMoveCorpo);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(399, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(211, 325);
			this.panel2.TabIndex = 2;
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.tabPage1);
			this.tabs.Controls.Add(this.tabPage2);
			this.tabs.Controls.Add(this.tabPage4);
			this.tabs.Controls.Add(this.tabPage3);
			this.tabs.Controls.Add(this.tabPage5);
			this.tabs.Controls.Add(this.tabPage6);
			this.tabs.Controls.Add(this.tabPage7);
			this.tabs.Controls.Add(this.tabPage8);
			this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabs.Location = new System.Drawing.Point(0, 95);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 0;
			this.tabs.Size = new System.Drawing.Size(618, 350);
			this.tabs.TabIndex = 0;
			// 
			// imageViewCorpo
			// 
			this.imageViewCorpo.AutoScroll = true;
			this.imageViewCorpo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewCorpo.Location = new System.Drawing.Point(0, 0);
			this.imageViewCorpo.Name = "imageViewCorpo";
			this.imageViewCorpo.Path = null;
			this.imageViewCorpo.Size = new System.Drawing.Size(399, 325);
			this.imageViewCorpo.TabIndex = 3;
			// 
			// imageControlCorpo
			// 
			this.imageControlCorpo.Location = new System.Drawing.Point(0, 0);
			this.imageControlCorpo.Name = "imageControlCorpo";
			this.imageControlCorpo.Size = new System.Drawing.Size(211, 103);
			this.imageControlCorpo.TabIndex = 1;
			this.imageControlCorpo.Changed += new System.EventHandler(this.imageControl_Changed);
			// 
			// imageMoveCorpo
			// 
			this.imageMoveCorpo.Location = new System.Drawing.Point(125, 103);
			this.imageMoveCorpo.Name = "imageMoveCorpo";
			this.imageMoveCorpo.Size = new System.Drawing.Size(86, 78);
			this.imageMoveCorpo.TabIndex = 2;
			this.imageMoveCorpo.OffsetChanged += new System.EventHandler(this.imageMove_OffsetChanged);
			// 
			// imageViewCabeca
			// 
			this.imageViewCabeca.AutoScroll = true;
			this.imageViewCabeca.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewCabeca.Location = new System.Drawing.Point(0, 0);
			this.imageViewCabeca.Name = "imageViewCabeca";
			this.imageViewCabeca.Path = null;
			this.imageViewCabeca.Size = new System.Drawing.Size(399, 346);
			this.imageViewCabeca.TabIndex = 4;
			// 
			// imageMoveCabeca
			// 
			this.imageMoveCabeca.Location = new System.Drawing.Point(125, 103);
			this.imageMoveCabeca.Name = "imageMoveCabeca";
			this.imageMoveCabeca.Size = new System.Drawing.Size(86, 78);
			this.imageMoveCabeca.TabIndex = 3;
			this.imageMoveCabeca.OffsetChanged += new System.EventHandler(this.imageMove_OffsetChanged);
			// 
			// imageControlCabeca
			// 
			this.imageControlCabeca.Location = new System.Drawing.Point(0, 0);
			this.imageControlCabeca.Name = "imageControlCabeca";
			this.imageControlCabeca.Size = new System.Drawing.Size(211, 103);
			this.imageControlCabeca.TabIndex = 1;
			this.imageControlCabeca.Changed += new System.EventHandler(this.imageControl_Changed);
			// 
			// imageViewOlhos
			// 
			this.imageViewOlhos.AutoScroll = true;
			this.imageViewOlhos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewOlhos.Location = new System.Drawing.Point(0, 0);
			this.imageViewOlhos.Name = "imageViewOlhos";
			this.imageViewOlhos.Path = null;
			this.imageViewOlhos.Size = new System.Drawing.Size(399, 346);
			this.imageViewOlhos.TabIndex = 4;
			// 
			// imageMoveOlhos
			// 
			this.imageMoveOlhos.Location = new System.Drawing.Point(125, 103);
			this.imageMoveOlhos.Name = "imageMoveOlhos";
			this.imageMoveOlhos.Size = new System.Drawing.Size(86, 78);
			this.imageMoveOlhos.TabIndex = 3;
			this.imageMoveOlhos.OffsetChanged += new System.EventHandler(this.imageMove_OffsetChanged);
			// 
			// imageControlOlhos
			// 
			this.imageControlOlhos.Location = new System.Drawing.Point(0, 0);
			this.imageControlOlhos.Name = "imageControlOlhos";
			this.imageControlOlhos.Size = new System.Drawing.Size(211, 103);
			this.imageControlOlhos.TabIndex = 1;
			this.imageControlOlhos.Changed += new System.EventHandler(this.imageControl_Changed);
			// 
			// imageViewCabelo
			// 
			this.imageViewCabelo.AutoScroll = true;
			this.imageViewCabelo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewCabelo.Location = new System.Drawing.Point(0, 0);
			this.imageViewCabelo.Name = "imageViewCabelo";
			this.imageViewCabelo.Path = null;
			this.imageViewCabelo.Size = new System.Drawing.Size(399, 346);
			this.imageViewCabelo.TabIndex = 4;
			// 
			// imageMoveCabelo
			// 
			this.imageMoveCabelo.Location = new System.Drawing.Point(125, 103);
			this.imageMoveCabelo.Name = "imageMoveCabelo";
			this.imageMoveCabelo.Size = new System.Drawing.Size(86, 78);
			this.imageMoveCabelo.TabIndex = 3;
			this.imageMoveCabelo.OffsetChanged += new System.EventHandler(this.imageMove_OffsetChanged);
			// 
			// imageControlCabelo
			// 
			this.imageControlCabelo.Location = new System.Drawing.Point(0, 0);
			this.imageControlCabelo.Name = "imageControlCabelo";
			this.imageControlCabelo.Size = new System.Drawing.Size(211, 103);
			this.imageControlCabelo.TabIndex = 1;
			this.imageControlCabelo.Changed += new System.EventHandler(this.imageControl_Changed);
			// 
			// imageViewRoupa
			// 
			this.imageViewRoupa.AutoScroll = true;
			this.imageViewRoupa.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewRoupa.Location = new System.Drawing.Point(0, 0);
			this.imageViewRoupa.Name = "imageViewRoupa";
			this.imageViewRoupa.Path = null;
			this.imageViewRoupa.Size = new System.Drawing.Size(399, 346);
			this.imageViewRoupa.TabIndex = 4;
			// 
			// imageMoveRoupa
			// 
			this.imageMoveRoupa.Location = new System.Drawing.Point(125, 103);
			this.imageMoveRoupa.Name = "imageMoveRoupa";
			this.imageMoveRoupa.Size = new System.Drawing.Size(86, 78);
			this.imageMoveRoupa.TabIndex = 3;
			this.imageMoveRoupa.OffsetChanged += new System.EventHandler(this.imageMove_OffsetChanged);
			// 
			// imageControlRoupa
			// 
			this.imageControlRoupa.Location = new System.Drawing.Point(0, 0);
			this.imageControlRoupa.Name = "imageControlRoupa";
			this.imageControlRoupa.Size = new System.Drawing.Size(211, 103);
			this.imageControlRoupa.TabIndex = 1;
			this.imageControlRoupa.Changed += new System.EventHandler(this.imageControl_Changed);
			// 
			// imageViewObj1
			// 
			this.imageViewObj1.AutoScroll = true;
			this.imageViewObj1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewObj1.Location = new System.Drawing.Point(0, 0);
			this.imageViewObj1.Name = "imageViewObj1";
			this.imageViewObj1.Path = null;
			this.imageViewObj1.Size = new System.Drawing.Size(399, 346);
			this.imageViewObj1.TabIndex = 4;
			// 
			// imageMoveObj1
			// 
			this.imageMoveObj1.Location = new System.Drawing.Point(125, 103);
			this.imageMoveObj1.Name = "imageMoveObj1";
			this.imageMoveObj1.Size = new System.Drawing.Size(86, 78);
			this.imageMoveObj1.TabIndex = 3;
			this.imageMoveObj1.OffsetChanged += new System.EventHandler(this.imageMove_OffsetChanged);
			// 
			// imageControlObj1
			// 
			this.imageControlObj1.Location = new System.Drawing.Point(0, 0);
			this.imageControlObj1.Name = "imageControlObj1";
			this.imageControlObj1.Size = new System.Drawing.Size(211, 103);
			this.imageControlObj1.TabIndex = 1;
			this.imageControlObj1.Changed += new System.EventHandler(this.imageControl_Changed);
			// 
			// imageViewObj2
			// 
			this.imageViewObj2.AutoScroll = true;
			this.imageViewObj2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewObj2.Location = new System.Drawing.Point(0, 0);
			this.imageViewObj2.Name = "imageViewObj2";
			this.imageViewObj2.Path = null;
			this.imageViewObj2.Size = new System.Drawing.Size(399, 346);
			this.imageViewObj2.TabIndex = 4;
			// 
			// imageMoveObj2
			// 
			this.imageMoveObj2.Location = new System.Drawing.Point(125, 103);
			this.imageMoveObj2.Name = "imageMoveObj2";
			this.imageMoveObj2.Size = new System.Drawing.Size(86, 78);
			this.imageMoveObj2.TabIndex = 3;
			this.imageMoveObj2.OffsetChanged += new System.EventHandler(this.imageMove_OffsetChanged);
			// 
			// imageControlObj2
			// 
			this.imageControlObj2.Location = new System.Drawing.Point(0, 0);
			this.imageControlObj2.Name = "imageControlObj2";
			this.imageControlObj2.Size = new System.Drawing.Size(211, 103);
			this.imageControlObj2.TabIndex = 1;
			this.imageControlObj2.Changed += new System.EventHandler(this.imageControl_Changed);
			// 
			// imageViewObj3
			// 
			this.imageViewObj3.AutoScroll = true;
			this.imageViewObj3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewObj3.Location = new System.Drawing.Point(0, 0);
			this.imageViewObj3.Name = "imageViewObj3";
			this.imageViewObj3.Path = null;
			this.imageViewObj3.Size = new System.Drawing.Size(399, 346);
			this.imageViewObj3.TabIndex = 4;
			// 
			// imageMoveObj3
			// 
			this.imageMoveObj3.Location = new System.Drawing.Point(125, 103);
			this.imageMoveObj3.Name = "imageMoveObj3";
			this.imageMoveObj3.Size = new System.Drawing.Size(86, 78);
			this.imageMoveObj3.TabIndex = 3;
			this.imageMoveObj3.OffsetChanged += new System.EventHandler(this.imageMove_OffsetChanged);
			// 
			// imageControlObj3
			// 
			this.imageControlObj3.Location = new System.Drawing.Point(0, 0);
			this.imageControlObj3.Name = "imageControlObj3";
			this.imageControlObj3.Size = new System.Drawing.Size(211, 103);
			this.imageControlObj3.TabIndex = 0;
			this.imageControlObj3.Changed += new System.EventHandler(this.imageControl_Changed);
			// 
			// WinForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(820, 469);
			this.Controls.Add(this.tabs);
			this.Controls.Add(this.pnlDraw);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.panel1);
			this.Menu = this.mainMenu;
			this.Name = "WinForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RPG Role Create";
			this.Load += new System.EventHandler(this.WinForm_Load);
			this.pnlDraw.ResumeLayout(false);
			this.pnlBorder.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabPage8.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.tabs.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		void item_Click(object sender, EventArgs e)
		{
			SizeMenuItem item = (SizeMenuItem)sender;
			// The extra 2 pixels leave room for the one-pixel FixedSingle border on each side of
			// pnlBorder.
			pnlBorder.Width = pnlDraw.Width = item.Width + 2;
			// The drawing area is a quarter taller than the folder's size, using integer division.
			// For example, height 48 gives 48 + 12 = 60 for draw and 62 for the bordered panel.
			pnlBorder.Height = item.Height + item.Height/4 + 2;
			draw.Width = item.Width;
			draw.Height = item.Height + item.Height/4;
			
			// Each picker gets a fixed subfolder of the chosen size folder. These assignments must
			// stay paired with the layer order in imageViews.
			imageViewCorpo.Path = Path.Combine(item.Path, "模板");
			imageViewCabeca.Path = Path.Combine(item.Path, "脸");
			imageViewOlhos.Path = Path.Combine(item.Path, "眼睛");
			imageViewCabelo.Path = Path.Combine(item.Path, "头发");
			imageViewRoupa.Path = Path.Combine(item.Path, "衣服");
			imageViewObj1.Path = Path.Combine(item.Path, "饰品1");
			imageViewObj2.Path = Path.Combine(item.Path, "饰品2");
			imageViewObj3.Path = Path.Combine(item.Path, "饰品3");
			
			// Clears every layer so that bitmaps picked for a previous size do not carry over onto
			// the resized canvas.
			for (int i = 0; i < draw.NImages; i++) {
				draw.SetImage(i, null);
			}
		}
		
		/// <summary>
		/// Point d'entrée principal de l'application.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.Run(new WinForm());
		}
		
		void saveItem_Click(object sender, EventArgs e)
		{
			// Nothing is written unless the user confirms a file name.
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK) {
				draw.SaveImage(saveFileDialog.FileName);
			}
		}

		void menuItem3_Click(object sender, EventArgs e)
		{
			// 启动RPGXP
    		try {
    			// The bare program name is left to the system to resolve. Any failure to start is
    			// reported with a message instead of escaping the handler.
    			Process.Start("RPGXP.exe");
    		} catch (Exception) {
				MessageBox.Show("请确定你已经安装RPG Maker XP", "RPG Editor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		
		void menuItem4_Click(object sender, EventArgs e)
		{
			//启动RPGVX
    		try {
    			// Same launch pattern as the previous handler, with a different executable.
    			Process.Start("RPGVX.EXE");
    		} catch (Exception) {
				MessageBox.Show("请确定你已经安装RPG Maker VX", "RPG Role Create", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		
		void menuItem5_Click(object sender, EventArgs e)
		{
			//启动AGM
    		try {
    			Process.Start("ACTKool.EXE");
    		} catch (Exception) {
				MessageBox.Show("请确定你已经安装AGM", "RPG Role Create", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

		}
		
		void menuItem7_Click(object sender, EventArgs e)
		{
			//启动PS
    		try {
    			// Same launch pattern, here started by a bare name without an extension.
    			Process.Start("Photoshop");
    		} catch (Exception) {
				MessageBox.Show("请确定你已经安装Photoshop", "RPG Role Create", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		
		void menuItem11_Click(object sender, EventArgs e)
		{
			// The dialog is modal, so it can be disposed as soon as ShowDialog returns.
			aboutForm aboutFormInstance = new aboutForm();
			aboutFormInstance.ShowDialog();
			aboutFormInstance.Dispose();
		}
		
		void menuItem10_Click(object sender, EventArgs e)
		{
    		//帮助文件
    		try {
    			// Opens the help file through the shell, relative to the current directory, and
    			// shows a generic message if that fails.
    			Process.Start("help.chm");
    		} catch (Exception) {
				MessageBox.Show("启动失败", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		
		void WinForm_Load(object sender, EventArgs e)
		{
			// This runs after InitializeComponent, so it overrides the designer's client size of
			// 820x469.
			this.Width = 600;
			this.Height = 800;
		}
		
		void menuItem8_Click(object sender, EventArgs e)
		{
			// Exits only when the user answers Yes; otherwise the form stays open.
			DialogResult res = MessageBox.Show("你确定要退出程序吗？", this.Text, MessageBoxButtons.YesNo);
			if (res == DialogResult.Yes) {
				Application.Exit();
			}
		}
		
		void menuItem12_Click(object sender, EventArgs e)
		{
			// The window is shown without an owner or modal wait, so several can be open at once
			// and this form does not dispose them.
			RPGXPItemManage manage = new RPGXPItemManage();
			manage.Show();
		}
	}
}
