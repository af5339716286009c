using System;
using System.Drawing;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	/// <summary>
	/// Small modeless box with a text and a progress bar, shown while a list loads or an edit form
	/// is built. It is a plain Form, not a FormBase: it is hidden, never closed, so it must stay out
	/// of FormBase's stack of current forms.
	/// </summary>
	internal class FormProgress : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblLeadText;
		private TimeTrackMobile.TTProgress prgBar;

		internal FormProgress(string LeadText)
		{
			InitializeComponent();
			lblLeadText.Text = LeadText;
			prgBar.Minimum = 0;
			// Callers that know no count step through this range again and again.
			prgBar.Maximum = 10;
			prgBar.Value = 0;
		}

		internal int Max
		{
			get {return prgBar.Maximum;}
			set {prgBar.Maximum = value;}
		}

		internal void SetMin()
		{
			prgBar.Value = prgBar.Minimum;
		}

		internal void SetMax()
		{
			prgBar.Value = prgBar.Maximum;
		}

		internal void Step()
		{
			// Past the end the bar starts again, e.g. with Max 10 the 11th step shows 1.
			int value = prgBar.Value + 1;
			if (value > prgBar.Maximum)
			{
				value = prgBar.Minimum + 1;
			}
			prgBar.Value = value;
		}

		/// <summary>
		/// Showing the box leaves the focus with the form that is busy.
		/// </summary>
		protected override bool ShowWithoutActivation
		{
			get {return true;}
		}

		private void FormProgress_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawRectangle(SystemPens.WindowFrame, 0, 0, Width - 1, Height - 1);
		}

		#region Windows Form Designer generated code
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
			this.lblLeadText = new System.Windows.Forms.Label();
			this.prgBar = new TimeTrackMobile.TTProgress();
			this.SuspendLayout();
			// 
			// lblLeadText
			// 
			this.lblLeadText.Location = new System.Drawing.Point(8, 8);
			this.lblLeadText.Name = "lblLeadText";
			this.lblLeadText.Size = new System.Drawing.Size(184, 17);
			// 
			// prgBar
			// 
			this.prgBar.Location = new System.Drawing.Point(8, 30);
			this.prgBar.Name = "prgBar";
			this.prgBar.Size = new System.Drawing.Size(184, 14);
			// 
			// FormProgress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(200, 52);
			this.ControlBox = false;
			this.Controls.Add(this.prgBar);
			this.Controls.Add(this.lblLeadText);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormProgress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "";
			this.TopMost = true;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormProgress_Paint);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
