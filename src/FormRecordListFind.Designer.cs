namespace TimeTrackMobile
{
	internal partial class FormRecordListFind
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Label lblLeadText;
		private System.Windows.Forms.TextBox txtFind;
		private ImageButton buttFind;
		private ImageButton buttEdit;
		private ImageButton buttCancel;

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
			this.txtFind = new System.Windows.Forms.TextBox();
			this.buttFind = new ImageButton();
			this.buttEdit = new ImageButton();
			this.buttCancel = new ImageButton();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblLeadText = new System.Windows.Forms.Label();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtFind
			// 
			this.txtFind.Location = new System.Drawing.Point(6, 33);
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(221, 21);
			this.txtFind.TabIndex = 0;
			this.txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);
			this.txtFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFind_KeyPress);
			// 
			// buttFind
			// 
			this.buttFind.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.buttFind.Checked = false;
			this.buttFind.DisabledImage = null;
			this.buttFind.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
			this.buttFind.FillDirection = GradientFill.FillDirection.TopToBottom;
			this.buttFind.ForeColor = System.Drawing.Color.Black;
			this.buttFind.HostedInContainer = false;
			this.buttFind.Image = null;
			this.buttFind.IsToggle = false;
			this.buttFind.Location = new System.Drawing.Point(6, 62);
			this.buttFind.Name = "buttFind";
			this.buttFind.NoBorder = false;
			this.buttFind.Size = new System.Drawing.Size(68, 20);
			this.buttFind.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
			this.buttFind.TabIndex = 1;
			this.buttFind.Text2 = "Find";
			this.buttFind.Transparent = false;
			this.buttFind.Click += new System.EventHandler(this.buttFind_Click);
			// 
			// buttEdit
			// 
			this.buttEdit.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.buttEdit.Checked = false;
			this.buttEdit.DisabledImage = null;
			this.buttEdit.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
			this.buttEdit.FillDirection = GradientFill.FillDirection.TopToBottom;
			this.buttEdit.ForeColor = System.Drawing.Color.Black;
			this.buttEdit.HostedInContainer = false;
			this.buttEdit.Image = null;
			this.buttEdit.IsToggle = false;
			this.buttEdit.Location = new System.Drawing.Point(82, 62);
			this.buttEdit.Name = "buttEdit";
			this.buttEdit.NoBorder = false;
			this.buttEdit.Size = new System.Drawing.Size(68, 20);
			this.buttEdit.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
			this.buttEdit.TabIndex = 2;
			this.buttEdit.Text2 = "Edit";
			this.buttEdit.Transparent = false;
			this.buttEdit.Click += new System.EventHandler(this.buttEdit_Click);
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
			this.buttCancel.Location = new System.Drawing.Point(158, 62);
			this.buttCancel.Name = "buttCancel";
			this.buttCancel.NoBorder = false;
			this.buttCancel.Size = new System.Drawing.Size(68, 20);
			this.buttCancel.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
			this.buttCancel.TabIndex = 3;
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
			// FormRecordListFind
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(234, 92);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.buttCancel);
			this.Controls.Add(this.buttEdit);
			this.Controls.Add(this.buttFind);
			this.Controls.Add(this.txtFind);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.Name = "FormRecordListFind";
			this.Text = "";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.SetFormPos);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormRecordListFind_Paint);
			this.Activated += new System.EventHandler(this.SetFormPos);
			this.pnlTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
