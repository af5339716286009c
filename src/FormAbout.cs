/*
 * An about screen that also serves as a startup splash. ShowAsSplash builds one static instance
 * with its buttons hidden and shows it topmost without a control box. HideSplash closes, disposes
 * and clears that instance, and Instance exposes it between the two calls. As a normal dialog, OK
 * closes it with DialogResult.OK, Memory reports memory figures, and the two links open the web
 * page and a mail message. On load the text box is filled with the program name, version and a
 * demo marker.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlServerCe;
using System.Data.Common;

namespace TimeTrackMobile
{
    class FormAbout : FormBase
    {
        /// <summary>
        /// The splash instance, or null when no splash is showing.
        /// </summary>
        private static FormAbout m_Instance = null;

        private IContainer components;
        private Panel pnlBottom;
        private ImageButton buttOK;
        private TextBox txtAbout;
        private Panel pnlTop;
        private Panel pnlMid;
        private PictureBox pictureBox1;
        private ImageButton buttMemory;
        private System.Windows.Forms.LinkLabel lblURL;
        private System.Windows.Forms.LinkLabel lblMail;
        /// <summary>
        /// Text is set after InitializeComponent because the designer code resets it to empty.
        /// </summary>
        public FormAbout()
        {
            //
            // Required designer variables.
            //
            InitializeComponent();
            Text = TimeTrackMobile.Properties.Resources.strAbout;
        }

        internal static void ShowAsSplash()
        {
            // A second call while a splash exists does nothing. DoEvents lets the form paint
            // before the caller goes on with its work, and the wait cursor stays until HideSplash.
            if (m_Instance == null)
            {
                m_Instance = new FormAbout();
                m_Instance.buttMemory.Visible = false;
                m_Instance.buttOK.Visible = false;
                m_Instance.txtAbout.SelectionStart = 200;
                m_Instance.TopMost = true;
                m_Instance.ControlBox = false;
                m_Instance.Show();
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
            }
        }

        internal static void HideSplash()
        {
            // Does nothing when no splash exists. Clearing the field lets a later ShowAsSplash
            // build a fresh form.
            if (m_Instance != null)
            {
                m_Instance.Close();
                m_Instance.Dispose();
                m_Instance = null;
                Cursor.Current = Cursors.Default;
            }
        }

        internal static FormAbout Instance
        {
            get
            {
                return m_Instance;
            }
        }

        private void FormAbout_Load(object sender, System.EventArgs e)
        {
            // SIPEnabled is switched off on load, and again in ShowOnTop.
            FormBase.SIPEnabled = false;
            StringBuilder sb = new StringBuilder("\r\n");
            sb.AppendFormat("{0}, {1}{3}{2}Copyright 2010, all rights reserved", TTSystem.GetProgramName(), TTSystem.GetVersion(), Environment.NewLine, TTSystem.UseStringRes ? " DEMO" : String.Empty);
            txtAbout.Text = sb.ToString();
        }

        protected internal override void CleanUp()
        {
        }

        private void buttOK_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult ends a modal ShowDialog and hands OK back to the caller.
            DialogResult = DialogResult.OK;
        }

        private void buttMemory_Click(object sender, System.EventArgs e)
        {
            TTSystem.MemoryStatus memStatus;
            TTSystem.GlobalMemoryStatus(out memStatus);
            // Byte counts are divided by 1024*1024 to give megabytes, printed fixed-point with the
            // culture's default number of decimals.
            float Delta = (float)1024 * (float)1024;
            string AvailPhysical = String.Format("{0:f}", memStatus.AvailablePhysical / Delta);
            string TotalPhysical = String.Format("{0:f}", memStatus.TotalPhysical / Delta);

            string AvailVirtual = String.Format("{0:f}", memStatus.AvailableVirtual / Delta);
            string TotalVirtual = String.Format("{0:f}", memStatus.TotalVirtual / Delta);

            string AvailPF = String.Format("{0:f}", memStatus.AvailablePageFile / Delta);
            string TotalPF = String.Format("{0:f}", memStatus.TotalPageFile / Delta);

            long pagefileload = 0;
            // The page file percentage stays 0 when its total is zero. Otherwise it is available
            // times 100 over total in integer arithmetic, so 30 of 116 MB gives 25, not 25.9.
            if (memStatus.TotalPageFile > 0)
                pagefileload = ((long)memStatus.AvailablePageFile * 100) / memStatus.TotalPageFile;

            StringBuilder infoText = new StringBuilder(100);
            infoText.Append(Properties.Resources.strMemPhys).Append("\r\n").Append(AvailPhysical).Append(" / ").Append(
                                TotalPhysical).Append(" MB (").Append(
                                ((long)memStatus.AvailablePhysical * 100) / memStatus.TotalPhysical).Append(" %)\r\n");
            infoText.Append(Properties.Resources.strMemVirt).Append("\r\n").Append(AvailVirtual).Append(" / ").Append(
                                TotalVirtual).Append(" MB (").Append(
                                ((long)memStatus.AvailableVirtual * 100) / memStatus.TotalVirtual).Append(" %)\r\n");
            infoText.Append(Properties.Resources.strMemPage).Append("\r\n").Append(AvailPF).Append(" / ").Append(
                                TotalPF).Append(" MB (").Append(
                                pagefileload).Append(" %)\r\n");
            // MemoryLoad is used as reported, without further arithmetic.
            infoText.Append(Properties.Resources.strMemLoad).Append(" ").Append(memStatus.MemoryLoad).Append(" %");

            TTSystem.InfoBoxOnlyOK(infoText.ToString());

        }

        private void lblURL_Click(object sender, System.EventArgs e)
        {
            string URI = "http://www.product.example/mobile.html";
            TTSystem.Execute(URI, TTSystem.EXECUTE_TYPE.EXECUTE_HTTP);
        }

        private void lblMail_Click(object sender, System.EventArgs e)
        {
            // The label's shown text is used as the mail address, so changing that text changes
            // the recipient.
            TTSystem.Execute(lblMail.Text, TTSystem.EXECUTE_TYPE.EXECUTE_EMAIL);
        }

        internal void ShowOnTop()
        {
            // Works on the static splash instance rather than on this form. Nothing happens when
            // no splash exists.
            if (FormAbout.Instance != null)
            {
                FormBase.SIPEnabled = false;
                FormAbout.Instance.BringToFront();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, while base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblMail = new System.Windows.Forms.LinkLabel();
            this.lblURL = new System.Windows.Forms.LinkLabel();
            this.buttMemory = new TimeTrackMobile.ImageButton();
            this.buttOK = new TimeTrackMobile.ImageButton();
            this.txtAbout = new System.Windows.Forms.TextBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlMid = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlBottom.SuspendLayout();
            this.pnlMid.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(126)))), ((int)(((byte)(124)))));
            this.pnlBottom.Controls.Add(this.lblMail);
            this.pnlBottom.Controls.Add(this.lblURL);
            this.pnlBottom.Controls.Add(this.buttMemory);
            this.pnlBottom.Controls.Add(this.buttOK);
            this.pnlBottom.Controls.Add(this.txtAbout);
            this.pnlBottom.Location = new System.Drawing.Point(0, 88);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(240, 206);
            // 
            // lblMail
            // 
            this.lblMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.lblMail.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblMail.Location = new System.Drawing.Point(0, 60);
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new System.Drawing.Size(240, 17);
            this.lblMail.TabIndex = 9;
            this.lblMail.Text = "info@product.example";
            this.lblMail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMail.Click += new System.EventHandler(this.lblMail_Click);
            // 
            // lblURL
            // 
            this.lblURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblURL.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.lblURL.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblURL.Location = new System.Drawing.Point(0, 45);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(240, 17);
            this.lblURL.TabIndex = 8;
            this.lblURL.Text = "http://www.product.example";
            this.lblURL.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblURL.Click += new System.EventHandler(this.lblURL_Click);
            // 
            // buttMemory
            // 
            this.buttMemory.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttMemory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(126)))), ((int)(((byte)(124)))));
            this.buttMemory.Checked = false;
            this.buttMemory.DisabledImage = null;
            this.buttMemory.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(126)))), ((int)(((byte)(124)))));
            this.buttMemory.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttMemory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttMemory.HostedInContainer = false;
            this.buttMemory.Image = null;
            this.buttMemory.IsToggle = false;
            this.buttMemory.Location = new System.Drawing.Point(20, 80);
            this.buttMemory.Name = "buttMemory";
            this.buttMemory.NoBorder = false;
            this.buttMemory.Size = new System.Drawing.Size(80, 22);
            this.buttMemory.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttMemory.TabIndex = 6;
            this.buttMemory.Text2 = "Memory";
            this.buttMemory.Transparent = false;
            this.buttMemory.Click += new System.EventHandler(this.buttMemory_Click);
            // 
            // buttOK
            // 
            this.buttOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttOK.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(126)))), ((int)(((byte)(124)))));
            this.buttOK.Checked = false;
            this.buttOK.DisabledImage = null;
            this.buttOK.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(126)))), ((int)(((byte)(124)))));
            this.buttOK.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttOK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttOK.HostedInContainer = false;
            this.buttOK.Image = null;
            this.buttOK.IsToggle = false;
            this.buttOK.Location = new System.Drawing.Point(143, 80);
            this.buttOK.Name = "buttOK";
            this.buttOK.NoBorder = false;
            this.buttOK.Size = new System.Drawing.Size(80, 22);
            this.buttOK.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttOK.TabIndex = 4;
            this.buttOK.Text2 = "OK";
            this.buttOK.Transparent = false;
            this.buttOK.Click += new System.EventHandler(this.buttOK_Click);
            // 
            // txtAbout
            // 
            this.txtAbout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(126)))), ((int)(((byte)(124)))));
            this.txtAbout.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAbout.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtAbout.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtAbout.ForeColor = System.Drawing.Color.White;
            this.txtAbout.Location = new System.Drawing.Point(0, 0);
            this.txtAbout.Multiline = true;
            this.txtAbout.Name = "txtAbout";
            this.txtAbout.Size = new System.Drawing.Size(240, 61);
            this.txtAbout.TabIndex = 5;
            this.txtAbout.TabStop = false;
            this.txtAbout.Text = "\r\nTimeTrack\r\nCopyright 2010, all rights reserved";
            this.txtAbout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(157)))), ((int)(((byte)(156)))));
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(240, 17);
            // 
            // pnlMid
            // 
            this.pnlMid.Controls.Add(this.pictureBox1);
            this.pnlMid.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMid.Location = new System.Drawing.Point(0, 17);
            this.pnlMid.Name = "pnlMid";
            this.pnlMid.Size = new System.Drawing.Size(240, 73);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 73);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = false;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.pnlMid);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.Text = "";
            this.Load += new System.EventHandler(this.FormAbout_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlMid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
