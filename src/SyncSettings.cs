/*
 * Shows the current employee's number and name along with the sync server URL and SSL flag, and
 * saves the sync values back to persisted settings. Load must run first: it stores the two mode
 * flags, looks up the employee through TTSystem, fills the fields, and reads the stored URL and
 * SSL flag into the controls through the URL and UseSSL properties. UpdateGUI then shows or hides
 * controls from those flags. Save writes the control values back, and CheckCode compares the typed
 * password with the code that TTSystem.GetCode returns.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace TimeTrackMobile
{
    public class SyncSettings : UserControl
    {
        /// <summary>
        /// Set by Load, and read by UpdateGUI to show or hide the password box, its label and the
        /// Change button.
        /// </summary>
        private bool m_isLogin;
        /// <summary>
        /// Set by Load, and read by UpdateGUI to show or hide the SSL checkbox and the URL box.
        /// </summary>
        private bool m_syncRequired;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox cbSyncUseSSL;
        private System.Windows.Forms.TextBox txtSyncURL;
        private System.Windows.Forms.Label lblSyncURL;
        private System.Windows.Forms.TextBox fldEmpEmpNr;
        private System.Windows.Forms.TextBox fldEmpPassword;
        private System.Windows.Forms.TextBox fldEmpName;
        private System.Windows.Forms.Label lblNr;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblEmp;
        private System.Windows.Forms.Button buttChange;

        public SyncSettings()
        {
            InitializeComponent();
        }

        internal bool Load(bool isLogin, bool syncRequired)
        {
            m_isLogin = isLogin;
            m_syncRequired = syncRequired;
            // When this is false, the number and name boxes keep their current text and stay
            // enabled.
            bool ok = TTSystem.CheckDBVersionAndEmpFind();
            if (ok)
            {
                fldEmpEmpNr.Text = TTSystem.EmpEmpNr;
                fldEmpName.Text = TTSystem.EmpName;
            }

            // The sync settings load whatever ok is, so the URL and SSL values can be edited even
            // when no employee was found.
            UseSSL = TTSystem.GetSettingAsBool(TTSystem.PersistKeyEnum.KEY_SYNC_USESSL);
            URL = TTSystem.GetSettingAsString(TTSystem.PersistKeyEnum.KEY_SYNC_URL);

            UpdateGUI(ok);
            return ok;
        }

        private void UpdateGUI(bool empFound)
        {
            this.buttChange.Visible = m_isLogin;
            this.fldEmpPassword.Visible = m_isLogin;
            this.lblPassword.Visible = m_isLogin;
            // A found employee's number and name are shown read-only, so only the looked-up values
            // appear.
            fldEmpEmpNr.Enabled = !empFound;
            fldEmpName.Enabled = !empFound;

            cbSyncUseSSL.Visible = m_syncRequired;
            txtSyncURL.Visible = m_syncRequired;
        }

        internal void Save()
        {
            // Whatever text is in the URL box is stored as it is.
            TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_SYNC_URL, URL);
            TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_SYNC_USESSL, this.UseSSL);
        }

        internal string URL
        {
            get { return this.txtSyncURL.Text; }
            set { this.txtSyncURL.Text = value; }
        }

        internal bool UseSSL
        {
            get { return this.cbSyncUseSSL.Checked; }
            set { this.cbSyncUseSSL.Checked = value; }
        }

        private void buttChange_Click(object sender, EventArgs e)
        {
            TTSystem.WarnBoxOnlyOK("NOT IMPLEMENTED");
        }

        /// <summary>
        /// Check if employee code is valid for the selected employee.
        /// </summary>
        internal bool CheckCode()
        {
            bool ok = false;

            // GetCode fills the builder passed to it; 50 is only its starting capacity.
            StringBuilder empCode = new StringBuilder(50);
            TTSystem.GetCode(empCode);
            string code = empCode.ToString();

            // This is an exact, case-sensitive comparison, so an empty password matches only an
            // empty code; on a mismatch the user is warned and false is returned.
            ok = this.fldEmpPassword.Text == code;
            if (!ok)
            {
                TTSystem.WarnBoxOnlyOK(Properties.Resources.strPWIllegal);
            }
            return ok;
        }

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
            this.cbSyncUseSSL = new System.Windows.Forms.CheckBox();
            this.txtSyncURL = new System.Windows.Forms.TextBox();
            this.lblSyncURL = new System.Windows.Forms.Label();
            this.fldEmpEmpNr = new System.Windows.Forms.TextBox();
            this.fldEmpPassword = new System.Windows.Forms.TextBox();
            this.fldEmpName = new System.Windows.Forms.TextBox();
            this.lblNr = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblEmp = new System.Windows.Forms.Label();
            this.buttChange = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbSyncUseSSL
            // 
            this.cbSyncUseSSL.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbSyncUseSSL.Location = new System.Drawing.Point(142, 90);
            this.cbSyncUseSSL.Name = "cbSyncUseSSL";
            this.cbSyncUseSSL.Size = new System.Drawing.Size(93, 20);
            this.cbSyncUseSSL.TabIndex = 4;
            this.cbSyncUseSSL.Text = "Use SSL";
            // 
            // txtSyncURL
            // 
            this.txtSyncURL.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtSyncURL.Location = new System.Drawing.Point(5, 110);
            this.txtSyncURL.MaxLength = 100;
            this.txtSyncURL.Name = "txtSyncURL";
            this.txtSyncURL.Size = new System.Drawing.Size(230, 19);
            this.txtSyncURL.TabIndex = 3;
            this.txtSyncURL.WordWrap = false;
            // 
            // lblSyncURL
            // 
            this.lblSyncURL.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblSyncURL.Location = new System.Drawing.Point(2, 91);
            this.lblSyncURL.Name = "lblSyncURL";
            this.lblSyncURL.Size = new System.Drawing.Size(94, 16);
            this.lblSyncURL.Text = "Sync server URL";
            // 
            // fldEmpEmpNr
            // 
            this.fldEmpEmpNr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldEmpEmpNr.Location = new System.Drawing.Point(63, 19);
            this.fldEmpEmpNr.Name = "fldEmpEmpNr";
            this.fldEmpEmpNr.Size = new System.Drawing.Size(100, 19);
            this.fldEmpEmpNr.TabIndex = 6;
            // 
            // fldEmpPassword
            // 
            this.fldEmpPassword.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldEmpPassword.Location = new System.Drawing.Point(63, 59);
            this.fldEmpPassword.MaxLength = 12;
            this.fldEmpPassword.Name = "fldEmpPassword";
            this.fldEmpPassword.PasswordChar = '*';
            this.fldEmpPassword.Size = new System.Drawing.Size(100, 19);
            this.fldEmpPassword.TabIndex = 7;
            this.fldEmpPassword.Text = "";
            // 
            // fldEmpName
            // 
            this.fldEmpName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldEmpName.Location = new System.Drawing.Point(63, 39);
            this.fldEmpName.Name = "fldEmpName";
            this.fldEmpName.Size = new System.Drawing.Size(172, 19);
            this.fldEmpName.TabIndex = 8;
            // 
            // lblNr
            // 
            this.lblNr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblNr.Location = new System.Drawing.Point(5, 22);
            this.lblNr.Name = "lblNr";
            this.lblNr.Size = new System.Drawing.Size(54, 20);
            this.lblNr.Text = "Nr";
            this.lblNr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblName.Location = new System.Drawing.Point(5, 42);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(54, 20);
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPassword.Location = new System.Drawing.Point(5, 62);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(54, 20);
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEmp
            // 
            this.lblEmp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblEmp.Location = new System.Drawing.Point(2, 2);
            this.lblEmp.Name = "lblEmp";
            this.lblEmp.Size = new System.Drawing.Size(100, 17);
            this.lblEmp.Text = "User";
            // 
            // buttChange
            // 
            this.buttChange.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttChange.Location = new System.Drawing.Point(167, 18);
            this.buttChange.Name = "buttChange";
            this.buttChange.Size = new System.Drawing.Size(68, 20);
            this.buttChange.TabIndex = 16;
            this.buttChange.Text = "Change";
            this.buttChange.Click += new System.EventHandler(this.buttChange_Click);
            // 
            // SyncSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttChange);
            this.Controls.Add(this.lblEmp);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblNr);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.fldEmpName);
            this.Controls.Add(this.fldEmpPassword);
            this.Controls.Add(this.fldEmpEmpNr);
            this.Controls.Add(this.cbSyncUseSSL);
            this.Controls.Add(this.txtSyncURL);
            this.Controls.Add(this.lblSyncURL);
            this.Name = "SyncSettings";
            this.Size = new System.Drawing.Size(240, 140);
            this.ResumeLayout(false);
        }
    }
}
