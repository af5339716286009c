/*
 * A borderless dialog asks for a target date and time and offers three checkbox options. The
 * checkbox choices are kept in static fields shared across instances. Closed writes them, and
 * Load, which is also wired to Activated, puts them back once per instance. Start joins the day
 * from one picker with the hour and minute from the other. OK and Cancel only set DialogResult,
 * which ends the modal dialog.
 */
namespace TimeTrackMobile
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormCopyTrans : FormBase
    {
        /// <summary>
        /// Last choices for the three checkboxes, kept for the life of the process; all of them
        /// start as true.
        /// </summary>
        private static bool ms_CopyChildTrans = true;
        private static bool ms_CopyComment = true;
        private static bool ms_ShowEditForm = true;
        /// <summary>
        /// Kept per instance, so activating the form again does not undo changes made since it
        /// opened.
        /// </summary>
        private bool m_ChoicesRestored;
        private IContainer components;
        private Panel pnlTop;
        private Label lblCopyTransTitle;
        private DateTimePicker dtDate;
        private Label lblTo;
        private CheckBox cbCopyChildTrans;
        private DateTimePicker dtTime;
        private CheckBox cbCopyComment;
        private CheckBox cbShowEditForm;
        private ImageButton buttOK;
        private ImageButton buttCancel;

        public FormCopyTrans()
        {
            this.InitializeComponent();
            this.pnlTop.BackColor = SystemColors.ActiveCaption;
            this.lblCopyTransTitle.ForeColor = SystemColors.ActiveCaptionText;
            this.lblCopyTransTitle.Text = TimeTrackMobile.Properties.Resources.lblCopyTransTitle;
        }

        /// <summary>
        /// Saves the choices on every close, after OK and Cancel alike.
        /// </summary>
        private void FormCopyTrans_Closed(object sender, EventArgs e)
        {
            ms_CopyChildTrans = this.cbCopyChildTrans.Checked;
            ms_CopyComment = this.cbCopyComment.Checked;
            ms_ShowEditForm = this.cbShowEditForm.Checked;
        }

        private void FormCopyTrans_Load(object sender, EventArgs e)
        {
            // Load is also wired to Activated, so this runs again each time the form is activated.
            // The checkboxes are restored from the last saved choices only the first time.
            this.SetFormPos(BackButtonMode.RETURN_CANCEL);
            // Mono's calendar leaves the days blank in a font whose text its graphics measures one
            // pixel taller than the font's height, such as the default Tahoma 9. Load has given the
            // picker the program's font; its calendar takes Tahoma 8, as the date bar's does.
            this.dtDate.CalendarFont = new Font("Tahoma", 8f, FontStyle.Regular);
            if (!this.m_ChoicesRestored)
            {
                this.m_ChoicesRestored = true;
                this.cbCopyChildTrans.Checked = ms_CopyChildTrans;
                this.cbCopyComment.Checked = ms_CopyComment;
                this.cbShowEditForm.Checked = ms_ShowEditForm;
            }
            Cursor.Current = Cursors.Default;
        }

        private void FormSelDates_Paint(object sender, PaintEventArgs e)
        {
            this.FrameControl(e.Graphics, this, FrameControlSides.All);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and becomes the return value of
        /// ShowDialog.
        /// </summary>
        private void buttOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void buttCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        internal bool ShowEditForm
        {
            get
            {
                return this.cbShowEditForm.Checked;
            }
        }

        internal bool CopyChildTrans
        {
            get
            {
                return this.cbCopyChildTrans.Checked;
            }
        }

        /// <summary>
        /// Hides the linked-copy checkbox when true; CopyChildTrans still returns that checkbox's
        /// checked state.
        /// </summary>
        internal bool IsChild
        {
            set
            {
                this.cbCopyChildTrans.Visible = !value;
            }
        }

        internal bool CopyComment
        {
            get
            {
                return this.cbCopyComment.Checked;
            }
        }

        /// <summary>
        /// The getter drops the seconds: a time of 14:37:52 yields 14:37:00 on the date picker's
        /// day. The setter gives the date picker only the day and the time picker the full value.
        /// </summary>
        internal DateTime Start
        {
            get
            {
                DateTime time = this.dtDate.Value.Date;
                DateTime time2 = this.dtTime.Value;
                return new DateTime(time.Year, time.Month, time.Day, time2.Hour, time2.Minute, 0);
            }
            set
            {
                this.dtDate.Value = value.Date;
                this.dtTime.Value = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Load and Activated share one handler, and the Closed handler saves the checkbox choices.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.lblCopyTransTitle = new Label();
            this.dtDate = new DateTimePicker();
            this.lblTo = new Label();
            this.cbCopyChildTrans = new CheckBox();
            this.dtTime = new DateTimePicker();
            this.cbCopyComment = new CheckBox();
            this.cbShowEditForm = new CheckBox();
            this.buttOK = new ImageButton();
            this.buttCancel = new ImageButton();
            this.pnlTop.SuspendLayout();
            base.SuspendLayout();
            this.pnlTop.Controls.Add(this.lblCopyTransTitle);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(220, 0x15);
            this.lblCopyTransTitle.Location = new Point(2, 4);
            this.lblCopyTransTitle.Name = "lblCopyTransTitle";
            this.lblCopyTransTitle.Size = new Size(0xe0, 0x11);
            this.dtDate.Format = DateTimePickerFormat.Short;
            this.dtDate.Location = new Point(0x2c, 0x1b);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new Size(0x5e, 0x16);
            this.dtDate.TabIndex = 0;
            this.lblTo.Location = new Point(4, 0x1d);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(0x26, 20);
            this.lblTo.Text = "Till:";
            this.cbCopyChildTrans.Location = new Point(8, 0x69);
            this.cbCopyChildTrans.Name = "cbCopyChildTrans";
            this.cbCopyChildTrans.Size = new Size(0xc1, 20);
            this.cbCopyChildTrans.TabIndex = 4;
            this.cbCopyChildTrans.Text = "Kopiera länkade |TRANSPLUR|";
            this.dtTime.CustomFormat = "HH:mm";
            this.dtTime.Format = DateTimePickerFormat.Custom;
            this.dtTime.Location = new Point(0x8d, 0x1b);
            this.dtTime.Name = "dtTime";
            this.dtTime.ShowUpDown = true;
            this.dtTime.Size = new Size(0x44, 0x16);
            this.dtTime.TabIndex = 1;
            this.cbCopyComment.Location = new Point(8, 80);
            this.cbCopyComment.Name = "cbCopyComment";
            this.cbCopyComment.Size = new Size(0xc1, 20);
            this.cbCopyComment.TabIndex = 3;
            this.cbCopyComment.Text = "Kopiera kommentar";
            this.cbShowEditForm.Location = new Point(8, 0x38);
            this.cbShowEditForm.Name = "cbShowEditForm";
            this.cbShowEditForm.Size = new Size(0xc1, 20);
            this.cbShowEditForm.TabIndex = 2;
            this.cbShowEditForm.Text = "Öppna editeringsformulär";
            this.buttOK.AutoValidate = AutoValidate.Disable;
            this.buttOK.Checked = false;
            this.buttOK.DisabledImage = null;
            this.buttOK.EndColor = Color.FromArgb(0x9a, 0x9a, 0x9a);
            this.buttOK.FillDirection = GradientFill.FillDirection.TopToBottom;
            this.buttOK.ForeColor = Color.Black;
            this.buttOK.HostedInContainer = false;
            this.buttOK.Image = null;
            this.buttOK.IsToggle = false;
            this.buttOK.Location = new Point(0x1a, 0x86);
            this.buttOK.Name = "buttOK";
            this.buttOK.NoBorder = false;
            this.buttOK.Size = new Size(0x4c, 0x18);
            this.buttOK.BeginColor = Color.FromArgb(0xe8, 0xe8, 0xe8);
            this.buttOK.TabIndex = 7;
            this.buttOK.Text2 = "OK";
            this.buttOK.Transparent = false;
            this.buttOK.Click += new EventHandler(buttOK_Click);
            this.buttCancel.AutoValidate = AutoValidate.Disable;
            this.buttCancel.Checked = false;
            this.buttCancel.DisabledImage = null;
            this.buttCancel.EndColor = Color.FromArgb(0x9a, 0x9a, 0x9a);
            this.buttCancel.FillDirection = GradientFill.FillDirection.TopToBottom;
            this.buttCancel.ForeColor = Color.Black;
            this.buttCancel.HostedInContainer = false;
            this.buttCancel.Image = null;
            this.buttCancel.IsToggle = false;
            this.buttCancel.Location = new Point(0x73, 0x86);
            this.buttCancel.Name = "buttCancel";
            this.buttCancel.NoBorder = false;
            this.buttCancel.Size = new Size(0x4c, 0x18);
            this.buttCancel.BeginColor = Color.FromArgb(0xe8, 0xe8, 0xe8);
            this.buttCancel.TabIndex = 8;
            this.buttCancel.Text2 = "Cancel";
            this.buttCancel.Transparent = false;
            this.buttCancel.Click += new EventHandler(buttCancel_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            base.ClientSize = new Size(220, 0xa6);
            base.Controls.Add(this.buttCancel);
            base.Controls.Add(this.buttOK);
            base.Controls.Add(this.cbShowEditForm);
            base.Controls.Add(this.cbCopyComment);
            base.Controls.Add(this.dtTime);
            base.Controls.Add(this.cbCopyChildTrans);
            base.Controls.Add(this.pnlTop);
            base.Controls.Add(this.lblTo);
            base.Controls.Add(this.dtDate);
            this.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MinimizeBox = false;
            base.Name = "FormCopyTrans";
            this.Text = "";
            base.Load += new EventHandler(FormCopyTrans_Load);
            base.Paint += new PaintEventHandler(FormSelDates_Paint);
            base.Closed += new EventHandler(FormCopyTrans_Closed);
            base.Activated += new EventHandler(FormCopyTrans_Load);
            this.pnlTop.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
