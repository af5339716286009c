/*
 * Lets the user pick a date and a whole-minute time of day within a range, through one reused
 * form. ShowSingleInstance parses the field text, clamps it to the range with Limit, loads the
 * pickers through Init and shows the form modally. On OK, the BeforeClosing handler rebuilds the
 * value from day, hour and minute and clamps it again. The caller then reads DateTime through
 * GetSingleInstance. The input panel is kept off on Load and each time it gets enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TimeTrackMobile.Properties;

namespace TimeTrackMobile
{
	/// <summary>
	/// Modal picker for a date and a time of day in whole minutes (the start or stop of a
	/// transaction). One instance is created on first use and reused, so every call sets all
	/// inputs before ShowDialog.
	/// </summary>
	internal class FormSelectDateTime : FormBase
	{
		/// <summary>
		/// Null until the first ShowSingleInstance call creates it.
		/// </summary>
		private static FormSelectDateTime m_SingleInstance;
		private System.DateTime m_DateTime;
		private System.DateTime m_MinDateTime;
		private System.DateTime m_MaxDateTime;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem buttOK;
		private System.Windows.Forms.MenuItem buttCancel;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.DateTimePicker dtDate;
		private System.Windows.Forms.Label lblTimeOfDay;
		private System.Windows.Forms.NumericUpDown udHour;
		private System.Windows.Forms.Label lblTimeSeparator;
		private System.Windows.Forms.NumericUpDown udMinute;

		/// <summary>
		/// Returns null before the first ShowSingleInstance call.
		/// </summary>
		internal static FormSelectDateTime GetSingleInstance()
		{
			return m_SingleInstance;
		}

		/// <summary>
		/// ControlText is the field text in TTSystem's date-time pattern without seconds; text that
		/// does not parse starts the picker at now. Returns true only for OK; any exception is shown
		/// and reported as false. Owner is cleared so the reused instance does not keep the calling
		/// form.
		/// </summary>
		internal static bool ShowSingleInstance(Form owner, string ControlText, System.DateTime MinDateTime, System.DateTime MaxDateTime)
		{
			bool OKClicked = false;
			try
			{
				if (m_SingleInstance == null)
					m_SingleInstance = new FormSelectDateTime();
				System.DateTime dt;
				try
				{
					dt = TTSystem.String2DateTimeNoSeconds(ControlText);
				}
				catch (FormatException)
				{
					dt = TTSystem.TruncateDT2WholeMinutes(System.DateTime.Now);
				}
				m_SingleInstance.m_MinDateTime = MinDateTime;
				m_SingleInstance.m_MaxDateTime = MaxDateTime;
				// Clamping comes before Init, because Init sets the date picker's range from these
				// bounds; an unclamped date could lie outside MinDate..MaxDate.
				m_SingleInstance.m_DateTime = m_SingleInstance.Limit(dt);
				m_SingleInstance.Init();
				m_SingleInstance.Owner = owner;
				// Blocks until OK or Cancel; on OK, BeforeClosing has already stored the picked
				// value in m_DateTime.
				m_SingleInstance.ShowDialog();
				OKClicked = (m_SingleInstance.DialogResult == DialogResult.OK);
				m_SingleInstance.Owner = null;
			}
			catch (Exception ex)
			{
				TTSystem.ShowException(ex);
			}
			return OKClicked;
		}

		/// <summary>
		/// The chosen date and time, seconds 0. Valid after ShowSingleInstance returned true.
		/// </summary>
		internal System.DateTime DateTime
		{
			get {return m_DateTime;}
		}

		private FormSelectDateTime()
		{
			InitializeComponent();
			TranslateMenuItem(buttOK, Resources.buttOK);
			TranslateMenuItem(buttCancel, Resources.buttCancel);
		}

		protected internal override void CleanUp()
		{
		}

		/// <summary>
		/// For example, with the range 08:00 to 17:30 on one day, 18:05 gives 17:30 and 07:10 gives
		/// 08:00.
		/// </summary>
		private System.DateTime Limit(System.DateTime dt)
		{
			if (dt < m_MinDateTime)
				dt = m_MinDateTime;
			else if (dt > m_MaxDateTime)
				dt = m_MaxDateTime;
			return dt;
		}

		private void Init()
		{
			// The range is widened first, so setting the new limits never crosses the old ones.
			dtDate.MinDate = DateTimePicker.MinimumDateTime;
			dtDate.MaxDate = DateTimePicker.MaximumDateTime;
			dtDate.MinDate = m_MinDateTime.Date;
			dtDate.MaxDate = m_MaxDateTime.Date;
			dtDate.Value = m_DateTime.Date;
			udHour.Value = m_DateTime.Hour;
			udMinute.Value = m_DateTime.Minute;
		}

		private void FormSelectDateTime_Load(object sender, EventArgs e)
		{
			// Input is through the pickers only, so the input panel stays hidden, as in
			// FormSelectElapsedTime.
			SIPEnabled = false;
			TTSystem.SIPButtonHide(this.Handle);
		}

		private void FormSelectDateTime_BeforeClosing(object sender, CancelEventArgs e)
		{
			// The date picker bounds only the day, while hour and minute span 0..23 and 0..59, so
			// on the first or last allowed day the result can still fall outside the range. Hour 9
			// and minute 5 give 09:05 on the picked day.
			if (this.DialogResult == DialogResult.OK)
			{
				// A time that falls outside the allowed range is moved to its nearest end.
				m_DateTime = Limit(dtDate.Value.Date.AddHours((double)udHour.Value).AddMinutes((double)udMinute.Value));
			}
		}

		/// <summary>
		/// Turns the input panel off again whenever something enables it while this form is up, so
		/// Load's setting holds.
		/// </summary>
		protected override void InputPanelEnabledChanged()
		{
			if (SIPEnabled)
			{
				SIPEnabled = false;
				TTSystem.SIPButtonHide(this.Handle);
			}
		}

		private void buttOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void buttCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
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
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.buttOK = new System.Windows.Forms.MenuItem();
			this.buttCancel = new System.Windows.Forms.MenuItem();
			this.lblDate = new System.Windows.Forms.Label();
			this.dtDate = new System.Windows.Forms.DateTimePicker();
			this.lblTimeOfDay = new System.Windows.Forms.Label();
			this.udHour = new System.Windows.Forms.NumericUpDown();
			this.lblTimeSeparator = new System.Windows.Forms.Label();
			this.udMinute = new System.Windows.Forms.NumericUpDown();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.buttOK);
			this.mainMenu1.MenuItems.Add(this.buttCancel);
			// 
			// buttOK
			// 
			this.buttOK.Text = "OK";
			this.buttOK.Click += new System.EventHandler(this.buttOK_Click);
			// 
			// buttCancel
			// 
			this.buttCancel.Text = "Cancel";
			this.buttCancel.Click += new System.EventHandler(this.buttCancel_Click);
			// 
			// lblDate
			// 
			this.lblDate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblDate.Location = new System.Drawing.Point(1, 12);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(56, 20);
			this.lblDate.Text = "Date:";
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// dtDate
			// 
			this.dtDate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtDate.Location = new System.Drawing.Point(63, 10);
			this.dtDate.Name = "dtDate";
			this.dtDate.Size = new System.Drawing.Size(120, 22);
			this.dtDate.TabIndex = 0;
			// 
			// lblTimeOfDay
			// 
			this.lblTimeOfDay.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblTimeOfDay.Location = new System.Drawing.Point(1, 44);
			this.lblTimeOfDay.Name = "lblTimeOfDay";
			this.lblTimeOfDay.Size = new System.Drawing.Size(56, 20);
			this.lblTimeOfDay.Text = "Time:";
			this.lblTimeOfDay.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// udHour
			// 
			this.udHour.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.udHour.Location = new System.Drawing.Point(63, 42);
			this.udHour.Maximum = new decimal(new int[] {
			23,
			0,
			0,
			0});
			this.udHour.Name = "udHour";
			this.udHour.Size = new System.Drawing.Size(50, 20);
			this.udHour.TabIndex = 1;
			// 
			// lblTimeSeparator
			// 
			this.lblTimeSeparator.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblTimeSeparator.Location = new System.Drawing.Point(115, 44);
			this.lblTimeSeparator.Name = "lblTimeSeparator";
			this.lblTimeSeparator.Size = new System.Drawing.Size(10, 20);
			this.lblTimeSeparator.Text = ":";
			// 
			// udMinute
			// 
			this.udMinute.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.udMinute.Location = new System.Drawing.Point(127, 42);
			this.udMinute.Maximum = new decimal(new int[] {
			59,
			0,
			0,
			0});
			this.udMinute.Name = "udMinute";
			this.udMinute.Size = new System.Drawing.Size(50, 20);
			this.udMinute.TabIndex = 2;
			// 
			// FormSelectDateTime
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.udMinute);
			this.Controls.Add(this.lblTimeSeparator);
			this.Controls.Add(this.udHour);
			this.Controls.Add(this.lblTimeOfDay);
			this.Controls.Add(this.dtDate);
			this.Controls.Add(this.lblDate);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "FormSelectDateTime";
			this.Text = "";
			this.Load += new System.EventHandler(this.FormSelectDateTime_Load);
			this.BeforeClosing += new TimeTrackMobile.FormBase.BeforeClosingEvent(this.FormSelectDateTime_BeforeClosing);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
