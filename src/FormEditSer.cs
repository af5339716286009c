/*
 * An edit form for one record of a SQL Server CE result set. The constructor pairs each control
 * with a column ordinal through field binder objects. Load fills the group combo from a second
 * scrollable result set, binds all columns to the record's view, and hides some tabs. Changing the
 * type combo recomputes which controls are visible or enabled, and the billable checkbox turns the
 * price boxes on or off. On close with OK the cache gets the record and the group's shown text,
 * and CleanUp always releases the group result set.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;

namespace TimeTrackMobile {
    class FormEditSer : FormEditBase {
        /// <summary>
        /// Provides the display member, value member and select text used to fill the group combo
        /// in Load.
        /// </summary>
        private TableBusarea m_TableBusarea;

        /// <summary>
        /// Opened in Load and owned by this form; CleanUp disposes it after detaching it from
        /// fldBusarea.
        /// </summary>
        private SqlCeResultSet m_BusAreaResultSet;     // 2005-03-23/7.0.5

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox fldDescription;
        private System.Windows.Forms.Label lblNr;
        private System.Windows.Forms.TextBox fldSerNr;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.CheckBox fldAlwaysSameTime;
        private System.Windows.Forms.CheckBox fldCostsPayedByUser;
        private System.Windows.Forms.CheckBox fldDebUserCost;
        private TimeTrackMobile.ComboList fldBusarea;
        private TimeTrackMobile.ComboList fldType;
        private System.Windows.Forms.Label lblCommentWithSemi;
        private System.Windows.Forms.TextBox fldComment;
        private System.Windows.Forms.CheckBox fldDeb;
        private System.Windows.Forms.TextBox fldPrice1;
        private System.Windows.Forms.TextBox fldPrice2;
        private System.Windows.Forms.TextBox fldPrice3;
        private System.Windows.Forms.TextBox fldPrice4;
        private System.Windows.Forms.TextBox fldPrice0;
        private System.Windows.Forms.Label lblPrice4;
        private System.Windows.Forms.Label lblPrice1;
        private System.Windows.Forms.Label lblPrice0;
        private System.Windows.Forms.Label lblPrice3;
        private System.Windows.Forms.Label lblPrice2;
        private System.Windows.Forms.Panel panelMinTime;
        private System.Windows.Forms.Label lblMinutesLong;
        private System.Windows.Forms.TextBox fldShortestTime;
        private System.Windows.Forms.Label lblShortestTime;
        private System.Windows.Forms.Panel panelCosts;
        private System.Windows.Forms.Label lblFixCost;
        private System.Windows.Forms.TextBox fldFixCost;
        private System.Windows.Forms.Label lblCostPerUnit;
        private System.Windows.Forms.TextBox fldCostPerUnit;
        private System.Windows.Forms.CheckBox fldAlwaysShowCosts;
        private System.Windows.Forms.TextBox fldUnit;
        private System.Windows.Forms.Label lblUnit;

        #endregion

        /// <summary>
        /// Each binder added to m_TblCols ties a column ordinal of resultSet to one control; the
        /// group is bound by selected index and the type by selected value. If setup throws,
        /// CleanUp runs before the exception propagates.
        /// </summary>
        internal FormEditSer(SqlCeResultSet resultSet) {
            try {
                FormEditBase.ProgressForm.Step();
                InitializeComponent();
                m_TableBusarea = new TableBusarea();
                m_TblCols.Add(new FieldTextBox(21, fldSerNr, resultSet));
                m_TblCols.Add(new FieldTextBox(22, fldDescription, resultSet));
                m_TblCols.Add(new FieldComboListSelectedIndex(31, fldBusarea, resultSet));
                m_TblCols.Add(new FieldComboListSelectedValue(23, fldType, resultSet));
                // DisplayMember and ValueMember are set before DataSource so the type list shows
                // captions and yields Type values; SelectedIndex -1 then leaves no type chosen
                // until the record is bound.
                fldType.DisplayMember = "Caption";
                fldType.ValueMember = "Type";
                fldType.DataSource = TTSerType.SerTypes;
                fldType.SelectedIndex = -1;
                m_TblCols.Add(new FieldTextBox(43, fldUnit, resultSet));
                m_TblCols.Add(new FieldTextBoxOverrideMaxlength(24, fldShortestTime, 3, resultSet));
                m_TblCols.Add(new FieldCheckBox(9, fldAlwaysSameTime, false, resultSet));
                m_TblCols.Add(new FieldCheckBox(6, fldDeb, true, resultSet));
                this.m_TblCols.Add(new FieldCurrency(25, fldPrice0, resultSet));
                this.m_TblCols.Add(new FieldCurrency(26, fldPrice1, resultSet));
                this.m_TblCols.Add(new FieldCurrency(27, fldPrice2, resultSet));
                this.m_TblCols.Add(new FieldCurrency(28, fldPrice3, resultSet));
                this.m_TblCols.Add(new FieldCurrency(29, fldPrice4, resultSet));
                FormEditBase.ProgressForm.Step();
                m_TblCols.Add(new FieldTextBox(30, fldComment, resultSet));
                // 2006-12-29/7.0.5
                m_TblCols.Add(new FieldCurrency(32, fldFixCost, resultSet));                // ADD19AB
                m_TblCols.Add(new FieldCurrency(33, fldCostPerUnit, resultSet));        // ADD19AB
                m_TblCols.Add(new FieldCheckBox(5, fldDebUserCost, false, resultSet));  // ADD19AB
                m_TblCols.Add(new FieldCheckBox(7, fldCostsPayedByUser, false, resultSet));    // ADD19AB
                m_TblCols.Add(new FieldCheckBox(10, fldAlwaysShowCosts, false, resultSet));        // ADD19AB
                base.TabOnUpDown = true;
            } catch (Exception ex) {
                CleanUp();
                throw ex;
            }
        }

        /// <summary>
        /// m_IsInitializing stays true for the whole setup and is reset only on success;
        /// ProgressEnd runs in the finally whether or not setup failed.
        /// </summary>
        protected void FormEditSer_Load(object sender, EventArgs e) {
            m_IsInitializing = true;
            try {
                try {
                    if (IsNew) {
                        this.Text = TTSystem.ResourceManager.GetString("lblSer");
                    } else {
                        // Column 22 is the one bound to fldDescription, so an existing record's
                        // title is its description.
                        this.Text = this.m_RS.GetString(22);
                    }
                    // Members are set before the rows are assigned, and the rows are loaded before
                    // binding, because the group column is bound by index into this list.
                    this.fldBusarea.DisplayMember = this.m_TableBusarea.ListDisplayMember();
                    this.fldBusarea.ValueMember = this.m_TableBusarea.ListValueMember();
                    SqlCeCommand cmd = base.Conn.CreateCommand();
                    cmd.CommandText = this.m_TableBusarea.ListSelTextCmd(-1);
                    m_BusAreaResultSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
                    this.fldBusarea.DataSource = m_BusAreaResultSet;       // Load rows
                    FormEditBase.ProgressForm.Step();
                    m_RSView = m_RS.ResultSetView;
                    this.BindTableColumns2Controls(m_RSView);

                    FormBase.SIPEnabled = true;                         // ADD19AB
                    InitTabs();

                } catch (Exception ex) {
                    CleanUp();
                    throw ex;
                }
            } finally {
                FormEditBase.ProgressEnd();
            }
            m_IsInitializing = false;
        }

        /// <summary>
        /// Tab captions come from resources. HideTabsFromIndexGotoPrevFocus hides tabs from tabIx
        /// on: with code 256 the four pages at indexes 0 to 3 stay, otherwise only indexes 0 and 1
        /// (common and comment) stay.
        /// </summary>
        private void InitTabs() {
            // 2007-01-09/7.0.5
            this.tabPage1.Text = TimeTrackMobile.Properties.Resources.lblCommon;
            this.tabPage2.Text = TimeTrackMobile.Properties.Resources.lblComment;
            this.tabPage3.Text = TimeTrackMobile.Properties.Resources.lblEconomy;
            this.tabPage4.Text = TimeTrackMobile.Properties.Resources.lblCosts;
            int tabIx;
            if (TTSystem.EmpHasCode(256L)) {
                tabIx = 4;
            } else {
                tabIx = 2;
            }
            base.HideTabsFromIndexGotoPrevFocus(tabIx, this.fldDescription);
        }

        /// <summary>
        /// Only an OK close writes to the cache, passing the group combo's displayed text; CleanUp
        /// runs for every close.
        /// </summary>
        private void FormEditSer_Closed(object sender, System.EventArgs e) {
            if (this.DialogResult == DialogResult.OK) {
                Cache.SerUpdate(this.m_RS, ((Control)fldBusarea).Text);
            }
            CleanUp();
        }

        /// <summary>
        /// Also reached from failures in the constructor and Load. The data source is cleared
        /// before the result set is disposed, so the combo no longer refers to it.
        /// </summary>
        protected internal override void CleanUp() {     // 2005-03-23/7.0.5 3-layer
            fldBusarea.DataSource = null;                // 2005-05-19/7.0.5
            FormBase.DisposeObject(m_BusAreaResultSet);
            fldType.SelectedIndex = -1;
        }

        private void fldType_SelectedIndexChanged(object sender, System.EventArgs e) {
            UpdateGUISerTypeChanged();
        }

        private void fldDeb_CheckStateChanged(object sender, System.EventArgs e) {
            EnablePriceFields(fldDeb.Checked);
        }
        
        /// <summary>
        /// Combined with AllowEdit, so price boxes stay disabled on a form that may not edit.
        /// </summary>
        private void EnablePriceFields(bool Enab) {
            Enab = Enab && base.AllowEdit;
            fldPrice0.Enabled = Enab;
            fldPrice1.Enabled = Enab;
            fldPrice2.Enabled = Enab;
            fldPrice3.Enabled = Enab;
            fldPrice4.Enabled = Enab;
        }

        /// <summary>
        /// The first character of the selected type's Type string is the key passed to every
        /// TableSer predicate below. The method always returns true.
        /// </summary>
        public bool UpdateGUISerTypeChanged() {
            bool succ = true;
            char ix = ((TTSerType)fldType.SelectedItem).Type[0];
            // Unit

            bool isCount = TableSer.TypeIsCount(ix);
            fldUnit.Visible = lblUnit.Visible = isCount;
            string countUnit;
            if (isCount) {
                // Only new records take the default unit, and they do so each time the type
                // changes; an existing record keeps its stored unit, while a non-count type clears
                // it.
                if (IsNew) {      // 2006-08-31/7.0.5 Fix - Unit should change also after default is set
                    // Use default from Setting
                    countUnit = TTSystem.GetSettingAsString(TTSystem.PersistKeyEnum.KEY_COUNTUNIT);
                    // Trimmed to the box's MaxLength: a setting of "pieces" with MaxLength 4 gives
                    // "piec".
                    fldUnit.Text = countUnit.Substring(0, Math.Min(countUnit.Length, fldUnit.MaxLength));
                }
            } else {
                fldUnit.Text = string.Empty;
            }
            // MinTime
            panelMinTime.Visible = TableSer.TypeHasMinDebTime(ix) || TableSer.TypeHasMinAbsenceTime(ix);
            // MinTimeStrictTime
            bool isAbsence = TableSer.TypeHasMinAbsenceTime(ix);
            this.fldAlwaysSameTime.Visible = isAbsence;
            // Deb
            bool isChargeable = TableSer.TypeIsChargeable(ix);
            // Price0-4
            EnablePriceFields(isChargeable && fldDeb.Checked);
            // Disabling fldDeb does not change its checked state; the price boxes above already
            // require both a chargeable type and a checked fldDeb.
            this.fldDeb.Enabled = isChargeable;
            // ADD19AB ---
            bool serHasCosts = TableSer.TypeHasSerCosts(ix);
            // The fix cost and cost per unit panel, the user cost box and the paid by user box are
            // each shown or hidden by their own type check.
            this.panelCosts.Visible = serHasCosts;
            this.fldDebUserCost.Visible = TableSer.TypeHasUserCostPerUnit(ix);
            this.fldCostsPayedByUser.Visible = TableSer.TypeHasCostsPayedByUser(ix);
            // ADD19AB ---
            return succ;
        }

        /// <summary>
        /// components is disposed only when disposing is true; the base form always gets the call.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Layout for the controls declared above. tabCtrl and tabPage1 to tabPage5 come from the
        /// base form. It wires the Load and Closed handlers, type selection to
        /// UpdateGUISerTypeChanged and the billable check to EnablePriceFields.
        /// </summary>
        private void InitializeComponent() {
            this.lblDescription = new System.Windows.Forms.Label();
            this.fldDescription = new System.Windows.Forms.TextBox();
            this.lblNr = new System.Windows.Forms.Label();
            this.fldSerNr = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.lblGroup = new System.Windows.Forms.Label();
            this.fldAlwaysSameTime = new System.Windows.Forms.CheckBox();
            this.fldDebUserCost = new System.Windows.Forms.CheckBox();
            this.fldCostsPayedByUser = new System.Windows.Forms.CheckBox();
            this.fldBusarea = new TimeTrackMobile.ComboList();
            this.fldType = new TimeTrackMobile.ComboList();
            this.fldDeb = new System.Windows.Forms.CheckBox();
            this.fldPrice1 = new System.Windows.Forms.TextBox();
            this.fldPrice2 = new System.Windows.Forms.TextBox();
            this.fldPrice3 = new System.Windows.Forms.TextBox();
            this.fldPrice4 = new System.Windows.Forms.TextBox();
            this.fldPrice0 = new System.Windows.Forms.TextBox();
            this.lblPrice4 = new System.Windows.Forms.Label();
            this.lblPrice1 = new System.Windows.Forms.Label();
            this.lblPrice0 = new System.Windows.Forms.Label();
            this.lblPrice3 = new System.Windows.Forms.Label();
            this.lblPrice2 = new System.Windows.Forms.Label();
            this.lblCommentWithSemi = new System.Windows.Forms.Label();
            this.fldComment = new System.Windows.Forms.TextBox();
            this.panelMinTime = new System.Windows.Forms.Panel();
            this.lblMinutesLong = new System.Windows.Forms.Label();
            this.fldShortestTime = new System.Windows.Forms.TextBox();
            this.lblShortestTime = new System.Windows.Forms.Label();
            this.panelCosts = new System.Windows.Forms.Panel();
            this.lblFixCost = new System.Windows.Forms.Label();
            this.fldFixCost = new System.Windows.Forms.TextBox();
            this.lblCostPerUnit = new System.Windows.Forms.Label();
            this.fldCostPerUnit = new System.Windows.Forms.TextBox();
            this.fldAlwaysShowCosts = new System.Windows.Forms.CheckBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.fldUnit = new System.Windows.Forms.TextBox();
            this.tabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panelMinTime.SuspendLayout();
            this.panelCosts.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tabCtrl.Size = new System.Drawing.Size(240, 200);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage1.Controls.Add(this.fldUnit);
            this.tabPage1.Controls.Add(this.lblUnit);
            this.tabPage1.Controls.Add(this.fldType);
            this.tabPage1.Controls.Add(this.panelMinTime);
            this.tabPage1.Controls.Add(this.fldBusarea);
            this.tabPage1.Controls.Add(this.fldAlwaysSameTime);
            this.tabPage1.Controls.Add(this.lblDescription);
            this.tabPage1.Controls.Add(this.fldDescription);
            this.tabPage1.Controls.Add(this.lblNr);
            this.tabPage1.Controls.Add(this.fldSerNr);
            this.tabPage1.Controls.Add(this.lblType);
            this.tabPage1.Controls.Add(this.lblGroup);
            this.tabPage1.Size = new System.Drawing.Size(240, 177);
            this.tabPage1.Text = "Common";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage2.Controls.Add(this.lblCommentWithSemi);
            this.tabPage2.Controls.Add(this.fldComment);
            this.tabPage2.Size = new System.Drawing.Size(186, 174);
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage3.Controls.Add(this.fldDeb);
            this.tabPage3.Controls.Add(this.fldPrice1);
            this.tabPage3.Controls.Add(this.fldPrice2);
            this.tabPage3.Controls.Add(this.fldPrice3);
            this.tabPage3.Controls.Add(this.fldPrice4);
            this.tabPage3.Controls.Add(this.fldPrice0);
            this.tabPage3.Controls.Add(this.lblPrice4);
            this.tabPage3.Controls.Add(this.lblPrice1);
            this.tabPage3.Controls.Add(this.lblPrice0);
            this.tabPage3.Controls.Add(this.lblPrice3);
            this.tabPage3.Controls.Add(this.lblPrice2);
            this.tabPage3.Size = new System.Drawing.Size(186, 174);
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage4.Controls.Add(this.panelCosts);
            this.tabPage4.Controls.Add(this.fldAlwaysShowCosts);
            this.tabPage4.Controls.Add(this.fldCostsPayedByUser);
            this.tabPage4.Controls.Add(this.fldDebUserCost);
            this.tabPage4.Size = new System.Drawing.Size(186, 174);
            // 
            // tabPage5
            // 
            this.tabPage5.Size = new System.Drawing.Size(186, 174);
            // 
            // buttCancel
            // 
            this.buttCancel.Text = "";
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblDescription.Location = new System.Drawing.Point(1, 28);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(85, 20);
            this.lblDescription.Text = "Description:";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldDescription
            // 
            this.fldDescription.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldDescription.Location = new System.Drawing.Point(90, 26);
            this.fldDescription.Name = "fldDescription";
            this.fldDescription.Size = new System.Drawing.Size(130, 19);
            this.fldDescription.TabIndex = 1;
            // 
            // lblNr
            // 
            this.lblNr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblNr.Location = new System.Drawing.Point(1, 8);
            this.lblNr.Name = "lblNr";
            this.lblNr.Size = new System.Drawing.Size(85, 20);
            this.lblNr.Text = "Nr:";
            this.lblNr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldSerNr
            // 
            this.fldSerNr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldSerNr.Location = new System.Drawing.Point(90, 6);
            this.fldSerNr.Name = "fldSerNr";
            this.fldSerNr.Size = new System.Drawing.Size(92, 19);
            this.fldSerNr.TabIndex = 0;
            // 
            // lblType
            // 
            this.lblType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblType.Location = new System.Drawing.Point(1, 68);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(85, 15);
            this.lblType.Text = "Type:";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblGroup
            // 
            this.lblGroup.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblGroup.Location = new System.Drawing.Point(1, 48);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(85, 20);
            this.lblGroup.Text = "Group:";
            this.lblGroup.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldAlwaysSameTime
            // 
            this.fldAlwaysSameTime.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldAlwaysSameTime.Location = new System.Drawing.Point(90, 126);
            this.fldAlwaysSameTime.Name = "fldAlwaysSameTime";
            this.fldAlwaysSameTime.Size = new System.Drawing.Size(136, 20);
            this.fldAlwaysSameTime.TabIndex = 5;
            this.fldAlwaysSameTime.Text = "Always same time";
            // 
            // fldDebUserCost
            // 
            this.fldDebUserCost.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldDebUserCost.Location = new System.Drawing.Point(9, 54);
            this.fldDebUserCost.Name = "fldDebUserCost";
            this.fldDebUserCost.Size = new System.Drawing.Size(208, 20);
            this.fldDebUserCost.TabIndex = 0;
            this.fldDebUserCost.Text = "Register user costs";
            // 
            // fldCostsPayedByUser
            // 
            this.fldCostsPayedByUser.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldCostsPayedByUser.Location = new System.Drawing.Point(9, 74);
            this.fldCostsPayedByUser.Name = "fldCostsPayedByUser";
            this.fldCostsPayedByUser.Size = new System.Drawing.Size(208, 20);
            this.fldCostsPayedByUser.TabIndex = 1;
            this.fldCostsPayedByUser.Text = "Costs payed by user";
            // 
            // fldBusarea
            // 
            this.fldBusarea.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.fldBusarea.Border = false;
            this.fldBusarea.DataSource = null;
            this.fldBusarea.DBKey = -1;
            this.fldBusarea.DisplayMember = "";
            this.fldBusarea.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldBusarea.HideButton = true;
            this.fldBusarea.Location = new System.Drawing.Point(90, 48);
            this.fldBusarea.Name = "fldBusarea";
            this.fldBusarea.NoClick = false;
            this.fldBusarea.SelectedIndex = -1;
            this.fldBusarea.SelectedItem = null;
            this.fldBusarea.SelectedValue = null;
            this.fldBusarea.Size = new System.Drawing.Size(143, 14);
            this.fldBusarea.TabIndex = 2;
            this.fldBusarea.Transparent = true;
            this.fldBusarea.ValueMember = "";
            this.fldBusarea.VisibleRowCount = 6;
            // 
            // fldType
            // 
            this.fldType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.fldType.Border = false;
            this.fldType.DataSource = null;
            this.fldType.DBKey = -1;
            this.fldType.DisplayMember = "";
            this.fldType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldType.HideButton = true;
            this.fldType.Location = new System.Drawing.Point(90, 68);
            this.fldType.Name = "fldType";
            this.fldType.NoClick = false;
            this.fldType.SelectedIndex = -1;
            this.fldType.SelectedItem = null;
            this.fldType.SelectedValue = null;
            this.fldType.Size = new System.Drawing.Size(143, 14);
            this.fldType.TabIndex = 3;
            this.fldType.Transparent = true;
            this.fldType.ValueMember = "";
            this.fldType.VisibleRowCount = 5;
            this.fldType.SelectedIndexChanged += new System.EventHandler(this.fldType_SelectedIndexChanged);
            // 
            // fldDeb
            // 
            this.fldDeb.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldDeb.Location = new System.Drawing.Point(5, 6);
            this.fldDeb.Name = "fldDeb";
            this.fldDeb.Size = new System.Drawing.Size(100, 20);
            this.fldDeb.TabIndex = 0;
            this.fldDeb.Text = "Billable:";
            this.fldDeb.CheckStateChanged += new System.EventHandler(this.fldDeb_CheckStateChanged);
            // 
            // fldPrice1
            // 
            this.fldPrice1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldPrice1.Location = new System.Drawing.Point(65, 49);
            this.fldPrice1.Multiline = true;
            this.fldPrice1.Name = "fldPrice1";
            this.fldPrice1.Size = new System.Drawing.Size(85, 19);
            this.fldPrice1.TabIndex = 2;
            this.fldPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fldPrice2
            // 
            this.fldPrice2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldPrice2.Location = new System.Drawing.Point(65, 69);
            this.fldPrice2.Multiline = true;
            this.fldPrice2.Name = "fldPrice2";
            this.fldPrice2.Size = new System.Drawing.Size(85, 19);
            this.fldPrice2.TabIndex = 3;
            this.fldPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fldPrice3
            // 
            this.fldPrice3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldPrice3.Location = new System.Drawing.Point(65, 89);
            this.fldPrice3.Multiline = true;
            this.fldPrice3.Name = "fldPrice3";
            this.fldPrice3.Size = new System.Drawing.Size(85, 19);
            this.fldPrice3.TabIndex = 4;
            this.fldPrice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fldPrice4
            // 
            this.fldPrice4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldPrice4.Location = new System.Drawing.Point(65, 109);
            this.fldPrice4.Multiline = true;
            this.fldPrice4.Name = "fldPrice4";
            this.fldPrice4.Size = new System.Drawing.Size(85, 19);
            this.fldPrice4.TabIndex = 5;
            this.fldPrice4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fldPrice0
            // 
            this.fldPrice0.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldPrice0.Location = new System.Drawing.Point(65, 29);
            this.fldPrice0.Multiline = true;
            this.fldPrice0.Name = "fldPrice0";
            this.fldPrice0.Size = new System.Drawing.Size(85, 19);
            this.fldPrice0.TabIndex = 1;
            this.fldPrice0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPrice4
            // 
            this.lblPrice4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPrice4.Location = new System.Drawing.Point(14, 111);
            this.lblPrice4.Name = "lblPrice4";
            this.lblPrice4.Size = new System.Drawing.Size(48, 20);
            this.lblPrice4.Text = "Price 4:";
            this.lblPrice4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPrice1
            // 
            this.lblPrice1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPrice1.Location = new System.Drawing.Point(14, 51);
            this.lblPrice1.Name = "lblPrice1";
            this.lblPrice1.Size = new System.Drawing.Size(48, 20);
            this.lblPrice1.Text = "Price 1:";
            this.lblPrice1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPrice0
            // 
            this.lblPrice0.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPrice0.Location = new System.Drawing.Point(14, 31);
            this.lblPrice0.Name = "lblPrice0";
            this.lblPrice0.Size = new System.Drawing.Size(48, 20);
            this.lblPrice0.Text = "Price 0:";
            this.lblPrice0.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPrice3
            // 
            this.lblPrice3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPrice3.Location = new System.Drawing.Point(14, 91);
            this.lblPrice3.Name = "lblPrice3";
            this.lblPrice3.Size = new System.Drawing.Size(48, 20);
            this.lblPrice3.Text = "Price 3:";
            this.lblPrice3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPrice2
            // 
            this.lblPrice2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPrice2.Location = new System.Drawing.Point(14, 71);
            this.lblPrice2.Name = "lblPrice2";
            this.lblPrice2.Size = new System.Drawing.Size(48, 20);
            this.lblPrice2.Text = "Price 2:";
            this.lblPrice2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCommentWithSemi
            // 
            this.lblCommentWithSemi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblCommentWithSemi.Location = new System.Drawing.Point(2, 5);
            this.lblCommentWithSemi.Name = "lblCommentWithSemi";
            this.lblCommentWithSemi.Size = new System.Drawing.Size(74, 17);
            this.lblCommentWithSemi.Text = "Comment:";
            // 
            // fldComment
            // 
            this.fldComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldComment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldComment.Location = new System.Drawing.Point(2, 25);
            this.fldComment.Multiline = true;
            this.fldComment.Name = "fldComment";
            this.fldComment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.fldComment.Size = new System.Drawing.Size(218, 149);
            this.fldComment.TabIndex = 0;
            // 
            // panelMinTime
            // 
            this.panelMinTime.Controls.Add(this.lblMinutesLong);
            this.panelMinTime.Controls.Add(this.fldShortestTime);
            this.panelMinTime.Controls.Add(this.lblShortestTime);
            this.panelMinTime.Location = new System.Drawing.Point(-2, 106);
            this.panelMinTime.Name = "panelMinTime";
            this.panelMinTime.Size = new System.Drawing.Size(222, 21);
            // 
            // lblMinutesLong
            // 
            this.lblMinutesLong.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblMinutesLong.Location = new System.Drawing.Point(130, 3);
            this.lblMinutesLong.Name = "lblMinutesLong";
            this.lblMinutesLong.Size = new System.Drawing.Size(70, 16);
            this.lblMinutesLong.Text = "minutes";
            // 
            // fldShortestTime
            // 
            this.fldShortestTime.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldShortestTime.Location = new System.Drawing.Point(92, 0);
            this.fldShortestTime.Name = "fldShortestTime";
            this.fldShortestTime.Size = new System.Drawing.Size(31, 19);
            this.fldShortestTime.TabIndex = 0;
            // 
            // lblShortestTime
            // 
            this.lblShortestTime.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblShortestTime.Location = new System.Drawing.Point(3, 2);
            this.lblShortestTime.Name = "lblShortestTime";
            this.lblShortestTime.Size = new System.Drawing.Size(85, 16);
            this.lblShortestTime.Text = "Shortest time:";
            this.lblShortestTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelCosts
            // 
            this.panelCosts.Controls.Add(this.lblFixCost);
            this.panelCosts.Controls.Add(this.fldFixCost);
            this.panelCosts.Controls.Add(this.lblCostPerUnit);
            this.panelCosts.Controls.Add(this.fldCostPerUnit);
            this.panelCosts.Location = new System.Drawing.Point(2, 6);
            this.panelCosts.Name = "panelCosts";
            this.panelCosts.Size = new System.Drawing.Size(215, 44);
            // 
            // lblFixCost
            // 
            this.lblFixCost.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblFixCost.Location = new System.Drawing.Point(3, 2);
            this.lblFixCost.Name = "lblFixCost";
            this.lblFixCost.Size = new System.Drawing.Size(114, 20);
            this.lblFixCost.Text = "Fix cost:";
            this.lblFixCost.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldFixCost
            // 
            this.fldFixCost.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldFixCost.Location = new System.Drawing.Point(120, 0);
            this.fldFixCost.Multiline = true;
            this.fldFixCost.Name = "fldFixCost";
            this.fldFixCost.Size = new System.Drawing.Size(77, 19);
            this.fldFixCost.TabIndex = 0;
            this.fldFixCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCostPerUnit
            // 
            this.lblCostPerUnit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblCostPerUnit.Location = new System.Drawing.Point(1, 22);
            this.lblCostPerUnit.Name = "lblCostPerUnit";
            this.lblCostPerUnit.Size = new System.Drawing.Size(116, 20);
            this.lblCostPerUnit.Text = "Cost per unit:";
            this.lblCostPerUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldCostPerUnit
            // 
            this.fldCostPerUnit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldCostPerUnit.Location = new System.Drawing.Point(120, 20);
            this.fldCostPerUnit.Multiline = true;
            this.fldCostPerUnit.Name = "fldCostPerUnit";
            this.fldCostPerUnit.Size = new System.Drawing.Size(77, 19);
            this.fldCostPerUnit.TabIndex = 1;
            this.fldCostPerUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fldAlwaysShowCosts
            // 
            this.fldAlwaysShowCosts.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldAlwaysShowCosts.Location = new System.Drawing.Point(9, 94);
            this.fldAlwaysShowCosts.Name = "fldAlwaysShowCosts";
            this.fldAlwaysShowCosts.Size = new System.Drawing.Size(208, 20);
            this.fldAlwaysShowCosts.TabIndex = 2;
            this.fldAlwaysShowCosts.Text = "Always show costs";
            // 
            // lblUnit
            // 
            this.lblUnit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblUnit.Location = new System.Drawing.Point(0, 88);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(85, 15);
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldUnit
            // 
            this.fldUnit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldUnit.Location = new System.Drawing.Point(90, 85);
            this.fldUnit.Name = "fldUnit";
            this.fldUnit.Size = new System.Drawing.Size(44, 19);
            this.fldUnit.TabIndex = 4;
            // 
            // FormEditSer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Name = "FormEditSer";
            this.Text = "";
            this.Load += new System.EventHandler(this.FormEditSer_Load);
            this.Closed += new System.EventHandler(this.FormEditSer_Closed);
            this.tabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panelMinTime.ResumeLayout(false);
            this.panelCosts.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
