namespace TimeTrackMobile {
    partial class FormListGeneral {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.recordList = new TimeTrackMobile.RecordList();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.cmbRC = new TimeTrackMobile.ComboClone();
            this.cmbGroups = new TimeTrackMobile.ComboClone();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.buttFind = new TimeTrackMobile.ImageButton();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.buttExport = new System.Windows.Forms.MenuItem();
            this.buttDel = new System.Windows.Forms.MenuItem();
            this.buttNew = new System.Windows.Forms.MenuItem();
            this.buttEdit = new System.Windows.Forms.MenuItem();
            this.buttOK = new System.Windows.Forms.MenuItem();
            this.buttCancel = new System.Windows.Forms.MenuItem();
            this.pnlSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // recordList
            // 
            this.recordList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.recordList.BackColor = System.Drawing.SystemColors.Window;
            this.recordList.EvenColor = System.Drawing.Color.White;
            this.recordList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.recordList.ItemRowCount = 1;
            this.recordList.KeepConnOpen = false;
            this.recordList.LineSeparator = true;
            this.recordList.LineSeparatorStart = 0;
            this.recordList.Location = new System.Drawing.Point(0, 0);
            this.recordList.Name = "recordList";
            this.recordList.SelBackBeginColor = System.Drawing.SystemColors.Highlight;
            this.recordList.SelBackEndColor = System.Drawing.Color.Empty;
            this.recordList.SelectedIndex = -1;
            this.recordList.SelectedItem = null;
            this.recordList.SelItemRowCount = 1;
            this.recordList.SelTextColor = System.Drawing.SystemColors.HighlightText;
            this.recordList.ShowScrollbar = true;
            this.recordList.Size = new System.Drawing.Size(240, 246);
            this.recordList.TabIndex = 0;
            this.recordList.SecondClick += new System.EventHandler(this.recordList_SecondClick);
            this.recordList.Click += new System.EventHandler(this.recordList_Click);
            // 
            // pnlSelect
            // 
            this.pnlSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSelect.Controls.Add(this.cmbRC);
            this.pnlSelect.Controls.Add(this.cmbGroups);
            this.pnlSelect.Controls.Add(this.txtFind);
            this.pnlSelect.Controls.Add(this.buttFind);
            this.pnlSelect.Location = new System.Drawing.Point(0, 246);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(240, 22);
            // 
            // cmbRC
            // 
            this.cmbRC.BackColor = System.Drawing.SystemColors.Window;
            this.cmbRC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbRC.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbRC.Location = new System.Drawing.Point(109, 0);
            this.cmbRC.Name = "cmbRC";
            this.cmbRC.SelectedIndex = -1;
            this.cmbRC.SelectedItem = null;
            this.cmbRC.ShowButton = false;
            this.cmbRC.ShowScrollbar = false;
            this.cmbRC.Size = new System.Drawing.Size(37, 22);
            this.cmbRC.TabIndex = 1;
            this.cmbRC.TextAlign = System.Drawing.StringAlignment.Center;
            this.cmbRC.VisibleRowCount = 4;
            this.cmbRC.SelectedIndexChanged += new System.EventHandler(this.cmbRC_SelectedIndexChanged);
            // 
            // cmbGroups
            // 
            this.cmbGroups.BackColor = System.Drawing.SystemColors.Window;
            this.cmbGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmbGroups.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbGroups.Location = new System.Drawing.Point(0, 0);
            this.cmbGroups.Name = "cmbGroups";
            this.cmbGroups.SelectedIndex = -1;
            this.cmbGroups.SelectedItem = null;
            this.cmbGroups.ShowButton = false;
            this.cmbGroups.ShowScrollbar = true;
            this.cmbGroups.Size = new System.Drawing.Size(110, 22);
            this.cmbGroups.TabIndex = 0;
            this.cmbGroups.TextAlign = System.Drawing.StringAlignment.Near;
            this.cmbGroups.VisibleRowCount = 8;
            this.cmbGroups.SelectedIndexChanged += new System.EventHandler(this.cmbGroups_SelectedIndexChanged);
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(145, 0);
            this.txtFind.Multiline = true;
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(63, 22);
            this.txtFind.TabIndex = 2;
            this.txtFind.WordWrap = false;
            this.txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);
            this.txtFind.GotFocus += new System.EventHandler(this.txtFind_GotFocus);
            // 
            // buttFind
            // 
            this.buttFind.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttFind.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttFind.Checked = false;
            this.buttFind.DisabledImage = null;
            this.buttFind.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttFind.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttFind.ForeColor = System.Drawing.Color.Black;
            this.buttFind.HostedInContainer = false;
            this.buttFind.Image = null;
            this.buttFind.IsToggle = false;
            this.buttFind.Location = new System.Drawing.Point(207, 0);
            this.buttFind.Name = "buttFind";
            this.buttFind.NoBorder = false;
            this.buttFind.Size = new System.Drawing.Size(33, 22);
            this.buttFind.TabIndex = 3;
            this.buttFind.Text2 = "Find";
            this.buttFind.Transparent = false;
            this.buttFind.Click += new System.EventHandler(this.buttFind_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.buttExport);
            this.mainMenu1.MenuItems.Add(this.buttDel);
            this.mainMenu1.MenuItems.Add(this.buttNew);
            this.mainMenu1.MenuItems.Add(this.buttEdit);
            this.mainMenu1.MenuItems.Add(this.buttOK);
            this.mainMenu1.MenuItems.Add(this.buttCancel);
            // 
            // buttExport
            // 
            this.buttExport.Text = "Export";
            this.buttExport.Click += new System.EventHandler(this.buttExport_Click);
            // 
            // buttDel
            // 
            this.buttDel.Text = "Del";
            this.buttDel.Click += new System.EventHandler(this.buttDelete_Click);
            // 
            // buttNew
            // 
            this.buttNew.Text = "New";
            this.buttNew.Click += new System.EventHandler(this.buttNew_Click);
            // 
            // buttEdit
            // 
            this.buttEdit.Text = "Edit";
            this.buttEdit.Click += new System.EventHandler(this.buttEdit_Click);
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
            // FormListGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.pnlSelect);
            this.Controls.Add(this.recordList);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormListGeneral";
            this.Text = "";
            this.Load += new System.EventHandler(this.FormListGeneral_Load);
            this.BeforeClosing += new TimeTrackMobile.FormBase.BeforeClosingEvent(this.FormListGeneral_BeforeClosing);
            this.pnlSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private RecordList recordList;
        private System.Windows.Forms.Panel pnlSelect;
        private ImageButton buttFind;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem buttDel;
        private System.Windows.Forms.MenuItem buttNew;
        private System.Windows.Forms.MenuItem buttEdit;
        protected internal ComboClone cmbGroups;
        private System.Windows.Forms.MenuItem buttCancel;
        private System.Windows.Forms.MenuItem buttOK;
        private System.Windows.Forms.MenuItem buttExport;
        private ComboClone cmbRC;

    }
}
