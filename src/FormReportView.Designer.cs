namespace TimeTrackMobile
{
	internal partial class FormReportView
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.WebBrowser webBrowser;
		private System.Windows.Forms.MenuItem buttSave;
		private System.Windows.Forms.MenuItem buttDone;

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
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.buttSave = new System.Windows.Forms.MenuItem();
			this.buttDone = new System.Windows.Forms.MenuItem();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.buttSave);
			this.mainMenu1.MenuItems.Add(this.buttDone);
			// 
			// buttSave
			// 
			this.buttSave.Text = "Save";
			this.buttSave.Click += new System.EventHandler(this.buttSave_Click);
			// 
			// buttDone
			// 
			this.buttDone.Text = "Done";
			this.buttDone.Click += new System.EventHandler(this.buttDone_Click);
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Location = new System.Drawing.Point(0, 0);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Size = new System.Drawing.Size(240, 268);
			// 
			// FormReportView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.webBrowser);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "FormReportView";
			this.Text = "";
			this.BeforeClosing += new FormBase.BeforeClosingEvent(this.FormReportView_BeforeClosing);
			this.Load += new System.EventHandler(this.FormReportView_Load);
			this.ResumeLayout(false);
		}
	}
}
