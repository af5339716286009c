namespace TimeTrackMobile
{
	internal partial class FormSelectList
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Label lblLeadText;
		protected internal System.Windows.Forms.Button buttOK;
		protected internal System.Windows.Forms.Button buttCancel;
		private System.Windows.Forms.ListBox lstBox;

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
			this.buttOK = new System.Windows.Forms.Button();
			this.buttCancel = new System.Windows.Forms.Button();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblLeadText = new System.Windows.Forms.Label();
			this.lstBox = new System.Windows.Forms.ListBox();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttOK
			// 
			this.buttOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			// Mono draws no caption taller than the room in the button: the buttons grow to theirs.
			this.buttOK.AutoSize = true;
			this.buttOK.Location = new System.Drawing.Point(26, 131);
			this.buttOK.Name = "buttOK";
			this.buttOK.Size = new System.Drawing.Size(72, 20);
			this.buttOK.TabIndex = 1;
			this.buttOK.Text = "OK";
			// 
			// buttCancel
			// 
			this.buttCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttCancel.AutoSize = true;
			this.buttCancel.Location = new System.Drawing.Point(104, 131);
			this.buttCancel.Name = "buttCancel";
			this.buttCancel.Size = new System.Drawing.Size(72, 20);
			this.buttCancel.TabIndex = 2;
			this.buttCancel.Text = "Cancel";
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.lblLeadText);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(183, 21);
			// 
			// lblLeadText
			// 
			this.lblLeadText.Location = new System.Drawing.Point(2, 4);
			this.lblLeadText.Name = "lblLeadText";
			this.lblLeadText.Size = new System.Drawing.Size(224, 17);
			// 
			// lstBox
			// 
			this.lstBox.Location = new System.Drawing.Point(3, 24);
			this.lstBox.Name = "lstBox";
			this.lstBox.Size = new System.Drawing.Size(177, 100);
			this.lstBox.TabIndex = 0;
			this.lstBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstBox_KeyDown);
			// 
			// FormSelectList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(183, 158);
			this.Controls.Add(this.lstBox);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.buttCancel);
			this.Controls.Add(this.buttOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.Name = "FormSelectList";
			this.Text = "";
			this.TopMost = true;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormString_Paint);
			this.Activated += new System.EventHandler(this.Center);
			this.Load += new System.EventHandler(this.Center);
			this.pnlTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
