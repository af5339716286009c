using System;
using System.Drawing;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	public partial class FormSelDates : FormBase
	{
		public FormSelDates()
		{
			InitializeComponent();
			pnlTop.BackColor=SystemColors.ActiveCaption;
			lblLeadText.ForeColor=SystemColors.ActiveCaptionText;
			lblLeadText.Text=Properties.Resources.lblSelDatesTitle;
			dtStart.Value=System.DateTime.Now;
			dtStop.Value=dtStart.Value;
		}

		private void buttCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;		
		}

		private void buttOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Start and Stop drop the time of day on both read and write.
		/// </summary>
		internal DateTime Start
		{
			get
			{
				return dtStart.Value.Date;
			}
			set
			{
				dtStart.Value=value.Date;
			}
		}

		internal DateTime Stop
		{
			get
			{
				return dtStop.Value.Date;
			}
			set
			{
				dtStop.Value=value.Date;
			}
		}

		/// <summary>
		/// On close, a stop date earlier than the start is raised to the start date, so Stop is
		/// never before Start once the dialog has closed.
		/// </summary>
		private void FormSelDates_Closed(object sender, EventArgs e)
		{
			DateTime dt;

			dt = dtStart.Value;
			if (dt.Date>dtStop.Value.Date)
				dtStop.Value=dtStart.Value.Date;
		}

		 private void Center(object sender, System.EventArgs e)
		{
			this.SetFormPos(4);
			// Mono's calendar leaves the days blank in a font whose text its graphics measures one
			// pixel taller than the font's height, such as the default Tahoma 9. Load has given the
			// pickers the program's font; their calendars take Tahoma 8, as the date bar's does.
			dtStart.CalendarFont = dtStop.CalendarFont = new Font("Tahoma", 8F, FontStyle.Regular);
		}

		private void FormSelDates_Paint(object sender, PaintEventArgs e)
		{
			FrameControl(e.Graphics, this, FrameControlSides.All);
		}		
	}
}
