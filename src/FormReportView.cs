using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace TimeTrackMobile
{
	internal partial class FormReportView : FormBase
	{
		private string m_FileName;

		/// <summary>
		/// Creates a new instance. 
		/// </summary>
		internal FormReportView()
		{
			InitializeComponent();
			HideSIP = true;
		}

		private void FormReportView_Load(object sender, EventArgs e)
		{
			TranslateMenuItem(buttSave, Properties.Resources.buttSave);
			TranslateMenuItem(buttDone, Properties.Resources.buttDone);
			Cursor.Current = Cursors.Default;
		}

		protected internal override void CleanUp()
		{
		}

		internal string Url
		{
			get
			{
				return webBrowser.Url.AbsoluteUri;
			}
			set
			{
				m_FileName = value;
				webBrowser.Url = new Uri("file://" + value);
			}
		}

		private void FormReportView_BeforeClosing(object sender, CancelEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				using (SaveFileDialog dlg = new SaveFileDialog())
				{
					dlg.Filter=Properties.Resources.strReportFileFilter;
					// The suggested name is built from the current time, so repeated saves offer
					// different names.
					dlg.FileName=string.Format(Properties.Resources.strReportFileName,TTSystem.GetNowFileString());
					if (dlg.ShowDialog()==DialogResult.OK)
					{
						try
						{
							File.Copy(m_FileName, dlg.FileName, true);
							DialogResult=DialogResult.OK;
						}
						catch (Exception ex)
						{
							TTSystem.ShowException(ex);
							// Cancelling the close leaves the report open, so the user can try
							// Save again or leave with Done.
							e.Cancel=true;
						}
					}
					else
						e.Cancel=true;
				}
			}
		}

		private void buttSave_Click(object sender, EventArgs e)
		{
			DialogResult=DialogResult.OK;
		}

		private void buttDone_Click(object sender, EventArgs e)
		{
			DialogResult=DialogResult.Cancel;
		}
	}
}
