/*
 * Asks for one line of text, masked with '*' when PW is true, in a borderless framed dialog. The
 * constructor fills the box, puts the caret after the text and forces the on-screen keyboard up.
 * Each Load and Activated repositions the form and enables that keyboard again. Value returns the
 * text box's contents.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	internal partial class FormString : FormBase
	{
		internal FormString(string LeadText, string InitValue, int MaxLength, bool PW)
		{
			InitializeComponent();
			pnlTop.BackColor=SystemColors.ActiveCaption;
			lblLeadText.ForeColor=SystemColors.ActiveCaptionText;
			lblLeadText.Text=LeadText;
			if (PW==true)
				txtValue.PasswordChar='*';
			txtValue.MaxLength=MaxLength;
			txtValue.Text=InitValue;
			// InitValue must not be null, because its Length is read here.
			txtValue.SelectionStart=InitValue.Length;
			HideSIP=false;
			FormBase.ForceSIPShow();
		}

		protected internal override void CleanUp()
		{
		}

		public string Value
		{
			get
			{
				return txtValue.Text;
			}
		}

		private void SetFormPos(object sender, System.EventArgs e)
		{
			this.SetFormPos(4);
			FormBase.SIPEnabled=true;
		}

		private void FormString_Paint(object sender, PaintEventArgs e)
		{
			FrameControl(e.Graphics, this, FrameControlSides.All);
		}

		private void buttOK_Click(object sender, EventArgs e)
		{
			DialogResult=DialogResult.OK;
		}

		private void buttCancel_Click(object sender, EventArgs e)
		{
			DialogResult=DialogResult.Cancel;
		}
	}
}
