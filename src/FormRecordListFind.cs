using System;
using System.Drawing;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	/// <summary>
	/// Modeless find box over a record list: Find selects the next row whose cells contain the
	/// text (RecordList.Find, case ignored), Edit closes the box and raises OnEditClick, on which
	/// the list's form edits the selected row.
	/// </summary>
	internal partial class FormRecordListFind : FormBase
	{
		internal static event EventHandler OnEditClick;

		private RecordList m_RecordList;
		/// <summary>
		/// False until the first search for the current text, so that search also tests the
		/// selected row; later searches start after it.
		/// </summary>
		private bool m_FindNext = false;

		internal FormRecordListFind(Form Owner, RecordList List)
		{
			InitializeComponent();
			this.Owner = Owner;
			m_RecordList = List;
			pnlTop.BackColor = SystemColors.ActiveCaption;
			lblLeadText.ForeColor = SystemColors.ActiveCaptionText;
			lblLeadText.Text = Properties.Resources.strFindLead;
			HideSIP = false;
		}

		protected internal override void CleanUp()
		{
		}

		/// <summary>
		/// Runs on both Load and Activated, like FormString.
		/// </summary>
		private void SetFormPos(object sender, System.EventArgs e)
		{
			this.SetFormPos(4);
			FormBase.SIPEnabled = true;
		}

		private void FormRecordListFind_Paint(object sender, PaintEventArgs e)
		{
			FrameControl(e.Graphics, this, FrameControlSides.All);
		}

		private void txtFind_TextChanged(object sender, EventArgs e)
		{
			m_FindNext = false;
		}

		private void txtFind_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter searches like the Find button.
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				buttFind_Click(sender, EventArgs.Empty);
			}
		}

		private void buttFind_Click(object sender, EventArgs e)
		{
			if (m_RecordList.Find(txtFind.Text, m_FindNext))
			{
				m_FindNext = true;
			}
			txtFind.Focus();
		}

		private void buttEdit_Click(object sender, EventArgs e)
		{
			// The box closes first, so it neither covers the edit form nor stays behind it.
			Close();
			if (OnEditClick != null)
			{
				OnEditClick(this, EventArgs.Empty);
			}
		}

		private void buttCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
