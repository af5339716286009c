namespace TimeTrackMobile
{
	public partial class FormSelDates
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DateTimePicker dtStart;
		private System.Windows.Forms.DateTimePicker dtStop;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Label lblLeadText;
		private ImageButton buttCancel;
		private ImageButton buttOK;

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
			this.dtStart = new System.Windows.Forms.DateTimePicker();
			this.dtStop = new System.Windows.Forms.DateTimePicker();
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblLeadText = new System.Windows.Forms.Label();
			this.buttCancel = new ImageButton();
			this.buttOK = new ImageButton();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// dtStart
			// 
			this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtStart.Location = new System.Drawing.Point(62, 27);
			this.dtStart.Name = "dtStart";
			this.dtStart.Size = new System.Drawing.Size(94, 22);
			this.dtStart.TabIndex = 0;
			// 
			// dtStop
			// 
			this.dtStop.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtStop.Location = new System.Drawing.Point(62, 56);
			this.dtStop.Name = "dtStop";
			this.dtStop.Size = new System.Drawing.Size(94, 22);
			this.dtStop.TabIndex = 1;
			// 
			// lblFrom
			// 
			this.lblFrom.Location = new System.Drawing.Point(11, 29);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(44, 20);
			this.lblFrom.Text = "Från:";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(11, 59);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(44, 20);
			this.lblTo.Text = "Till:";
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.lblLeadText);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(189, 21);
			// 
			// lblLeadText
			// 
			this.lblLeadText.Location = new System.Drawing.Point(2, 4);
			this.lblLeadText.Name = "lblLeadText";
			this.lblLeadText.Size = new System.Drawing.Size(224, 17);
			// 
			// buttCancel
			// 
			this.buttCancel.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.buttCancel.Checked = false;
			this.buttCancel.DisabledImage = null;
			this.buttCancel.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
			this.buttCancel.FillDirection = GradientFill.FillDirection.TopToBottom;
			this.buttCancel.ForeColor = System.Drawing.Color.Black;
			this.buttCancel.HostedInContainer = false;
			this.buttCancel.Image = null;
			this.buttCancel.IsToggle = false;
			this.buttCancel.Location = new System.Drawing.Point(100, 93);
			this.buttCancel.Name = "buttCancel";
			this.buttCancel.NoBorder = false;
			this.buttCancel.Size = new System.Drawing.Size(76, 24);
			this.buttCancel.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
			this.buttCancel.TabIndex = 12;
			this.buttCancel.Text2 = "Cancel";
			this.buttCancel.Transparent = false;
			this.buttCancel.Click += new System.EventHandler(this.buttCancel_Click);
			// 
			// buttOK
			// 
			this.buttOK.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.buttOK.Checked = false;
			this.buttOK.DisabledImage = null;
			this.buttOK.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
			this.buttOK.FillDirection = GradientFill.FillDirection.TopToBottom;
			this.buttOK.ForeColor = System.Drawing.Color.Black;
			this.buttOK.HostedInContainer = false;
			this.buttOK.Image = null;
			this.buttOK.IsToggle = false;
			this.buttOK.Location = new System.Drawing.Point(11, 93);
			this.buttOK.Name = "buttOK";
			this.buttOK.NoBorder = false;
			this.buttOK.Size = new System.Drawing.Size(76, 24);
			this.buttOK.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
			this.buttOK.TabIndex = 11;
			this.buttOK.Text2 = "OK";
			this.buttOK.Transparent = false;
			this.buttOK.Click += new System.EventHandler(this.buttOK_Click);
			// 
			// FormSelDates
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(189, 130);
			this.Controls.Add(this.buttCancel);
			this.Controls.Add(this.buttOK);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.dtStop);
			this.Controls.Add(this.dtStart);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.Name = "FormSelDates";
			this.Text = "";
			this.Load += new System.EventHandler(this.Center);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormSelDates_Paint);
			this.Closed += new System.EventHandler(this.FormSelDates_Closed);
			this.Activated += new System.EventHandler(this.Center);
			this.pnlTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
