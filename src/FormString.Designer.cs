namespace TimeTrackMobile
{
	internal partial class FormString
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Label lblLeadText;
		protected internal System.Windows.Forms.TextBox txtValue;
		protected internal ImageButton buttOK;
		protected internal ImageButton buttCancel;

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
			this.txtValue = new System.Windows.Forms.TextBox();
			this.buttOK = new ImageButton();
			this.buttCancel = new ImageButton();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblLeadText = new System.Windows.Forms.Label();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(6, 33);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(221, 21);
			this.txtValue.TabIndex = 0;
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
			this.buttOK.Location = new System.Drawing.Point(74, 62);
			this.buttOK.Name = "buttOK";
			this.buttOK.NoBorder = false;
			this.buttOK.Size = new System.Drawing.Size(72, 20);
			this.buttOK.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
			this.buttOK.TabIndex = 1;
			this.buttOK.Text2 = "OK";
			this.buttOK.Transparent = false;
			this.buttOK.Click += new System.EventHandler(this.buttOK_Click);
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
			this.buttCancel.Location = new System.Drawing.Point(152, 62);
			this.buttCancel.Name = "buttCancel";
			this.buttCancel.NoBorder = false;
			this.buttCancel.Size = new System.Drawing.Size(72, 20);
			this.buttCancel.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
			this.buttCancel.TabIndex = 2;
			this.buttCancel.Text2 = "Cancel";
			this.buttCancel.Transparent = false;
			this.buttCancel.Click += new System.EventHandler(this.buttCancel_Click);
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.lblLeadText);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(234, 21);
			// 
			// lblLeadText
			// 
			this.lblLeadText.Location = new System.Drawing.Point(2, 4);
			this.lblLeadText.Name = "lblLeadText";
			this.lblLeadText.Size = new System.Drawing.Size(224, 17);
			// 
			// FormString
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(234, 92);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.buttCancel);
			this.Controls.Add(this.buttOK);
			this.Controls.Add(this.txtValue);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.Name = "FormString";
			this.Text = "";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.SetFormPos);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormString_Paint);
			this.Activated += new System.EventHandler(this.SetFormPos);
			this.pnlTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
