/*
 * Lets the user pick one entry from a given list in a borderless dialog that is framed when
 * painted. OK, Cancel or Enter in the list sets the dialog result. Value returns the selected
 * entry as a string, so a selection must exist before it is read.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	internal partial class FormSelectList : FormBase
	{
		internal FormSelectList(string LeadText, ArrayList InitValues)
		{
			InitializeComponent();
			pnlTop.BackColor=SystemColors.ActiveCaption;
			lblLeadText.ForeColor=SystemColors.ActiveCaptionText;
			lblLeadText.Text=LeadText;
			lstBox.DataSource=InitValues;
			lstBox.Focus();
		}

		protected internal override void CleanUp()
		{
		}

		public string Value
		{
			get
			{
				return lstBox.SelectedValue.ToString();
			}
		}

		 private void Center(object sender, EventArgs e)
		{
			this.SetFormPos(4);
		}

		private void FormString_Paint(object sender, PaintEventArgs e)
		{
			FrameControl(e.Graphics, this, FrameControlSides.All);
		}

		private void lstBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Enter)
				DialogResult=DialogResult.OK;
		}
		
	}
}
