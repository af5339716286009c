namespace TimeTrackMobile
{
    partial class FormEditEmp
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox fldName;
        private System.Windows.Forms.TextBox fldComment;
        private System.Windows.Forms.Label lblHomephone;
        private System.Windows.Forms.TextBox fldHomephone;
        private System.Windows.Forms.Label lblMobphone;
        private System.Windows.Forms.TextBox fldMobphone;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox fldPhone;
        private System.Windows.Forms.Label lblNr;
        private System.Windows.Forms.TextBox fldNr;
        private System.Windows.Forms.NumericUpDown fldTransRound;
        private TimeTrackMobile.LinkLabel fldWorkTimeMin;
        private TimeTrackMobile.LinkLabel fldWorkTimeHour;
        private System.Windows.Forms.Label lblHours1;
        private System.Windows.Forms.Label lblMinutes1;
        private System.Windows.Forms.Label lblTransRound;
        private System.Windows.Forms.Label lblWorkTime;
        private System.Windows.Forms.Label lblOtherCosts;
        private System.Windows.Forms.TextBox fldCosts;
        private System.Windows.Forms.Label lblSalary;
        private System.Windows.Forms.TextBox fldSalary;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.TextBox fldCountry;
        private System.Windows.Forms.Label lblPadr;
        private System.Windows.Forms.TextBox fldPadr;
        private System.Windows.Forms.Label lblAdr2;
        private System.Windows.Forms.TextBox fldAdr2;
        private System.Windows.Forms.Label lblAdr1;
        private System.Windows.Forms.TextBox fldAdr1;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox fldEmail;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox fldUrl;
        private System.Windows.Forms.Label lblDep;
        private System.Windows.Forms.TextBox fldDep;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox fldFax;
        private System.Windows.Forms.Panel pnlComment;
        private System.Windows.Forms.Label lblCommentWithSemi;
        private System.Windows.Forms.Label lblInit;
        private System.Windows.Forms.TextBox fldInit;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TextBox fldState;
        private System.Windows.Forms.Label lblZip;
        private System.Windows.Forms.TextBox fldZip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblName = new System.Windows.Forms.Label();
            this.fldName = new System.Windows.Forms.TextBox();
            this.fldComment = new System.Windows.Forms.TextBox();
            this.lblHomephone = new System.Windows.Forms.Label();
            this.fldHomephone = new System.Windows.Forms.TextBox();
            this.lblMobphone = new System.Windows.Forms.Label();
            this.fldMobphone = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.fldPhone = new System.Windows.Forms.TextBox();
            this.lblNr = new System.Windows.Forms.Label();
            this.fldNr = new System.Windows.Forms.TextBox();
            this.fldTransRound = new System.Windows.Forms.NumericUpDown();
            this.lblHours1 = new System.Windows.Forms.Label();
            this.lblMinutes1 = new System.Windows.Forms.Label();
            this.lblTransRound = new System.Windows.Forms.Label();
            this.lblWorkTime = new System.Windows.Forms.Label();
            this.lblOtherCosts = new System.Windows.Forms.Label();
            this.fldCosts = new System.Windows.Forms.TextBox();
            this.lblSalary = new System.Windows.Forms.Label();
            this.fldSalary = new System.Windows.Forms.TextBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.fldCountry = new System.Windows.Forms.TextBox();
            this.lblPadr = new System.Windows.Forms.Label();
            this.fldPadr = new System.Windows.Forms.TextBox();
            this.lblAdr2 = new System.Windows.Forms.Label();
            this.fldAdr2 = new System.Windows.Forms.TextBox();
            this.lblAdr1 = new System.Windows.Forms.Label();
            this.fldAdr1 = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.fldUrl = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.fldEmail = new System.Windows.Forms.TextBox();
            this.lblDep = new System.Windows.Forms.Label();
            this.fldDep = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.fldFax = new System.Windows.Forms.TextBox();
            this.fldWorkTimeMin = new TimeTrackMobile.LinkLabel();
            this.fldWorkTimeHour = new TimeTrackMobile.LinkLabel();
            this.pnlComment = new System.Windows.Forms.Panel();
            this.lblCommentWithSemi = new System.Windows.Forms.Label();
            this.lblInit = new System.Windows.Forms.Label();
            this.fldInit = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.fldState = new System.Windows.Forms.TextBox();
            this.lblZip = new System.Windows.Forms.Label();
            this.fldZip = new System.Windows.Forms.TextBox();
            this.tabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.pnlComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.None;
            this.tabCtrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tabCtrl.Size = new System.Drawing.Size(240, 210);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.lblInit);
            this.tabPage1.Controls.Add(this.fldInit);
            this.tabPage1.Controls.Add(this.lblEmail);
            this.tabPage1.Controls.Add(this.fldEmail);
            this.tabPage1.Controls.Add(this.lblUrl);
            this.tabPage1.Controls.Add(this.fldUrl);
            this.tabPage1.Controls.Add(this.lblNr);
            this.tabPage1.Controls.Add(this.fldNr);
            this.tabPage1.Controls.Add(this.lblHomephone);
            this.tabPage1.Controls.Add(this.fldHomephone);
            this.tabPage1.Controls.Add(this.lblMobphone);
            this.tabPage1.Controls.Add(this.fldMobphone);
            this.tabPage1.Controls.Add(this.lblPhone);
            this.tabPage1.Controls.Add(this.fldPhone);
            this.tabPage1.Controls.Add(this.lblName);
            this.tabPage1.Controls.Add(this.fldName);
            this.tabPage1.Size = new System.Drawing.Size(240, 187);
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage2.Controls.Add(this.lblZip);
            this.tabPage2.Controls.Add(this.fldZip);
            this.tabPage2.Controls.Add(this.lblState);
            this.tabPage2.Controls.Add(this.fldState);
            this.tabPage2.Controls.Add(this.lblFax);
            this.tabPage2.Controls.Add(this.fldFax);
            this.tabPage2.Controls.Add(this.lblDep);
            this.tabPage2.Controls.Add(this.fldDep);
            this.tabPage2.Controls.Add(this.lblCountry);
            this.tabPage2.Controls.Add(this.fldCountry);
            this.tabPage2.Controls.Add(this.lblPadr);
            this.tabPage2.Controls.Add(this.fldPadr);
            this.tabPage2.Controls.Add(this.lblAdr2);
            this.tabPage2.Controls.Add(this.fldAdr2);
            this.tabPage2.Controls.Add(this.lblAdr1);
            this.tabPage2.Controls.Add(this.fldAdr1);
            this.tabPage2.Size = new System.Drawing.Size(240, 187);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage3.Controls.Add(this.pnlComment);
            this.tabPage3.Controls.Add(this.fldComment);
            this.tabPage3.Size = new System.Drawing.Size(240, 187);
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage4.Controls.Add(this.fldTransRound);
            this.tabPage4.Controls.Add(this.fldWorkTimeMin);
            this.tabPage4.Controls.Add(this.fldWorkTimeHour);
            this.tabPage4.Controls.Add(this.lblHours1);
            this.tabPage4.Controls.Add(this.lblMinutes1);
            this.tabPage4.Controls.Add(this.lblTransRound);
            this.tabPage4.Controls.Add(this.lblWorkTime);
            this.tabPage4.Controls.Add(this.lblOtherCosts);
            this.tabPage4.Controls.Add(this.fldCosts);
            this.tabPage4.Controls.Add(this.lblSalary);
            this.tabPage4.Controls.Add(this.fldSalary);
            this.tabPage4.Size = new System.Drawing.Size(240, 187);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage5.Size = new System.Drawing.Size(232, 184);
            // 
            // buttCancel
            // 
            this.buttCancel.Text = "";
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblName.Location = new System.Drawing.Point(1, 24);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(54, 20);
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldName
            // 
            this.fldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldName.Location = new System.Drawing.Point(63, 22);
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(158, 19);
            this.fldName.TabIndex = 2;
            // 
            // fldComment
            // 
            this.fldComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldComment.Location = new System.Drawing.Point(1, 24);
            this.fldComment.Multiline = true;
            this.fldComment.Name = "fldComment";
            this.fldComment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.fldComment.Size = new System.Drawing.Size(237, 167);
            this.fldComment.TabIndex = 0;
            // 
            // lblHomephone
            // 
            this.lblHomephone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblHomephone.Location = new System.Drawing.Point(1, 84);
            this.lblHomephone.Name = "lblHomephone";
            this.lblHomephone.Size = new System.Drawing.Size(56, 20);
            this.lblHomephone.Text = "Home:";
            this.lblHomephone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldHomephone
            // 
            this.fldHomephone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldHomephone.Location = new System.Drawing.Point(63, 82);
            this.fldHomephone.Name = "fldHomephone";
            this.fldHomephone.Size = new System.Drawing.Size(120, 19);
            this.fldHomephone.TabIndex = 5;
            // 
            // lblMobphone
            // 
            this.lblMobphone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblMobphone.Location = new System.Drawing.Point(1, 64);
            this.lblMobphone.Name = "lblMobphone";
            this.lblMobphone.Size = new System.Drawing.Size(54, 20);
            this.lblMobphone.Text = "Mobile:";
            this.lblMobphone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldMobphone
            // 
            this.fldMobphone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldMobphone.Location = new System.Drawing.Point(63, 62);
            this.fldMobphone.Name = "fldMobphone";
            this.fldMobphone.Size = new System.Drawing.Size(120, 19);
            this.fldMobphone.TabIndex = 4;
            // 
            // lblPhone
            // 
            this.lblPhone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPhone.Location = new System.Drawing.Point(1, 44);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(54, 20);
            this.lblPhone.Text = "Phone:";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldPhone
            // 
            this.fldPhone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldPhone.Location = new System.Drawing.Point(63, 42);
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.Size = new System.Drawing.Size(120, 19);
            this.fldPhone.TabIndex = 3;
            // 
            // lblNr
            // 
            this.lblNr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblNr.Location = new System.Drawing.Point(1, 4);
            this.lblNr.Name = "lblNr";
            this.lblNr.Size = new System.Drawing.Size(54, 20);
            this.lblNr.Text = "Nr:";
            this.lblNr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldNr
            // 
            this.fldNr.AcceptsReturn = true;
            this.fldNr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldNr.Location = new System.Drawing.Point(63, 2);
            this.fldNr.Name = "fldNr";
            this.fldNr.Size = new System.Drawing.Size(76, 19);
            this.fldNr.TabIndex = 0;
            // 
            // fldTransRound
            // 
            this.fldTransRound.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldTransRound.Location = new System.Drawing.Point(139, 68);
            this.fldTransRound.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.fldTransRound.Name = "fldTransRound";
            this.fldTransRound.Size = new System.Drawing.Size(53, 20);
            this.fldTransRound.TabIndex = 4;
            // 
            // lblHours1
            // 
            this.lblHours1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblHours1.Location = new System.Drawing.Point(162, 6);
            this.lblHours1.Name = "lblHours1";
            this.lblHours1.Size = new System.Drawing.Size(14, 20);
            this.lblHours1.Text = "h";
            // 
            // lblMinutes1
            // 
            this.lblMinutes1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblMinutes1.Location = new System.Drawing.Point(193, 6);
            this.lblMinutes1.Name = "lblMinutes1";
            this.lblMinutes1.Size = new System.Drawing.Size(14, 20);
            this.lblMinutes1.Text = "m";
            // 
            // lblTransRound
            // 
            this.lblTransRound.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblTransRound.Location = new System.Drawing.Point(1, 70);
            this.lblTransRound.Name = "lblTransRound";
            this.lblTransRound.Size = new System.Drawing.Size(135, 20);
            this.lblTransRound.Text = "Round (minutes):";
            this.lblTransRound.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblWorkTime
            // 
            this.lblWorkTime.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblWorkTime.Location = new System.Drawing.Point(1, 6);
            this.lblWorkTime.Name = "lblWorkTime";
            this.lblWorkTime.Size = new System.Drawing.Size(135, 20);
            this.lblWorkTime.Text = "Worktime / day:";
            this.lblWorkTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblOtherCosts
            // 
            this.lblOtherCosts.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblOtherCosts.Location = new System.Drawing.Point(1, 48);
            this.lblOtherCosts.Name = "lblOtherCosts";
            this.lblOtherCosts.Size = new System.Drawing.Size(135, 20);
            this.lblOtherCosts.Text = "Other costs / hour:";
            this.lblOtherCosts.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldCosts
            // 
            this.fldCosts.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldCosts.Location = new System.Drawing.Point(139, 47);
            this.fldCosts.Multiline = true;
            this.fldCosts.Name = "fldCosts";
            this.fldCosts.Size = new System.Drawing.Size(66, 21);
            this.fldCosts.TabIndex = 3;
            this.fldCosts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSalary
            // 
            this.lblSalary.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblSalary.Location = new System.Drawing.Point(1, 27);
            this.lblSalary.Name = "lblSalary";
            this.lblSalary.Size = new System.Drawing.Size(135, 20);
            this.lblSalary.Text = "Salary / hour:";
            this.lblSalary.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldSalary
            // 
            this.fldSalary.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldSalary.Location = new System.Drawing.Point(139, 26);
            this.fldSalary.Multiline = true;
            this.fldSalary.Name = "fldSalary";
            this.fldSalary.Size = new System.Drawing.Size(66, 21);
            this.fldSalary.TabIndex = 2;
            this.fldSalary.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCountry
            // 
            this.lblCountry.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblCountry.Location = new System.Drawing.Point(1, 104);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(54, 20);
            this.lblCountry.Text = "Country:";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldCountry
            // 
            this.fldCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCountry.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldCountry.Location = new System.Drawing.Point(63, 102);
            this.fldCountry.Name = "fldCountry";
            this.fldCountry.Size = new System.Drawing.Size(158, 19);
            this.fldCountry.TabIndex = 5;
            // 
            // lblPadr
            // 
            this.lblPadr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPadr.Location = new System.Drawing.Point(1, 44);
            this.lblPadr.Name = "lblPadr";
            this.lblPadr.Size = new System.Drawing.Size(54, 20);
            this.lblPadr.Text = "City:";
            this.lblPadr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldPadr
            // 
            this.fldPadr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldPadr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldPadr.Location = new System.Drawing.Point(63, 42);
            this.fldPadr.Name = "fldPadr";
            this.fldPadr.Size = new System.Drawing.Size(158, 19);
            this.fldPadr.TabIndex = 2;
            // 
            // lblAdr2
            // 
            this.lblAdr2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblAdr2.Location = new System.Drawing.Point(1, 24);
            this.lblAdr2.Name = "lblAdr2";
            this.lblAdr2.Size = new System.Drawing.Size(54, 20);
            this.lblAdr2.Text = "Addr2:";
            this.lblAdr2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldAdr2
            // 
            this.fldAdr2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAdr2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldAdr2.Location = new System.Drawing.Point(63, 22);
            this.fldAdr2.Name = "fldAdr2";
            this.fldAdr2.Size = new System.Drawing.Size(158, 19);
            this.fldAdr2.TabIndex = 1;
            // 
            // lblAdr1
            // 
            this.lblAdr1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblAdr1.Location = new System.Drawing.Point(1, 4);
            this.lblAdr1.Name = "lblAdr1";
            this.lblAdr1.Size = new System.Drawing.Size(54, 20);
            this.lblAdr1.Text = "Addr1:";
            this.lblAdr1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldAdr1
            // 
            this.fldAdr1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAdr1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldAdr1.Location = new System.Drawing.Point(63, 2);
            this.fldAdr1.Name = "fldAdr1";
            this.fldAdr1.Size = new System.Drawing.Size(158, 19);
            this.fldAdr1.TabIndex = 0;
            // 
            // lblUrl
            // 
            this.lblUrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblUrl.Location = new System.Drawing.Point(1, 124);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(56, 20);
            this.lblUrl.Text = "URL:";
            this.lblUrl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldUrl
            // 
            this.fldUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldUrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldUrl.Location = new System.Drawing.Point(63, 122);
            this.fldUrl.Name = "fldUrl";
            this.fldUrl.Size = new System.Drawing.Size(158, 19);
            this.fldUrl.TabIndex = 7;
            // 
            // lblEmail
            // 
            this.lblEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblEmail.Location = new System.Drawing.Point(1, 104);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(56, 20);
            this.lblEmail.Text = "E-mail:";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldEmail
            // 
            this.fldEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldEmail.Location = new System.Drawing.Point(63, 102);
            this.fldEmail.Name = "fldEmail";
            this.fldEmail.Size = new System.Drawing.Size(158, 19);
            this.fldEmail.TabIndex = 6;
            // 
            // lblDep
            // 
            this.lblDep.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblDep.Location = new System.Drawing.Point(1, 124);
            this.lblDep.Name = "lblDep";
            this.lblDep.Size = new System.Drawing.Size(54, 20);
            this.lblDep.Text = "Dep:";
            this.lblDep.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldDep
            // 
            this.fldDep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDep.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldDep.Location = new System.Drawing.Point(63, 122);
            this.fldDep.Name = "fldDep";
            this.fldDep.Size = new System.Drawing.Size(158, 19);
            this.fldDep.TabIndex = 6;
            // 
            // lblFax
            // 
            this.lblFax.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblFax.Location = new System.Drawing.Point(1, 144);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(56, 20);
            this.lblFax.Text = "Fax:";
            this.lblFax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldFax
            // 
            this.fldFax.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldFax.Location = new System.Drawing.Point(63, 142);
            this.fldFax.Name = "fldFax";
            this.fldFax.Size = new System.Drawing.Size(95, 19);
            this.fldFax.TabIndex = 7;
            // 
            // fldWorkTimeMin
            // 
            this.fldWorkTimeMin.Align = System.Drawing.StringAlignment.Far;
            this.fldWorkTimeMin.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.fldWorkTimeMin.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldWorkTimeMin.HostedInContainer = false;
            this.fldWorkTimeMin.Location = new System.Drawing.Point(176, 6);
            this.fldWorkTimeMin.MaxLength = -1;
            this.fldWorkTimeMin.Name = "fldWorkTimeMin";
            this.fldWorkTimeMin.Size = new System.Drawing.Size(16, 14);
            this.fldWorkTimeMin.TabIndex = 1;
            this.fldWorkTimeMin.Transparent = true;
            this.fldWorkTimeMin.UnderLine = true;
            this.fldWorkTimeMin.Click += new System.EventHandler(this.WorkTimeClick);
            // 
            // fldWorkTimeHour
            // 
            this.fldWorkTimeHour.Align = System.Drawing.StringAlignment.Far;
            this.fldWorkTimeHour.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.fldWorkTimeHour.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldWorkTimeHour.HostedInContainer = false;
            this.fldWorkTimeHour.Location = new System.Drawing.Point(145, 6);
            this.fldWorkTimeHour.MaxLength = -1;
            this.fldWorkTimeHour.Name = "fldWorkTimeHour";
            this.fldWorkTimeHour.Size = new System.Drawing.Size(16, 14);
            this.fldWorkTimeHour.TabIndex = 0;
            this.fldWorkTimeHour.Transparent = true;
            this.fldWorkTimeHour.UnderLine = true;
            this.fldWorkTimeHour.Click += new System.EventHandler(this.WorkTimeClick);
            // 
            // pnlComment
            // 
            this.pnlComment.Controls.Add(this.lblCommentWithSemi);
            this.pnlComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComment.Location = new System.Drawing.Point(0, 0);
            this.pnlComment.Name = "pnlComment";
            this.pnlComment.Size = new System.Drawing.Size(240, 23);
            // 
            // lblCommentWithSemi
            // 
            this.lblCommentWithSemi.Location = new System.Drawing.Point(0, 1);
            this.lblCommentWithSemi.Name = "lblCommentWithSemi";
            this.lblCommentWithSemi.Size = new System.Drawing.Size(66, 20);
            this.lblCommentWithSemi.Text = "Comment:";
            // 
            // lblInit
            // 
            this.lblInit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblInit.Location = new System.Drawing.Point(142, 4);
            this.lblInit.Name = "lblInit";
            this.lblInit.Size = new System.Drawing.Size(30, 16);
            this.lblInit.Text = "Init:";
            this.lblInit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldInit
            // 
            this.fldInit.AcceptsReturn = true;
            this.fldInit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldInit.Location = new System.Drawing.Point(175, 2);
            this.fldInit.Name = "fldInit";
            this.fldInit.Size = new System.Drawing.Size(46, 19);
            this.fldInit.TabIndex = 1;
            // 
            // lblState
            // 
            this.lblState.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblState.Location = new System.Drawing.Point(1, 64);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(54, 20);
            this.lblState.Text = "State:";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldState
            // 
            this.fldState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldState.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldState.Location = new System.Drawing.Point(63, 62);
            this.fldState.Name = "fldState";
            this.fldState.Size = new System.Drawing.Size(158, 19);
            this.fldState.TabIndex = 3;
            // 
            // lblZip
            // 
            this.lblZip.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblZip.Location = new System.Drawing.Point(1, 84);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(54, 20);
            this.lblZip.Text = "Zip:";
            this.lblZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldZip
            // 
            this.fldZip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldZip.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldZip.Location = new System.Drawing.Point(63, 82);
            this.fldZip.Name = "fldZip";
            this.fldZip.Size = new System.Drawing.Size(87, 19);
            this.fldZip.TabIndex = 4;
            // 
            // FormEditEmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Name = "FormEditEmp";
            this.Text = "";
            this.Load += new System.EventHandler(this.FormEditEmp_Load);
            this.Closed += new System.EventHandler(this.FormEditEmp_Closed);
            this.tabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.pnlComment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
