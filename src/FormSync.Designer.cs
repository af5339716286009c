namespace TimeTrackMobile
{
    partial class FormSync
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.buttOK = new System.Windows.Forms.MenuItem();
            this.buttCancel = new System.Windows.Forms.MenuItem();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer();
            this.rbQuickSync = new System.Windows.Forms.RadioButton();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.rbFullSync = new System.Windows.Forms.RadioButton();
            this.lvLog = new System.Windows.Forms.ListView();
            this.pbarSync = new System.Windows.Forms.ProgressBar();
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
            // columnHeader1
            // 
            this.columnHeader1.Text = "Time";
            this.columnHeader1.Width = 74;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // rbQuickSync
            // 
            this.rbQuickSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbQuickSync.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.rbQuickSync.Location = new System.Drawing.Point(124, 247);
            this.rbQuickSync.Name = "rbQuickSync";
            this.rbQuickSync.Size = new System.Drawing.Size(100, 20);
            this.rbQuickSync.TabIndex = 10;
            this.rbQuickSync.TabStop = false;
            this.rbQuickSync.Text = "Quick sync";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Message";
            this.columnHeader2.Width = 500;
            // 
            // rbFullSync
            // 
            this.rbFullSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbFullSync.Checked = true;
            this.rbFullSync.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.rbFullSync.Location = new System.Drawing.Point(7, 247);
            this.rbFullSync.Name = "rbFullSync";
            this.rbFullSync.Size = new System.Drawing.Size(100, 20);
            this.rbFullSync.TabIndex = 9;
            this.rbFullSync.Text = "Full sync";
            // 
            // lvLog
            // 
            this.lvLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvLog.Columns.Add(this.columnHeader1);
            this.lvLog.Columns.Add(this.columnHeader2);
            this.lvLog.FullRowSelect = true;
            this.lvLog.Location = new System.Drawing.Point(0, 1);
            this.lvLog.Name = "lvLog";
            this.lvLog.Size = new System.Drawing.Size(240, 226);
            this.lvLog.TabIndex = 8;
            this.lvLog.View = System.Windows.Forms.View.Details;
            // 
            // pbarSync
            // 
            this.pbarSync.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbarSync.Location = new System.Drawing.Point(0, 226);
            this.pbarSync.Maximum = 10;
            this.pbarSync.Name = "pbarSync";
            this.pbarSync.Size = new System.Drawing.Size(240, 20);
            // 
            // FormSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.rbQuickSync);
            this.Controls.Add(this.rbFullSync);
            this.Controls.Add(this.lvLog);
            this.Controls.Add(this.pbarSync);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormSync";
            this.Text = "FormSync";
            this.Load += new System.EventHandler(this.FormSync_Load);
            this.Closed += new System.EventHandler(this.FormSync_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSync_Closing);
            this.BeforeClosing += new TimeTrackMobile.FormBase.BeforeClosingEvent(this.FormSync_BeforeClosing);
            this.ResumeLayout(false);

		}


        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.RadioButton rbQuickSync;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.RadioButton rbFullSync;
        protected internal System.Windows.Forms.MenuItem buttOK;
        protected internal System.Windows.Forms.MenuItem buttCancel;
        private System.Windows.Forms.ListView lvLog;
        private System.Windows.Forms.ProgressBar pbarSync;
    }
}
