namespace TimeTrackMobile
{
	internal partial class FormEditBase
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MainMenu mainMenu;
		protected System.Windows.Forms.MenuItem buttOK;
		protected System.Windows.Forms.MenuItem buttCancel;
		protected System.Windows.Forms.TabControl tabCtrl;
		protected System.Windows.Forms.TabPage tabPage1;
		protected System.Windows.Forms.TabPage tabPage2;
		protected System.Windows.Forms.TabPage tabPage3;
		protected System.Windows.Forms.TabPage tabPage4;
		protected System.Windows.Forms.TabPage tabPage5;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.buttOK = new System.Windows.Forms.MenuItem();
			this.buttCancel = new System.Windows.Forms.MenuItem();
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.tabCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.buttOK);
			this.mainMenu.MenuItems.Add(this.buttCancel);
			// 
			// buttOK
			// 
			this.buttOK.Text = "OK";
			this.buttOK.Click += new System.EventHandler(this.buttOK_Click);
			// 
			// buttCancel
			// 
			this.buttCancel.Text = "Cancel";
			this.buttCancel.Click += new System.EventHandler(this.buttCancel_Click);
			// 
			// tabCtrl
			// 
			this.tabCtrl.Controls.Add(this.tabPage1);
			this.tabCtrl.Controls.Add(this.tabPage2);
			this.tabCtrl.Controls.Add(this.tabPage3);
			this.tabCtrl.Controls.Add(this.tabPage4);
			this.tabCtrl.Controls.Add(this.tabPage5);
			this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabCtrl.Location = new System.Drawing.Point(0, 0);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.Size = new System.Drawing.Size(240, 294);
			this.tabCtrl.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(0, 0);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(240, 271);
			this.tabPage1.Text = "tabPage1";
			// 
			// tabPage2
			// 
			this.tabPage2.Location = new System.Drawing.Point(0, 0);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(240, 271);
			this.tabPage2.Text = "tabPage2";
			// 
			// tabPage3
			// 
			this.tabPage3.Location = new System.Drawing.Point(0, 0);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(240, 271);
			this.tabPage3.Text = "tabPage3";
			// 
			// tabPage4
			// 
			this.tabPage4.Location = new System.Drawing.Point(0, 0);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(240, 271);
			this.tabPage4.Text = "tabPage4";
			// 
			// tabPage5
			// 
			this.tabPage5.Location = new System.Drawing.Point(0, 0);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(240, 271);
			this.tabPage5.Text = "tabPage5";
			// 
			// FormEditBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.tabCtrl);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Name = "FormEditBase";
			this.Text = "FormEditBase";
			this.Load += new System.EventHandler(this.FormEditBase_Load);
			this.tabCtrl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
