namespace TimeTrackMobile
{
  partial class FormReport
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.chklbGroupBys = new CheckListBox();
      this.lblReportGroupBy = new System.Windows.Forms.Label();
      this.lblUse1 = new System.Windows.Forms.Label();
      this.lblSum = new System.Windows.Forms.Label();
      this.lblReportName = new System.Windows.Forms.Label();
      this.cmbReports = new System.Windows.Forms.ComboBox();
      this.buttRename = new ImageButton();
      this.buttDel = new ImageButton();
      this.buttFilterLong = new ImageButton();
      this.rbSummed = new System.Windows.Forms.RadioButton();
      this.rbDetailed = new System.Windows.Forms.RadioButton();
      this.buttGroupByUp = new ImageButton();
      this.buttGroupByDown = new ImageButton();
      this.buttFieldsDown = new ImageButton();
      this.buttFieldsUp = new ImageButton();
      this.lblNewline = new System.Windows.Forms.Label();
      this.lblUse2 = new System.Windows.Forms.Label();
      this.chklbColumns = new CheckListBox();
      this.lblReportShow = new System.Windows.Forms.Label();
      this.lblReportType = new System.Windows.Forms.Label();
      this.cbBreakLines = new System.Windows.Forms.CheckBox();
      this.buttPrevNoTranslate = new ImageButton();
      this.buttNextNoTranslate = new ImageButton();
      this.lblTime = new System.Windows.Forms.Label();
      this.cmbDateRange = new ComboClone();
      this.lblTitle = new System.Windows.Forms.Label();
      this.lblSubTitle = new System.Windows.Forms.Label();
      this.lblFooter = new System.Windows.Forms.Label();
      this.txtTitle = new System.Windows.Forms.TextBox();
      this.txtSubTitle = new System.Windows.Forms.TextBox();
      this.txtFooter = new System.Windows.Forms.TextBox();
      this.buttNew = new ImageButton();
      this.buttSaveAll = new ImageButton();
      this.tabCtrl.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabCtrl
      // 
      this.tabCtrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.tabCtrl.Size = new System.Drawing.Size(240, 268);
      // 
      // tabPage1
      // 
      this.tabPage1.AutoScroll = true;
      this.tabPage1.BackColor = System.Drawing.SystemColors.Window;
      this.tabPage1.Controls.Add(this.buttSaveAll);
      this.tabPage1.Controls.Add(this.buttNew);
      this.tabPage1.Controls.Add(this.txtFooter);
      this.tabPage1.Controls.Add(this.txtSubTitle);
      this.tabPage1.Controls.Add(this.txtTitle);
      this.tabPage1.Controls.Add(this.lblFooter);
      this.tabPage1.Controls.Add(this.lblSubTitle);
      this.tabPage1.Controls.Add(this.lblTitle);
      this.tabPage1.Controls.Add(this.buttPrevNoTranslate);
      this.tabPage1.Controls.Add(this.buttNextNoTranslate);
      this.tabPage1.Controls.Add(this.lblTime);
      this.tabPage1.Controls.Add(this.cmbDateRange);
      this.tabPage1.Controls.Add(this.cbBreakLines);
      this.tabPage1.Controls.Add(this.lblReportType);
      this.tabPage1.Controls.Add(this.rbSummed);
      this.tabPage1.Controls.Add(this.rbDetailed);
      this.tabPage1.Controls.Add(this.buttFilterLong);
      this.tabPage1.Controls.Add(this.buttDel);
      this.tabPage1.Controls.Add(this.buttRename);
      this.tabPage1.Controls.Add(this.cmbReports);
      this.tabPage1.Controls.Add(this.lblReportName);
      this.tabPage1.Size = new System.Drawing.Size(240, 245);
      // 
      // tabPage2
      // 
      this.tabPage2.AutoScroll = true;
      this.tabPage2.Controls.Add(this.lblReportShow);
      this.tabPage2.Controls.Add(this.buttFieldsDown);
      this.tabPage2.Controls.Add(this.buttFieldsUp);
      this.tabPage2.Controls.Add(this.lblNewline);
      this.tabPage2.Controls.Add(this.lblUse2);
      this.tabPage2.Controls.Add(this.chklbColumns);
      this.tabPage2.Size = new System.Drawing.Size(186, 242);
      // 
      // tabPage3
      // 
      this.tabPage3.AutoScroll = true;
      this.tabPage3.BackColor = System.Drawing.SystemColors.Window;
      this.tabPage3.Controls.Add(this.buttGroupByDown);
      this.tabPage3.Controls.Add(this.buttGroupByUp);
      this.tabPage3.Controls.Add(this.lblSum);
      this.tabPage3.Controls.Add(this.lblUse1);
      this.tabPage3.Controls.Add(this.chklbGroupBys);
      this.tabPage3.Controls.Add(this.lblReportGroupBy);
      this.tabPage3.Size = new System.Drawing.Size(186, 242);
      // 
      // tabPage4
      // 
      this.tabPage4.Size = new System.Drawing.Size(186, 242);
      // 
      // tabPage5
      // 
      this.tabPage5.Size = new System.Drawing.Size(186, 242);
      // 
      // buttOK
      // 
      this.buttOK.Text = "Execute";
      this.buttOK.Click += new System.EventHandler(this.buttOK_Click);
      // 
      // buttCancel
      // 
      this.buttCancel.Text = "";
      // 
      // chklbGroupBys
      // 
      this.chklbGroupBys.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
      this.chklbGroupBys.BackColor = System.Drawing.Color.White;
      this.chklbGroupBys.Code = ((ulong)(0ul));
      this.chklbGroupBys.Code2 = ((ulong)(0ul));
      this.chklbGroupBys.DataSource2 = null;
      this.chklbGroupBys.DisplayOrdinal = 0;
      this.chklbGroupBys.EvenColor = System.Drawing.Color.White;
      this.chklbGroupBys.ForeColor = System.Drawing.Color.Black;
      this.chklbGroupBys.ItemRowCount = 1;
      this.chklbGroupBys.LineSeparator = false;
      this.chklbGroupBys.LineSeparatorStart = 0;
      this.chklbGroupBys.Location = new System.Drawing.Point(89, 16);
      this.chklbGroupBys.Name = "chklbGroupBys";
      this.chklbGroupBys.SelBackBeginColor = System.Drawing.Color.Empty;
      this.chklbGroupBys.SelBackEndColor = System.Drawing.Color.Empty;
      this.chklbGroupBys.SelectedIndex = -1;
      this.chklbGroupBys.SelectedItem = null;
      this.chklbGroupBys.SelItemRowCount = 1;
      this.chklbGroupBys.SelTextColor = System.Drawing.Color.Empty;
      this.chklbGroupBys.ShowScrollbar = true;
      this.chklbGroupBys.Size = new System.Drawing.Size(145, 91);
      this.chklbGroupBys.Spacing = 10;
      this.chklbGroupBys.TabIndex = 0;
      this.chklbGroupBys.UseCode2 = true;
      this.chklbGroupBys.CheckBox2Clicked += new System.EventHandler(this.chklbGroupBys_CheckBox2Clicked);
      this.chklbGroupBys.CheckBoxClicked += new System.EventHandler(this.chklbGroupBys_CheckBoxClicked);
      // 
      // lblReportGroupBy
      // 
      this.lblReportGroupBy.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.lblReportGroupBy.Location = new System.Drawing.Point(3, 16);
      this.lblReportGroupBy.Name = "lblReportGroupBy";
      this.lblReportGroupBy.Size = new System.Drawing.Size(85, 16);
      this.lblReportGroupBy.Text = "Group by:";
      // 
      // lblUse1
      // 
      this.lblUse1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.lblUse1.Location = new System.Drawing.Point(89, 0);
      this.lblUse1.Name = "lblUse1";
      this.lblUse1.Size = new System.Drawing.Size(34, 16);
      this.lblUse1.Text = "Use";
      // 
      // lblSum
      // 
      this.lblSum.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.lblSum.Location = new System.Drawing.Point(128, 0);
      this.lblSum.Name = "lblSum";
      this.lblSum.Size = new System.Drawing.Size(33, 16);
      this.lblSum.Text = "Sum";
      // 
      // lblReportName
      // 
      this.lblReportName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.lblReportName.Location = new System.Drawing.Point(4, 4);
      this.lblReportName.Name = "lblReportName";
      this.lblReportName.Size = new System.Drawing.Size(44, 17);
      this.lblReportName.Text = "Name";
      // 
      // cmbReports
      // 
      this.cmbReports.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.cmbReports.Location = new System.Drawing.Point(50, 1);
      this.cmbReports.Name = "cmbReports";
      this.cmbReports.Size = new System.Drawing.Size(173, 20);
      this.cmbReports.TabIndex = 0;
      this.cmbReports.TabStop = false;
      this.cmbReports.SelectedIndexChanged += new System.EventHandler(this.cmbReports_SelectedIndexChanged);
      // 
      // buttRename
      // 
      this.buttRename.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.buttRename.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
      this.buttRename.Checked = false;
      this.buttRename.DisabledImage = null;
      this.buttRename.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
      this.buttRename.FillDirection = GradientFill.FillDirection.TopToBottom;
      this.buttRename.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.buttRename.ForeColor = System.Drawing.Color.Black;
      this.buttRename.HostedInContainer = false;
      this.buttRename.Image = null;
      this.buttRename.IsToggle = false;
      this.buttRename.Location = new System.Drawing.Point(120, 22);
      this.buttRename.Name = "buttRename";
      this.buttRename.NoBorder = false;
      this.buttRename.Size = new System.Drawing.Size(61, 23);
      this.buttRename.TabIndex = 3;
      this.buttRename.Text2 = "Rename";
      this.buttRename.Transparent = false;
      this.buttRename.Click += new System.EventHandler(this.buttRename_Click);
      // 
      // buttDel
      // 
      this.buttDel.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.buttDel.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
      this.buttDel.Checked = false;
      this.buttDel.DisabledImage = null;
      this.buttDel.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
      this.buttDel.FillDirection = GradientFill.FillDirection.TopToBottom;
      this.buttDel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.buttDel.ForeColor = System.Drawing.Color.Black;
      this.buttDel.HostedInContainer = false;
      this.buttDel.Image = null;
      this.buttDel.IsToggle = false;
      this.buttDel.Location = new System.Drawing.Point(2, 22);
      this.buttDel.Name = "buttDel";
      this.buttDel.NoBorder = false;
      this.buttDel.Size = new System.Drawing.Size(57, 23);
      this.buttDel.TabIndex = 1;
      this.buttDel.Text2 = "Delete";
      this.buttDel.Transparent = false;
      this.buttDel.Click += new System.EventHandler(this.buttDel_Click);
      // 
      // buttFilterLong
      // 
      this.buttFilterLong.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.buttFilterLong.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
      this.buttFilterLong.Checked = false;
      this.buttFilterLong.DisabledImage = null;
      this.buttFilterLong.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
      this.buttFilterLong.FillDirection = GradientFill.FillDirection.TopToBottom;
      this.buttFilterLong.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.buttFilterLong.ForeColor = System.Drawing.Color.Black;
      this.buttFilterLong.HostedInContainer = false;
      this.buttFilterLong.Image = null;
      this.buttFilterLong.IsToggle = false;
      this.buttFilterLong.Location = new System.Drawing.Point(153, 144);
      this.buttFilterLong.Name = "buttFilterLong";
      this.buttFilterLong.NoBorder = false;
      this.buttFilterLong.Size = new System.Drawing.Size(69, 23);
      this.buttFilterLong.TabIndex = 14;
      this.buttFilterLong.Text2 = "Filter";
      this.buttFilterLong.Transparent = false;
      this.buttFilterLong.Click += new System.EventHandler(this.buttFilterLong_Click);
      // 
      // rbSummed
      // 
      this.rbSummed.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.rbSummed.Location = new System.Drawing.Point(145, 46);
      this.rbSummed.Name = "rbSummed";
      this.rbSummed.Size = new System.Drawing.Size(75, 20);
      this.rbSummed.TabIndex = 6;
      this.rbSummed.TabStop = false;
      this.rbSummed.Text = "Summed";
      this.rbSummed.Click += new System.EventHandler(this.rbSummed_Click);
      // 
      // rbDetailed
      // 
      this.rbDetailed.Checked = true;
      this.rbDetailed.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.rbDetailed.Location = new System.Drawing.Point(65, 46);
      this.rbDetailed.Name = "rbDetailed";
      this.rbDetailed.Size = new System.Drawing.Size(81, 20);
      this.rbDetailed.TabIndex = 5;
      this.rbDetailed.Text = "Detailed";
      this.rbDetailed.Click += new System.EventHandler(this.rbDetailed_Click);
      // 
      // buttGroupByUp
      // 
      this.buttGroupByUp.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.buttGroupByUp.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
      this.buttGroupByUp.Checked = false;
      this.buttGroupByUp.DisabledImage = null;
      this.buttGroupByUp.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
      this.buttGroupByUp.FillDirection = GradientFill.FillDirection.TopToBottom;
      this.buttGroupByUp.ForeColor = System.Drawing.Color.Black;
      this.buttGroupByUp.HostedInContainer = false;
      this.buttGroupByUp.Image = null;
      this.buttGroupByUp.IsToggle = false;
      this.buttGroupByUp.Location = new System.Drawing.Point(57, 38);
      this.buttGroupByUp.Name = "buttGroupByUp";
      this.buttGroupByUp.NoBorder = false;
      this.buttGroupByUp.Size = new System.Drawing.Size(21, 21);
      this.buttGroupByUp.TabIndex = 1;
      this.buttGroupByUp.Text2 = "";
      this.buttGroupByUp.Transparent = true;
      this.buttGroupByUp.Click += new System.EventHandler(this.buttGroupByUp_Click);
      // 
      // buttGroupByDown
      // 
      this.buttGroupByDown.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.buttGroupByDown.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
      this.buttGroupByDown.Checked = false;
      this.buttGroupByDown.DisabledImage = null;
      this.buttGroupByDown.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
      this.buttGroupByDown.FillDirection = GradientFill.FillDirection.TopToBottom;
      this.buttGroupByDown.ForeColor = System.Drawing.Color.Black;
      this.buttGroupByDown.HostedInContainer = false;
      this.buttGroupByDown.Image = null;
      this.buttGroupByDown.IsToggle = false;
      this.buttGroupByDown.Location = new System.Drawing.Point(57, 65);
      this.buttGroupByDown.Name = "buttGroupByDown";
      this.buttGroupByDown.NoBorder = false;
      this.buttGroupByDown.Size = new System.Drawing.Size(21, 21);
      this.buttGroupByDown.TabIndex = 2;
      this.buttGroupByDown.Text2 = "";
      this.buttGroupByDown.Transparent = true;
      this.buttGroupByDown.Click += new System.EventHandler(this.buttGroupByDown_Click);
      // 
      // buttFieldsDown
      // 
      this.buttFieldsDown.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.buttFieldsDown.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
      this.buttFieldsDown.Checked = false;
      this.buttFieldsDown.DisabledImage = null;
      this.buttFieldsDown.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
      this.buttFieldsDown.FillDirection = GradientFill.FillDirection.TopToBottom;
      this.buttFieldsDown.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.buttFieldsDown.ForeColor = System.Drawing.Color.Black;
      this.buttFieldsDown.HostedInContainer = false;
      this.buttFieldsDown.Image = null;
      this.buttFieldsDown.IsToggle = false;
      this.buttFieldsDown.Location = new System.Drawing.Point(24, 83);
      this.buttFieldsDown.Name = "buttFieldsDown";
      this.buttFieldsDown.NoBorder = false;
      this.buttFieldsDown.Size = new System.Drawing.Size(21, 21);
      this.buttFieldsDown.TabIndex = 2;
      this.buttFieldsDown.Text2 = "";
      this.buttFieldsDown.Transparent = true;
      this.buttFieldsDown.Click += new System.EventHandler(this.buttFieldsDown_Click);
      // 
      // buttFieldsUp
      // 
      this.buttFieldsUp.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.buttFieldsUp.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
      this.buttFieldsUp.Checked = false;
      this.buttFieldsUp.DisabledImage = null;
      this.buttFieldsUp.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
      this.buttFieldsUp.FillDirection = GradientFill.FillDirection.TopToBottom;
      this.buttFieldsUp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.buttFieldsUp.ForeColor = System.Drawing.Color.Black;
      this.buttFieldsUp.HostedInContainer = false;
      this.buttFieldsUp.Image = null;
      this.buttFieldsUp.IsToggle = false;
      this.buttFieldsUp.Location = new System.Drawing.Point(24, 56);
      this.buttFieldsUp.Name = "buttFieldsUp";
      this.buttFieldsUp.NoBorder = false;
      this.buttFieldsUp.Size = new System.Drawing.Size(21, 21);
      this.buttFieldsUp.TabIndex = 1;
      this.buttFieldsUp.Text2 = "";
      this.buttFieldsUp.Transparent = true;
      this.buttFieldsUp.Click += new System.EventHandler(this.buttFieldsUp_Click);
      // 
      // lblNewline
      // 
      this.lblNewline.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.lblNewline.Location = new System.Drawing.Point(95, 0);
      this.lblNewline.Name = "lblNewline";
      this.lblNewline.Size = new System.Drawing.Size(56, 16);
      this.lblNewline.Text = "Newline";
      // 
      // lblUse2
      // 
      this.lblUse2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.lblUse2.Location = new System.Drawing.Point(56, 0);
      this.lblUse2.Name = "lblUse2";
      this.lblUse2.Size = new System.Drawing.Size(34, 16);
      this.lblUse2.Text = "Use";
      // 
      // chklbColumns
      // 
      this.chklbColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.chklbColumns.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
      this.chklbColumns.BackColor = System.Drawing.Color.White;
      this.chklbColumns.Code = ((ulong)(0ul));
      this.chklbColumns.Code2 = ((ulong)(0ul));
      this.chklbColumns.DataSource2 = null;
      this.chklbColumns.DisplayOrdinal = 0;
      this.chklbColumns.EvenColor = System.Drawing.Color.White;
      this.chklbColumns.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.chklbColumns.ForeColor = System.Drawing.Color.Black;
      this.chklbColumns.ItemRowCount = 1;
      this.chklbColumns.LineSeparator = false;
      this.chklbColumns.LineSeparatorStart = 0;
      this.chklbColumns.Location = new System.Drawing.Point(56, 16);
      this.chklbColumns.Name = "chklbColumns";
      this.chklbColumns.SelBackBeginColor = System.Drawing.Color.Empty;
      this.chklbColumns.SelBackEndColor = System.Drawing.Color.Empty;
      this.chklbColumns.SelectedIndex = -1;
      this.chklbColumns.SelectedItem = null;
      this.chklbColumns.SelItemRowCount = 1;
      this.chklbColumns.SelTextColor = System.Drawing.Color.Empty;
      this.chklbColumns.ShowScrollbar = true;
      this.chklbColumns.Size = new System.Drawing.Size(166, 229);
      this.chklbColumns.Spacing = 10;
      this.chklbColumns.TabIndex = 0;
      this.chklbColumns.UseCode2 = true;
      this.chklbColumns.CheckBox2Clicked += new System.EventHandler(this.chklbColumns_CheckBox2Clicked);
      this.chklbColumns.CheckBoxClicked += new System.EventHandler(this.chklbColumns_CheckBoxClicked);
      // 
      // lblReportShow
      // 
      this.lblReportShow.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.lblReportShow.Location = new System.Drawing.Point(2, 16);
      this.lblReportShow.Name = "lblReportShow";
      this.lblReportShow.Size = new System.Drawing.Size(54, 16);
      this.lblReportShow.Text = "Show:";
      // 
      // lblReportType
      // 
      this.lblReportType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.lblReportType.Location = new System.Drawing.Point(2, 48);
      this.lblReportType.Name = "lblReportType";
      this.lblReportType.Size = new System.Drawing.Size(61, 18);
      this.lblReportType.Text = "Type";
      // 
      // cbBreakLines
      // 
      this.cbBreakLines.Checked = true;
      this.cbBreakLines.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbBreakLines.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.cbBreakLines.Location = new System.Drawing.Point(143, 125);
      this.cbBreakLines.Name = "cbBreakLines";
      this.cbBreakLines.Size = new System.Drawing.Size(80, 18);
      this.cbBreakLines.TabIndex = 10;
      this.cbBreakLines.Text = "Break lines";
      this.cbBreakLines.Click += new System.EventHandler(this.cbBreakLines_Click);
      // 
      // buttPrevNoTranslate
      // 
      this.buttPrevNoTranslate.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.buttPrevNoTranslate.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
      this.buttPrevNoTranslate.Checked = false;
      this.buttPrevNoTranslate.DisabledImage = null;
      this.buttPrevNoTranslate.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
      this.buttPrevNoTranslate.FillDirection = GradientFill.FillDirection.TopToBottom;
      this.buttPrevNoTranslate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.buttPrevNoTranslate.ForeColor = System.Drawing.Color.Black;
      this.buttPrevNoTranslate.HostedInContainer = false;
      this.buttPrevNoTranslate.Image = null;
      this.buttPrevNoTranslate.IsToggle = false;
      this.buttPrevNoTranslate.Location = new System.Drawing.Point(103, 144);
      this.buttPrevNoTranslate.Name = "buttPrevNoTranslate";
      this.buttPrevNoTranslate.NoBorder = false;
      this.buttPrevNoTranslate.Size = new System.Drawing.Size(26, 23);
      this.buttPrevNoTranslate.TabIndex = 12;
      this.buttPrevNoTranslate.Text2 = "";
      this.buttPrevNoTranslate.Transparent = true;
      // 
      // buttNextNoTranslate
      // 
      this.buttNextNoTranslate.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.buttNextNoTranslate.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
      this.buttNextNoTranslate.Checked = false;
      this.buttNextNoTranslate.DisabledImage = null;
      this.buttNextNoTranslate.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
      this.buttNextNoTranslate.FillDirection = GradientFill.FillDirection.TopToBottom;
      this.buttNextNoTranslate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.buttNextNoTranslate.ForeColor = System.Drawing.Color.Black;
      this.buttNextNoTranslate.HostedInContainer = false;
      this.buttNextNoTranslate.Image = null;
      this.buttNextNoTranslate.IsToggle = false;
      this.buttNextNoTranslate.Location = new System.Drawing.Point(128, 144);
      this.buttNextNoTranslate.Name = "buttNextNoTranslate";
      this.buttNextNoTranslate.NoBorder = false;
      this.buttNextNoTranslate.Size = new System.Drawing.Size(26, 23);
      this.buttNextNoTranslate.TabIndex = 13;
      this.buttNextNoTranslate.Text2 = "";
      this.buttNextNoTranslate.Transparent = true;
      // 
      // lblTime
      // 
      this.lblTime.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.lblTime.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.lblTime.Location = new System.Drawing.Point(2, 127);
      this.lblTime.Name = "lblTime";
      this.lblTime.Size = new System.Drawing.Size(139, 16);
      this.lblTime.Text = "Mån 06-10-09";
      // 
      // cmbDateRange
      // 
      this.cmbDateRange.BackColor = System.Drawing.SystemColors.Window;
      this.cmbDateRange.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.cmbDateRange.Location = new System.Drawing.Point(2, 144);
      this.cmbDateRange.Name = "cmbDateRange";
      this.cmbDateRange.SelectedIndex = -1;
      this.cmbDateRange.SelectedItem = null;
      this.cmbDateRange.ShowButton = false;
      this.cmbDateRange.ShowScrollbar = true;
      this.cmbDateRange.Size = new System.Drawing.Size(102, 23);
      this.cmbDateRange.TabIndex = 11;
      this.cmbDateRange.TabStop = false;
      this.cmbDateRange.TextAlign = System.Drawing.StringAlignment.Center;
      this.cmbDateRange.VisibleRowCount = 6;
      // 
      // lblTitle
      // 
      this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.lblTitle.Location = new System.Drawing.Point(2, 69);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(68, 18);
      this.lblTitle.Text = "Title";
      // 
      // lblSubTitle
      // 
      this.lblSubTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.lblSubTitle.Location = new System.Drawing.Point(2, 87);
      this.lblSubTitle.Name = "lblSubTitle";
      this.lblSubTitle.Size = new System.Drawing.Size(68, 18);
      this.lblSubTitle.Text = "Sub title";
      // 
      // lblFooter
      // 
      this.lblFooter.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.lblFooter.Location = new System.Drawing.Point(2, 105);
      this.lblFooter.Name = "lblFooter";
      this.lblFooter.Size = new System.Drawing.Size(68, 18);
      this.lblFooter.Text = "Footer";
      // 
      // txtTitle
      // 
      this.txtTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.txtTitle.Location = new System.Drawing.Point(71, 67);
      this.txtTitle.Name = "txtTitle";
      this.txtTitle.Size = new System.Drawing.Size(152, 19);
      this.txtTitle.TabIndex = 7;
      this.txtTitle.TextChanged += new System.EventHandler(this.txtCtrl_Changed);
      this.txtTitle.GotFocus += new System.EventHandler(this.txtCtrl_GotFocus);
      this.txtTitle.LostFocus += new System.EventHandler(this.txtTitle_LostFocus);
      // 
      // txtSubTitle
      // 
      this.txtSubTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.txtSubTitle.Location = new System.Drawing.Point(71, 85);
      this.txtSubTitle.Name = "txtSubTitle";
      this.txtSubTitle.Size = new System.Drawing.Size(152, 19);
      this.txtSubTitle.TabIndex = 8;
      this.txtSubTitle.TextChanged += new System.EventHandler(this.txtCtrl_Changed);
      this.txtSubTitle.GotFocus += new System.EventHandler(this.txtCtrl_GotFocus);
      this.txtSubTitle.LostFocus += new System.EventHandler(this.txtSubTitle_LostFocus);
      // 
      // txtFooter
      // 
      this.txtFooter.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.txtFooter.Location = new System.Drawing.Point(71, 103);
      this.txtFooter.Name = "txtFooter";
      this.txtFooter.Size = new System.Drawing.Size(152, 19);
      this.txtFooter.TabIndex = 9;
      this.txtFooter.TextChanged += new System.EventHandler(this.txtCtrl_Changed);
      this.txtFooter.GotFocus += new System.EventHandler(this.txtCtrl_GotFocus);
      this.txtFooter.LostFocus += new System.EventHandler(this.txtFooter_LostFocus);
      // 
      // buttNew
      // 
      this.buttNew.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.buttNew.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
      this.buttNew.Checked = false;
      this.buttNew.DisabledImage = null;
      this.buttNew.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
      this.buttNew.FillDirection = GradientFill.FillDirection.TopToBottom;
      this.buttNew.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.buttNew.ForeColor = System.Drawing.Color.Black;
      this.buttNew.HostedInContainer = false;
      this.buttNew.Image = null;
      this.buttNew.IsToggle = false;
      this.buttNew.Location = new System.Drawing.Point(180, 22);
      this.buttNew.Name = "buttNew";
      this.buttNew.NoBorder = false;
      this.buttNew.Size = new System.Drawing.Size(43, 23);
      this.buttNew.TabIndex = 4;
      this.buttNew.Text2 = "New";
      this.buttNew.Transparent = false;
      this.buttNew.Click += new System.EventHandler(this.buttNew_Click);
      // 
      // buttSaveAll
      // 
      this.buttSaveAll.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.buttSaveAll.BeginColor = System.Drawing.Color.FromArgb(232, 232, 232);
      this.buttSaveAll.Checked = false;
      this.buttSaveAll.DisabledImage = null;
      this.buttSaveAll.EndColor = System.Drawing.Color.FromArgb(154, 154, 154);
      this.buttSaveAll.FillDirection = GradientFill.FillDirection.TopToBottom;
      this.buttSaveAll.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.buttSaveAll.ForeColor = System.Drawing.Color.Black;
      this.buttSaveAll.HostedInContainer = false;
      this.buttSaveAll.Image = null;
      this.buttSaveAll.IsToggle = false;
      this.buttSaveAll.Location = new System.Drawing.Point(58, 22);
      this.buttSaveAll.Name = "buttSaveAll";
      this.buttSaveAll.NoBorder = false;
      this.buttSaveAll.Size = new System.Drawing.Size(63, 23);
      this.buttSaveAll.TabIndex = 2;
      this.buttSaveAll.Text2 = "Save all";
      this.buttSaveAll.Transparent = false;
      this.buttSaveAll.Click += new System.EventHandler(this.buttSaveAll_Click);
      // 
      // FormReport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(240, 268);
      this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.Name = "FormReport";
      this.Text = "";
      this.Load += new System.EventHandler(this.FormReport_Load);
      this.Closed += new System.EventHandler(this.FormReport_Closed);
      this.BeforeClosing += new FormBase.BeforeClosingEvent(this.FormReport_BeforeClosing);
      this.Resize += new System.EventHandler(this.FormReport_Resize);
      this.tabCtrl.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private CheckListBox chklbGroupBys;
    private System.Windows.Forms.Label lblReportGroupBy;
    private System.Windows.Forms.Label lblSum;
    private System.Windows.Forms.Label lblUse1;
    private System.Windows.Forms.Label lblReportName;
    private ImageButton buttDel;
    private ImageButton buttRename;
    private System.Windows.Forms.ComboBox cmbReports;
    private ImageButton buttFilterLong;
    private System.Windows.Forms.RadioButton rbSummed;
    private System.Windows.Forms.RadioButton rbDetailed;
    private ImageButton buttGroupByDown;
    private ImageButton buttGroupByUp;
    private ImageButton buttFieldsDown;
    private ImageButton buttFieldsUp;
    private System.Windows.Forms.Label lblNewline;
    private System.Windows.Forms.Label lblUse2;
    private CheckListBox chklbColumns;
    private System.Windows.Forms.Label lblReportShow;
    private System.Windows.Forms.Label lblReportType;
    private System.Windows.Forms.CheckBox cbBreakLines;
    private ImageButton buttPrevNoTranslate;
    private ImageButton buttNextNoTranslate;
    private System.Windows.Forms.Label lblTime;
    private ComboClone cmbDateRange;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.Label lblFooter;
    private System.Windows.Forms.Label lblSubTitle;
    private System.Windows.Forms.TextBox txtFooter;
    private System.Windows.Forms.TextBox txtSubTitle;
    private System.Windows.Forms.TextBox txtTitle;
    private ImageButton buttNew;
    private ImageButton buttSaveAll;
  }
}
