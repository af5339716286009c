/*
 * Edits one customer row of an SqlCeResultSet in a five-tab form. The constructor pairs each
 * editable control with a number and the row's result set in m_TblCols. The Load handler then
 * fills three lookup result sets (customer types, user codes, user-field names), binds the columns
 * to the result-set view and loads the customer's person records into fldAtt. The Del, New and
 * Edit buttons change those records directly and raise m_ClientAttsModified, which FormModified
 * adds to the base check. Closing with OK refreshes the cache, and CleanUp disposes the lookup
 * result sets on close or on a failed constructor or load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System.Text;

namespace TimeTrackMobile {
    ///<summary>Form med detaljer om en kunde</summary>
    internal class FormEditCli : FormEditBase {
        /// <summary>
        /// Reset to false on every load and set to true only when a person record is deleted,
        /// created or edited. This lets the form report a change even when no bound field changed.
        /// </summary>
        private bool m_ClientAttsModified;
        /// <summary>
        /// Supplies the display member, value member and select text for the customer-type combo in
        /// LoadCliTypes.
        /// </summary>
        private TableCliType m_TblCliType;

        /// <summary>
        /// These three result sets are owned by the form. They are created in the Load* methods and
        /// disposed in CleanUp.
        /// </summary>
        private SqlCeResultSet m_UserFieldsRS; //resultsettet der u-felt er seleceted
        private SqlCeResultSet m_UserCodeRS;   //resultsettet der u-koder er seleceted
        private SqlCeResultSet m_CliTypeRS;

        /// <summary>
        /// Handed to fldAtt in the constructor, which must happen before FormEditCli_Load calls
        /// fldAtt.Load.
        /// </summary>
        private TableAtt m_TblAtt;

        /// <summary>
        /// Builds the SQL text for the user-field names and the user-code list.
        /// </summary>
        private TableColName m_TblColName;
        private System.ComponentModel.IContainer components;
        private Label lblName;
        private TextBox fldName;
        private Label lblPadr;
        private TextBox fldPadr;
        private Label lblAdr2;
        private TextBox fldAdr2;
        private Label lblAdr1;
        private TextBox fldAdr1;
        private Label lblCountry;
        private TextBox fldCountry;
        private Label lblNr;
        private TextBox fldCustNr;
        private Label lblGroup;
        private Label lblCommentWithSemi;
        private TextBox fldComment;
        private ComboList fldCliType;
        private Label lblResponsible;
        private TextBox fldResponsible;
        private TextBox fldUrl;
        private Label lblUrl;
        private Label lblVatNr;
        private TextBox fldVatNr;
        private Label lblPricelist;
        private Label lblPayTerms;
        private Label lblHourlyRate;
        private TextBox fldHourlyRate;
        private Label lblDiscount;
        private NumericUpDown fldPricelist;
        private NumericUpDown fldPayTerms;
        private NumericUpDown fldDiscount;
        private Panel panel1;
        private CheckListBox fldUserCode;
        private Splitter splitter1;
        private LabelFieldListBox fldUserFields;
        private Panel pnlPersons;
        private Panel pnlPersonsButt;
        private ImageButton buttEdit;
        private ImageButton buttNew;
        private ImageButton buttDel;
        private RecordList fldAtt;
        private Label lblDep;
        private TextBox fldDep;
        private Panel pnlHistory;
        private Label lblHistoryWithSemi;
        private TextBox fldHistory;
        private Panel pnlNewHistory;
        private ImageButton buttNowNew;
        private Label lblNewHistory;
        private TextBox fldNewHistory;
        private ImageButton buttNow;
        private Label lblZip;
        private TextBox fldZip;
        private Label lblState;
        private TextBox fldState;
        private ImageButton buttURL;

        //-------------------------- constructor ---------------------------------
        ///<summary>Constructor som "instantierer" formen</summary>
        internal FormEditCli(SqlCeResultSet rs) {
            // If any step fails, CleanUp releases whatever lookup result sets exist and the
            // exception is rethrown to the caller.
            try {
                // The constructor calls ProgressForm.Step three times, and each Load* method adds
                // one more step during load.
                ProgressForm.Step();
                //
                //Required for Windows Form Designer support
                //
                InitializeComponent();

                //
                //Setup tables
                //
                m_TblCliType = new TableCliType();
                // fldAtt must get its table here, before FormEditCli_Load calls fldAtt.Load.
                m_TblAtt = new TableAtt();

                //Setup control with tables
                fldAtt.SetTable(m_TblAtt);

                //Columns in table involved in form
                m_TblColName = new TableColName();

                //Set the table columns update method. The form(toolbar) will call the columns update-m
                m_TblCols.Add(new FieldTextBox(23, fldCustNr, rs));
                // fldResponsible is hidden later by SetLookAndFeel but is still registered, so its
                // column stays bound.
                m_TblCols.Add(new FieldTextBox(62, fldResponsible, rs));
                // Binds through the combo's selected index. The combo's items are only supplied
                // later by LoadCliTypes during load.
                m_TblCols.Add(new FieldComboListSelectedIndex(33, fldCliType, rs));
                m_TblCols.Add(new FieldTextBox(24, fldName, rs));
                m_TblCols.Add(new FieldTextBox(25, fldDep, rs));
                m_TblCols.Add(new FieldTextBox(26, fldAdr1, rs));
                m_TblCols.Add(new FieldTextBox(27, fldAdr2, rs));
                m_TblCols.Add(new FieldTextBox(28, fldPadr, rs));
                m_TblCols.Add(new FieldTextBox(29, fldState, rs));
                m_TblCols.Add(new FieldTextBox(30, fldZip, rs));
                m_TblCols.Add(new FieldTextBox(31, fldCountry, rs));
                m_TblCols.Add(new FieldTextBox(60, fldUrl, rs));
                m_TblCols.Add(new FieldTextBox(35, fldComment, rs));

                ProgressForm.Step();

                // Both history boxes are registered, even though SetLookAndFeel hides the panel
                // holding fldNewHistory.
                m_TblCols.Add(new FieldTextBox(58, fldNewHistory, rs));
                m_TblCols.Add(new FieldTextBox(57, fldHistory, rs));

                // Its checkable items come from m_UserCodeRS, which is filled in LoadUserCode.
                m_TblCols.Add(new FieldCheckListBox(4, fldUserCode, rs));

                // User fields get consecutive numbers starting at 40. Index 0 maps to 40 and index
                // 15 maps to 55, and no other registered number falls in 40–55.
                ushort userFieldsDBFirstOrd = 40;
                ushort maxUserFields = 16;
                // Stops at the smaller of the control's ItemCount and 16. The designer sets
                // ItemCount to 16, so 16 columns are registered.
                for (ushort index = 0; (index < fldUserFields.ItemCount) && (index < maxUserFields); index++) {
                    FieldTextBox col =
                        new FieldTextBox((ushort)(userFieldsDBFirstOrd + index), fldUserFields.GetItemTextBox(index), rs);
                    m_TblCols.Add(col);
                }

                // The designer limits these up-downs: pricelist 0 to 4, pay terms 0 to 400, and
                // discount from -100 (the decimal sign bit is set in its Minimum) up to the
                // default maximum.
                m_TblCols.Add(new FieldUpDown(64, fldPricelist, rs));
                m_TblCols.Add(new FieldUpDown(63, fldDiscount, rs));
                m_TblCols.Add(new FieldUpDown(34, fldPayTerms, rs));
                // The hourly rate is a plain TextBox handled through FieldCurrency rather than
                // FieldTextBox.
                m_TblCols.Add(new FieldCurrency(59, fldHourlyRate, rs));

                m_TblCols.Add(new FieldTextBox(37, fldVatNr, rs));
                ProgressForm.Step();

                // Must run after InitializeComponent, because it moves and resizes panels the
                // designer created.
                SetLookAndFeel();
            } catch (Exception err) {
                CleanUp();
                throw err;
            }
        }


        /// <summary>
        /// display the fields with default sizes, switch to older style
        /// </summary>
        private void SetLookAndFeel() {
            // Collapses the new-history panel so only the history panel shows on the history tab.
            pnlNewHistory.Visible = false;
            pnlNewHistory.Height = 0;
            // The location is set before the size on purpose, because the height reads
            // pnlHistory.Top. After the move Top is 0, so the height becomes tabPage3.Bottom - 4.
            // In the other order it would use the designer Top of 87 and become Bottom - 91.
            pnlHistory.Location = new Point(0, 0);
            pnlHistory.Size = new Size(pnlHistory.Width, tabPage3.Bottom - 4 - pnlHistory.Top);
            //
            lblResponsible.Visible = false; //use responsible-field on job
            fldResponsible.Visible = false; //use responsible-field on job
            TabOnUpDown = true;
        }

        //-------------------------------------------------------------------------
        ///<summary>load</summary>
        ///<remarks>
        /// 1. Load data from client-list into form controls
        /// 2. Load client-persons into form-container
        /// 3. A lot of misc. stuff to show correct form "colors". (Should be solved with form components)
        /// 4. Open DataSet and get data to form-components
        /// 5. Adjust and lock gui-components if some specail conditions are true
        ///</remarks>
        protected void FormEditCli_Load(object sender, EventArgs e) {
            // Stays true for the whole load and is cleared only when the try block completes
            // without an exception.
            m_IsInitializing = true;
            m_ClientAttsModified = false;
            try {
                // A new row gets a resource title. An existing row is titled with value 24 of RS,
                // the same number registered for fldName.
                if (IsNew) { //Fetch data to form-components
                    this.Text = TTSystem.ResourceManager.GetString("lblCli");
                } else {
                    this.Text = RS.GetString(24);
                }

                // The lookup lists are filled before BindTableColumns2Controls, so the combo,
                // check list and user-field labels already hold their data when bound values
                // arrive.
                LoadCliTypes();
                LoadUserCode();
                LoadUserFields();

                //
                //Prepare navigation against resultset
                //
                m_RSView = RS.ResultSetView;
                // Connects every m_TblCols entry from the constructor to the current view of the
                // result set.
                BindTableColumns2Controls(m_RSView);
                TTSystem.ListSetColors(fldAtt); //Cannot set this in the designer: It is static property!, was a bug in 2002
                // Loads person records for the key in RS column 0, the same value buttNew_Click
                // passes as the default for new records.
                fldAtt.Load(RS.GetInt64(0), false); //Load client attachments
                
                FormBase.SIPEnabled = true; //enable SIP on cli-form
            } catch (Exception err) {
                CleanUp();
                throw err;
            } finally {
                // Runs on both success and failure, so the progress display always ends.
                ProgressEnd();
            }
            m_IsInitializing = false;
            // Runs after the initializing flag is cleared, because it can move focus and hide tab
            // pages.
            InitTabs();
        }
        //-------------------------------------------------------------------------
        ///<summary>form is being closed</summary>
        private void FormEditCli_Closed(object sender, EventArgs e) {
            // The cache is updated only when the dialog is accepted, but CleanUp runs on every
            // close.
            if (DialogResult == DialogResult.OK) {
                Cache.CliUpdate(m_RS); //Update cache for unbound columns
            }
            CleanUp();
        }
        //-------------------------------------------------------------------------
        ///<summary>dispose unmanaged objects</summary>
        override protected internal void CleanUp() {
            // Each lookup result set is disposed and its control's data source is detached. The
            // null checks skip any set that was never created because load failed early.
            if (m_UserFieldsRS != null) {
                FormBase.DisposeObject(m_UserFieldsRS);
                fldUserFields.FieldNameDS = null;
            }
            if (m_UserCodeRS != null) {
                FormBase.DisposeObject(m_UserCodeRS);
                fldUserCode.DataSource2 = null;
            }
            if (m_CliTypeRS != null) {
                FormBase.DisposeObject(m_CliTypeRS);
                fldCliType.DataSource = null;
            }
        }

        //-------------------------------------------------------------------------
        ///<summary>Init the tabbed container</summary>
        private void InitTabs() {
            tabPage1.Text = TimeTrackMobile.Properties.Resources.lblCommon;
            tabPage2.Text = TTSystem.ResourceManager.GetString("lblPersons");
            tabPage3.Text = TimeTrackMobile.Properties.Resources.lblHistory;
            tabPage4.Text = TTSystem.ResourceManager.GetString("lblUserFields");
            tabPage5.Text = TimeTrackMobile.Properties.Resources.lblEconomy;

            // With employee code 128 hiding starts at index 5. Without it hiding starts at index
            // 4, which removes one more page: the fifth page, the economy tab set in InitTabs.
            int startHideFromIndex = TTSystem.EmpHasCode(128) ? 5 : 4; //No usercode allowed, start hiding from tabindex 5 (= 0-based index 4)
            HideTabsFromIndexGotoPrevFocus(startHideFromIndex, fldName); //Hide menues for no access, or set focus to intial ctrl if current tab page would be hidden
        }

        //-------------------------------------------------------------------------
        ///<summary>Load custom fields from DB.LLIM and initialize fields and fieldnames.</summary>
        ///<remarks>DataSource is set and not unset, DataSource is disposed at form-unload</remarks>
        private void LoadUserFields() {
            // m_Buff is a shared StringBuilder, so it is emptied before reuse here and in
            // LoadUserCode.
            m_Buff.Length = 0;
            m_Buff.Append(m_TblColName.ListSelectCliUserFields()); //create select cmd: select [name] from

            SqlCeCommand cmd = Conn.CreateCommand();
            cmd.CommandText = m_Buff.ToString();
            // Any result set already in the field is disposed before the field is overwritten.
            FormBase.DisposeObject(m_UserFieldsRS);
            // Opened scrollable so the list control can move both forward and backward through the
            // field names.
            m_UserFieldsRS = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
            // The names label the user-field text boxes, which were bound by number in the
            // constructor.
            fldUserFields.FieldNameDS = m_UserFieldsRS;

            ProgressForm.Step();
        }

        //-------------------------------------------------------------------------
        ///<summary>Load custom fields from DB.LLIM and initialize fields and fieldnames.</summary>
        ///<remarks>DataSource is set and not unset, DataSource is disposed at form-unload</remarks>
        private void LoadUserCode() {
            m_Buff.Length = 0;
            m_Buff.Append(m_TblColName.ListSelectCliUserCode()); //create select cmd: select [name] from

            SqlCeCommand cmd = Conn.CreateCommand();
            cmd.CommandText = m_Buff.ToString();
            FormBase.DisposeObject(m_UserCodeRS);
            m_UserCodeRS = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);

            // The check list shows column 0 of each selected user-code row.
            fldUserCode.DisplayOrdinal = 0;
            fldUserCode.DataSource2 = m_UserCodeRS;

            ProgressForm.Step();
        }

        //-------------------------------------------------------------------------
        ///<summary>Load table CliType into combolist fldCliType</summary>
        ///<remarks>DataSource is set and not unset, DataSource is disposed at form-unload</remarks>
        private void LoadCliTypes() {
            //Set what to show of cligrp, will override .NETs startsWith search
            fldCliType.DisplayMember = m_TblCliType.ListDisplayMember();
            fldCliType.ValueMember = m_TblCliType.ListValueMember();

            //
            //Set datasource
            //
            SqlCeCommand cmd = Conn.CreateCommand();
            // The select text comes from TableCliType, and the combo's display and value members
            // are set just above.
            cmd.CommandText = m_TblCliType.ListSelTextCmd(-1);
            m_CliTypeRS = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
            fldCliType.DataSource = m_CliTypeRS;

            ProgressForm.Step();
        }

        //-------------------------------------------------------------------------
        ///<summary>overridden from FormEditBase</summary>
        ///<returns>TRUE if the form has been modified</returns>
        public override bool FormModified() {
            // The person-record flag is checked first, and the base check runs only when that flag
            // is false.
            return m_ClientAttsModified || base.FormModified();
        }

        //-------------------------------------------------------------------------
        ///<summary>has the client-attachments been modified?</summary>
        public bool ClientAttsModified {
            // Read-only. Callers can see whether person records changed apart from the bound
            // fields.
            get { return m_ClientAttsModified; }
        }

        //-------------------------------------------------------------------------
        ///<summary>Delete selected client-person</summary>
        ///<remarks>form will be saved directly, set flag attByClientModified to triggerform to be saved</remarks>
        private void buttDelete_Click(object sender, EventArgs e) {
            // Delete and New do nothing at all unless editing is allowed. The flag rises only when
            // the list reports success.
            if (AllowEdit) {
                if (fldAtt.RecordDeleteSelected()) { //Save work being done directly: use radiobutton when scrolling
                    m_ClientAttsModified = true;
                }
            }
        }

        //-------------------------------------------------------------------------
        ///<summary>Insert new attachment connected to client</summary>
        ///<remarks>form will be saved directly, set flag attByClientModified to triggerform to be saved</remarks>
        private void buttNew_Click(object sender, EventArgs e) {
            if (AllowEdit) {
                // The single default value links the new record to this customer through the key
                // in RS column 0.
                object[] defaultVals = new object[] { RS.GetInt64(0) };
                if (fldAtt.RecordNew(defaultVals, true)) { //Save work being done directly: use radiobutton when scrolling
                    m_ClientAttsModified = true;
                }
            }
        }

        //-------------------------------------------------------------------------
        ///<summary>Edit selected attachment connected to fldAtt</summary>
        ///<remarks>form will be saved directly, set flag attByClientModified to triggerform to be saved</remarks>
        private void buttEdit_Click(object sender, EventArgs e) {
            // Unlike Delete and New, Edit always calls the list and passes AllowEdit through. A
            // double-tap on fldAtt is wired straight to this handler in InitializeComponent.
            if (fldAtt.RecordEditSelected(AllowEdit)) { //Save work being done directly: use radiobutton when scrolling
                m_ClientAttsModified = true;
            }
        }

        //-------------------------------------------------------------------------
        ///<summary>Edit client persons</summary>
        private void fldPersons_SecondClick(object sender, EventArgs e) {
            buttEdit_Click(sender, e);
        }

        //-------------------------------------------------------------------------
        ///<summary>Set cursor to the beginning of the text and insert a timestamp</summary>
        /// <param name="textBox">TextBox to insert datetime stamp in</param>
        private void InsertNow(TextBox textBox) {
            int insertIndex = textBox.SelectionStart;
            m_Buff.Length = 0;
            DateTime now = DateTime.Now;
            m_Buff.Append(now.ToString("d"));
            m_Buff.Append(" ");
            m_Buff.Append(now.ToString("t")).Append(" (");
            m_Buff.Append(TTSystem.EmpInit).Append("): ");
            String nowStr = m_Buff.ToString();
            textBox.Text = textBox.Text.Insert(insertIndex, nowStr);
            textBox.SelectionStart = insertIndex + nowStr.Length;
            textBox.Focus();
        }
        private void buttNowNew_Click(object sender, EventArgs e) {
            TTSystem.InsertNow(fldNewHistory);
        }
        private void buttNow_Click(object sender, EventArgs e) {
            // The timestamp insertion is left to TTSystem.InsertNow, which acts on the history
            // text box.
            TTSystem.InsertNow(fldHistory);
        }
        private void buttUrl_Click(object sender, EventArgs e) {
            // The URL text is handed over unchanged, including when it is empty.
            TTSystem.Execute(this.fldUrl.Text);
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes only the designer container. The lookup result sets are released separately
            // by CleanUp.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //-------------------------------------------------------------------------
        private void InitializeComponent() {
            this.lblName = new System.Windows.Forms.Label();
            this.fldName = new System.Windows.Forms.TextBox();
            this.lblAdr1 = new System.Windows.Forms.Label();
            this.fldAdr1 = new System.Windows.Forms.TextBox();
            this.lblAdr2 = new System.Windows.Forms.Label();
            this.fldAdr2 = new System.Windows.Forms.TextBox();
            this.lblPadr = new System.Windows.Forms.Label();
            this.fldPadr = new System.Windows.Forms.TextBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.fldCountry = new System.Windows.Forms.TextBox();
            this.lblNr = new System.Windows.Forms.Label();
            this.fldCustNr = new System.Windows.Forms.TextBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblCommentWithSemi = new System.Windows.Forms.Label();
            this.fldComment = new System.Windows.Forms.TextBox();
            this.fldCliType = new TimeTrackMobile.ComboList();
            this.lblResponsible = new System.Windows.Forms.Label();
            this.fldResponsible = new System.Windows.Forms.TextBox();
            this.fldUrl = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.lblVatNr = new System.Windows.Forms.Label();
            this.fldVatNr = new System.Windows.Forms.TextBox();
            this.lblPricelist = new System.Windows.Forms.Label();
            this.lblPayTerms = new System.Windows.Forms.Label();
            this.lblHourlyRate = new System.Windows.Forms.Label();
            this.fldHourlyRate = new System.Windows.Forms.TextBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.fldPricelist = new System.Windows.Forms.NumericUpDown();
            this.fldPayTerms = new System.Windows.Forms.NumericUpDown();
            this.fldDiscount = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.fldUserCode = new TimeTrackMobile.CheckListBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.fldUserFields = new TimeTrackMobile.LabelFieldListBox();
            this.pnlPersons = new System.Windows.Forms.Panel();
            this.fldAtt = new TimeTrackMobile.RecordList();
            this.pnlPersonsButt = new System.Windows.Forms.Panel();
            this.buttEdit = new TimeTrackMobile.ImageButton();
            this.buttNew = new TimeTrackMobile.ImageButton();
            this.buttDel = new TimeTrackMobile.ImageButton();
            this.lblDep = new System.Windows.Forms.Label();
            this.fldDep = new System.Windows.Forms.TextBox();
            this.pnlNewHistory = new System.Windows.Forms.Panel();
            this.buttNowNew = new TimeTrackMobile.ImageButton();
            this.lblNewHistory = new System.Windows.Forms.Label();
            this.fldNewHistory = new System.Windows.Forms.TextBox();
            this.pnlHistory = new System.Windows.Forms.Panel();
            this.buttNow = new TimeTrackMobile.ImageButton();
            this.lblHistoryWithSemi = new System.Windows.Forms.Label();
            this.fldHistory = new System.Windows.Forms.TextBox();
            this.lblZip = new System.Windows.Forms.Label();
            this.fldZip = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.fldState = new System.Windows.Forms.TextBox();
            this.buttURL = new TimeTrackMobile.ImageButton();
            this.tabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlPersons.SuspendLayout();
            this.pnlPersonsButt.SuspendLayout();
            this.pnlNewHistory.SuspendLayout();
            this.pnlHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tabCtrl.Size = new System.Drawing.Size(240, 210);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage1.Controls.Add(this.buttURL);
            this.tabPage1.Controls.Add(this.lblZip);
            this.tabPage1.Controls.Add(this.fldZip);
            this.tabPage1.Controls.Add(this.lblState);
            this.tabPage1.Controls.Add(this.fldState);
            this.tabPage1.Controls.Add(this.lblDep);
            this.tabPage1.Controls.Add(this.fldDep);
            this.tabPage1.Controls.Add(this.lblResponsible);
            this.tabPage1.Controls.Add(this.fldResponsible);
            this.tabPage1.Controls.Add(this.fldCliType);
            this.tabPage1.Controls.Add(this.fldUrl);
            this.tabPage1.Controls.Add(this.lblCommentWithSemi);
            this.tabPage1.Controls.Add(this.fldComment);
            this.tabPage1.Controls.Add(this.lblGroup);
            this.tabPage1.Controls.Add(this.lblNr);
            this.tabPage1.Controls.Add(this.fldCustNr);
            this.tabPage1.Controls.Add(this.lblCountry);
            this.tabPage1.Controls.Add(this.fldCountry);
            this.tabPage1.Controls.Add(this.lblPadr);
            this.tabPage1.Controls.Add(this.fldPadr);
            this.tabPage1.Controls.Add(this.lblAdr2);
            this.tabPage1.Controls.Add(this.fldAdr2);
            this.tabPage1.Controls.Add(this.lblAdr1);
            this.tabPage1.Controls.Add(this.fldAdr1);
            this.tabPage1.Controls.Add(this.lblName);
            this.tabPage1.Controls.Add(this.fldName);
            this.tabPage1.Controls.Add(this.lblUrl);
            this.tabPage1.Size = new System.Drawing.Size(240, 187);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnlPersons);
            this.tabPage2.Size = new System.Drawing.Size(186, 184);
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage3.Controls.Add(this.pnlNewHistory);
            this.tabPage3.Controls.Add(this.pnlHistory);
            this.tabPage3.Size = new System.Drawing.Size(186, 184);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage4.Controls.Add(this.panel1);
            this.tabPage4.Size = new System.Drawing.Size(186, 184);
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage5.Controls.Add(this.fldPayTerms);
            this.tabPage5.Controls.Add(this.fldDiscount);
            this.tabPage5.Controls.Add(this.fldPricelist);
            this.tabPage5.Controls.Add(this.lblPayTerms);
            this.tabPage5.Controls.Add(this.lblHourlyRate);
            this.tabPage5.Controls.Add(this.fldHourlyRate);
            this.tabPage5.Controls.Add(this.lblDiscount);
            this.tabPage5.Controls.Add(this.lblPricelist);
            this.tabPage5.Controls.Add(this.lblVatNr);
            this.tabPage5.Controls.Add(this.fldVatNr);
            this.tabPage5.Size = new System.Drawing.Size(186, 184);
            // 
            // buttCancel
            // 
            this.buttCancel.Text = "";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(1, 23);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(54, 20);
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldName
            // 
            this.fldName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldName.Location = new System.Drawing.Point(63, 21);
            this.fldName.Name = "fldName";
            this.fldName.Size = new System.Drawing.Size(158, 19);
            this.fldName.TabIndex = 2;
            // 
            // lblAdr1
            // 
            this.lblAdr1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblAdr1.Location = new System.Drawing.Point(1, 83);
            this.lblAdr1.Name = "lblAdr1";
            this.lblAdr1.Size = new System.Drawing.Size(54, 20);
            this.lblAdr1.Text = "Addr1:";
            this.lblAdr1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldAdr1
            // 
            this.fldAdr1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldAdr1.Location = new System.Drawing.Point(63, 81);
            this.fldAdr1.Name = "fldAdr1";
            this.fldAdr1.Size = new System.Drawing.Size(158, 19);
            this.fldAdr1.TabIndex = 5;
            // 
            // lblAdr2
            // 
            this.lblAdr2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblAdr2.Location = new System.Drawing.Point(1, 103);
            this.lblAdr2.Name = "lblAdr2";
            this.lblAdr2.Size = new System.Drawing.Size(54, 20);
            this.lblAdr2.Text = "Addr2:";
            this.lblAdr2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldAdr2
            // 
            this.fldAdr2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldAdr2.Location = new System.Drawing.Point(63, 101);
            this.fldAdr2.Name = "fldAdr2";
            this.fldAdr2.Size = new System.Drawing.Size(158, 19);
            this.fldAdr2.TabIndex = 6;
            // 
            // lblPadr
            // 
            this.lblPadr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPadr.Location = new System.Drawing.Point(1, 123);
            this.lblPadr.Name = "lblPadr";
            this.lblPadr.Size = new System.Drawing.Size(54, 20);
            this.lblPadr.Text = "City:";
            this.lblPadr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldPadr
            // 
            this.fldPadr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldPadr.Location = new System.Drawing.Point(63, 121);
            this.fldPadr.Name = "fldPadr";
            this.fldPadr.Size = new System.Drawing.Size(158, 19);
            this.fldPadr.TabIndex = 7;
            // 
            // lblCountry
            // 
            this.lblCountry.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblCountry.Location = new System.Drawing.Point(1, 163);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(54, 20);
            this.lblCountry.Text = "Country:";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldCountry
            // 
            this.fldCountry.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldCountry.Location = new System.Drawing.Point(63, 161);
            this.fldCountry.Name = "fldCountry";
            this.fldCountry.Size = new System.Drawing.Size(158, 19);
            this.fldCountry.TabIndex = 10;
            // 
            // lblNr
            // 
            this.lblNr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblNr.Location = new System.Drawing.Point(1, 3);
            this.lblNr.Name = "lblNr";
            this.lblNr.Size = new System.Drawing.Size(54, 20);
            this.lblNr.Text = "Nr:";
            this.lblNr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldCustNr
            // 
            this.fldCustNr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldCustNr.Location = new System.Drawing.Point(63, 1);
            this.fldCustNr.Name = "fldCustNr";
            this.fldCustNr.Size = new System.Drawing.Size(80, 19);
            this.fldCustNr.TabIndex = 0;
            // 
            // lblGroup
            // 
            this.lblGroup.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblGroup.Location = new System.Drawing.Point(1, 43);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(54, 20);
            this.lblGroup.Text = "Group:";
            this.lblGroup.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCommentWithSemi
            // 
            this.lblCommentWithSemi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblCommentWithSemi.Location = new System.Drawing.Point(1, 204);
            this.lblCommentWithSemi.Name = "lblCommentWithSemi";
            this.lblCommentWithSemi.Size = new System.Drawing.Size(74, 20);
            this.lblCommentWithSemi.Text = "Comment:";
            // 
            // fldComment
            // 
            this.fldComment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldComment.Location = new System.Drawing.Point(0, 224);
            this.fldComment.Multiline = true;
            this.fldComment.Name = "fldComment";
            this.fldComment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.fldComment.Size = new System.Drawing.Size(221, 60);
            this.fldComment.TabIndex = 13;
            // 
            // fldCliType
            // 
            this.fldCliType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.fldCliType.Border = false;
            this.fldCliType.DataSource = null;
            this.fldCliType.DBKey = -1;
            this.fldCliType.DisplayMember = "";
            this.fldCliType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldCliType.HideButton = true;
            this.fldCliType.HostedInContainer = false;
            this.fldCliType.Location = new System.Drawing.Point(63, 42);
            this.fldCliType.Name = "fldCliType";
            this.fldCliType.NoClick = false;
            this.fldCliType.SelectedIndex = -1;
            this.fldCliType.SelectedItem = null;
            this.fldCliType.SelectedValue = null;
            this.fldCliType.Size = new System.Drawing.Size(158, 14);
            this.fldCliType.TabIndex = 3;
            this.fldCliType.Transparent = true;
            this.fldCliType.ValueMember = "";
            this.fldCliType.VisibleRowCount = 8;
            // 
            // lblResponsible
            // 
            this.lblResponsible.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblResponsible.Location = new System.Drawing.Point(143, 3);
            this.lblResponsible.Name = "lblResponsible";
            this.lblResponsible.Size = new System.Drawing.Size(36, 16);
            this.lblResponsible.Text = "Resp:";
            this.lblResponsible.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldResponsible
            // 
            this.fldResponsible.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldResponsible.Location = new System.Drawing.Point(181, 1);
            this.fldResponsible.Name = "fldResponsible";
            this.fldResponsible.Size = new System.Drawing.Size(40, 19);
            this.fldResponsible.TabIndex = 1;
            // 
            // fldUrl
            // 
            this.fldUrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldUrl.Location = new System.Drawing.Point(63, 181);
            this.fldUrl.Name = "fldUrl";
            this.fldUrl.Size = new System.Drawing.Size(138, 19);
            this.fldUrl.TabIndex = 11;
            // 
            // lblUrl
            // 
            this.lblUrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblUrl.Location = new System.Drawing.Point(1, 183);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(54, 20);
            this.lblUrl.Text = "URL:";
            this.lblUrl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblVatNr
            // 
            this.lblVatNr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblVatNr.Location = new System.Drawing.Point(1, 95);
            this.lblVatNr.Name = "lblVatNr";
            this.lblVatNr.Size = new System.Drawing.Size(110, 20);
            this.lblVatNr.Text = "Vatnr:";
            this.lblVatNr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldVatNr
            // 
            this.fldVatNr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldVatNr.Location = new System.Drawing.Point(119, 93);
            this.fldVatNr.Name = "fldVatNr";
            this.fldVatNr.Size = new System.Drawing.Size(80, 19);
            this.fldVatNr.TabIndex = 4;
            // 
            // lblPricelist
            // 
            this.lblPricelist.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPricelist.Location = new System.Drawing.Point(1, 4);
            this.lblPricelist.Name = "lblPricelist";
            this.lblPricelist.Size = new System.Drawing.Size(110, 20);
            this.lblPricelist.Text = "Pricelist:";
            this.lblPricelist.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPayTerms
            // 
            this.lblPayTerms.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPayTerms.Location = new System.Drawing.Point(1, 46);
            this.lblPayTerms.Name = "lblPayTerms";
            this.lblPayTerms.Size = new System.Drawing.Size(110, 20);
            this.lblPayTerms.Text = "Pay terms (days):";
            this.lblPayTerms.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblHourlyRate
            // 
            this.lblHourlyRate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblHourlyRate.Location = new System.Drawing.Point(1, 75);
            this.lblHourlyRate.Name = "lblHourlyRate";
            this.lblHourlyRate.Size = new System.Drawing.Size(110, 20);
            this.lblHourlyRate.Text = "Hourly rate:";
            this.lblHourlyRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldHourlyRate
            // 
            this.fldHourlyRate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldHourlyRate.Location = new System.Drawing.Point(119, 73);
            this.fldHourlyRate.Multiline = true;
            this.fldHourlyRate.Name = "fldHourlyRate";
            this.fldHourlyRate.Size = new System.Drawing.Size(80, 19);
            this.fldHourlyRate.TabIndex = 3;
            this.fldHourlyRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblDiscount.Location = new System.Drawing.Point(1, 26);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(110, 20);
            this.lblDiscount.Text = "Discount (%):";
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldPricelist
            // 
            this.fldPricelist.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldPricelist.Location = new System.Drawing.Point(119, 1);
            this.fldPricelist.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.fldPricelist.Name = "fldPricelist";
            this.fldPricelist.Size = new System.Drawing.Size(56, 20);
            this.fldPricelist.TabIndex = 0;
            // 
            // fldPayTerms
            // 
            this.fldPayTerms.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldPayTerms.Location = new System.Drawing.Point(119, 43);
            this.fldPayTerms.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.fldPayTerms.Name = "fldPayTerms";
            this.fldPayTerms.Size = new System.Drawing.Size(56, 20);
            this.fldPayTerms.TabIndex = 2;
            // 
            // fldDiscount
            // 
            this.fldDiscount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldDiscount.Location = new System.Drawing.Point(119, 22);
            this.fldDiscount.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.fldDiscount.Name = "fldDiscount";
            this.fldDiscount.Size = new System.Drawing.Size(56, 20);
            this.fldDiscount.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.fldUserCode);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.fldUserFields);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 187);
            // 
            // fldUserCode
            // 
            this.fldUserCode.BackColor = System.Drawing.Color.White;
            this.fldUserCode.Code = ((ulong)(0ul));
            this.fldUserCode.Code2 = ((ulong)(0ul));
            this.fldUserCode.DataSource2 = null;
            this.fldUserCode.DisplayOrdinal = 0;
            this.fldUserCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldUserCode.EvenColor = System.Drawing.Color.White;
            this.fldUserCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldUserCode.ForeColor = System.Drawing.Color.Black;
            this.fldUserCode.ItemRowCount = 1;
            this.fldUserCode.LineSeparator = false;
            this.fldUserCode.LineSeparatorStart = 0;
            this.fldUserCode.Location = new System.Drawing.Point(0, 87);
            this.fldUserCode.Name = "fldUserCode";
            this.fldUserCode.SelBackBeginColor = System.Drawing.Color.Empty;
            this.fldUserCode.SelBackEndColor = System.Drawing.Color.Empty;
            this.fldUserCode.SelectedIndex = -1;
            this.fldUserCode.SelectedItem = null;
            this.fldUserCode.SelItemRowCount = 1;
            this.fldUserCode.SelTextColor = System.Drawing.Color.Empty;
            this.fldUserCode.ShowScrollbar = true;
            this.fldUserCode.Size = new System.Drawing.Size(240, 100);
            this.fldUserCode.Spacing = 6;
            this.fldUserCode.TabIndex = 2;
            this.fldUserCode.UseCode2 = false;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 81);
            this.splitter1.MinExtra = 30;
            this.splitter1.MinSize = 30;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(240, 6);
            // 
            // fldUserFields
            // 
            this.fldUserFields.BackColor = System.Drawing.SystemColors.Window;
            this.fldUserFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldUserFields.FieldNameDS = null;
            this.fldUserFields.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldUserFields.ItemCount = 16;
            this.fldUserFields.LabelWidthPercent = 30;
            this.fldUserFields.Location = new System.Drawing.Point(0, 0);
            this.fldUserFields.Name = "fldUserFields";
            this.fldUserFields.Size = new System.Drawing.Size(240, 81);
            this.fldUserFields.TabIndex = 0;
            // 
            // pnlPersons
            // 
            this.pnlPersons.Controls.Add(this.fldAtt);
            this.pnlPersons.Controls.Add(this.pnlPersonsButt);
            this.pnlPersons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPersons.Location = new System.Drawing.Point(0, 0);
            this.pnlPersons.Name = "pnlPersons";
            this.pnlPersons.Size = new System.Drawing.Size(240, 187);
            // 
            // fldAtt
            // 
            this.fldAtt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldAtt.EvenColor = System.Drawing.Color.White;
            this.fldAtt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldAtt.ItemRowCount = 2;
            this.fldAtt.KeepConnOpen = false;
            this.fldAtt.LineSeparator = false;
            this.fldAtt.LineSeparatorStart = 0;
            this.fldAtt.Location = new System.Drawing.Point(0, 0);
            this.fldAtt.Name = "fldAtt";
            this.fldAtt.SelBackBeginColor = System.Drawing.Color.Empty;
            this.fldAtt.SelBackEndColor = System.Drawing.Color.Empty;
            this.fldAtt.SelectedIndex = -1;
            this.fldAtt.SelectedItem = null;
            this.fldAtt.SelItemRowCount = 4;
            this.fldAtt.SelTextColor = System.Drawing.Color.Empty;
            this.fldAtt.ShowScrollbar = true;
            this.fldAtt.Size = new System.Drawing.Size(240, 159);
            this.fldAtt.TabIndex = 1;
            this.fldAtt.SecondClick += new System.EventHandler(this.buttEdit_Click);
            // 
            // pnlPersonsButt
            // 
            this.pnlPersonsButt.Controls.Add(this.buttEdit);
            this.pnlPersonsButt.Controls.Add(this.buttNew);
            this.pnlPersonsButt.Controls.Add(this.buttDel);
            this.pnlPersonsButt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPersonsButt.Location = new System.Drawing.Point(0, 159);
            this.pnlPersonsButt.Name = "pnlPersonsButt";
            this.pnlPersonsButt.Size = new System.Drawing.Size(240, 28);
            // 
            // buttEdit
            // 
            this.buttEdit.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttEdit.Checked = false;
            this.buttEdit.DisabledImage = null;
            this.buttEdit.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttEdit.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttEdit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttEdit.ForeColor = System.Drawing.Color.Black;
            this.buttEdit.HostedInContainer = false;
            this.buttEdit.Image = null;
            this.buttEdit.IsToggle = false;
            this.buttEdit.Location = new System.Drawing.Point(158, 4);
            this.buttEdit.Name = "buttEdit";
            this.buttEdit.NoBorder = false;
            this.buttEdit.Size = new System.Drawing.Size(82, 22);
            this.buttEdit.BeginColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.buttEdit.TabIndex = 2;
            this.buttEdit.Text2 = "Edit";
            this.buttEdit.Transparent = false;
            this.buttEdit.Click += new System.EventHandler(this.buttEdit_Click);
            // 
            // buttNew
            // 
            this.buttNew.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttNew.Checked = false;
            this.buttNew.DisabledImage = null;
            this.buttNew.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttNew.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttNew.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttNew.ForeColor = System.Drawing.Color.Black;
            this.buttNew.HostedInContainer = false;
            this.buttNew.Image = null;
            this.buttNew.IsToggle = false;
            this.buttNew.Location = new System.Drawing.Point(79, 4);
            this.buttNew.Name = "buttNew";
            this.buttNew.NoBorder = false;
            this.buttNew.Size = new System.Drawing.Size(80, 22);
            this.buttNew.BeginColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.buttNew.TabIndex = 1;
            this.buttNew.Text2 = "New";
            this.buttNew.Transparent = false;
            this.buttNew.Click += new System.EventHandler(this.buttNew_Click);
            // 
            // buttDel
            // 
            this.buttDel.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttDel.Checked = false;
            this.buttDel.DisabledImage = null;
            this.buttDel.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttDel.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttDel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttDel.ForeColor = System.Drawing.Color.Black;
            this.buttDel.HostedInContainer = false;
            this.buttDel.Image = null;
            this.buttDel.IsToggle = false;
            this.buttDel.Location = new System.Drawing.Point(0, 4);
            this.buttDel.Name = "buttDel";
            this.buttDel.NoBorder = false;
            this.buttDel.Size = new System.Drawing.Size(80, 22);
            this.buttDel.BeginColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.buttDel.TabIndex = 0;
            this.buttDel.Text2 = "Del";
            this.buttDel.Transparent = false;
            this.buttDel.Click += new System.EventHandler(this.buttDelete_Click);
            // 
            // lblDep
            // 
            this.lblDep.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblDep.Location = new System.Drawing.Point(1, 63);
            this.lblDep.Name = "lblDep";
            this.lblDep.Size = new System.Drawing.Size(54, 20);
            this.lblDep.Text = "Dep:";
            this.lblDep.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldDep
            // 
            this.fldDep.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldDep.Location = new System.Drawing.Point(63, 61);
            this.fldDep.Name = "fldDep";
            this.fldDep.Size = new System.Drawing.Size(158, 19);
            this.fldDep.TabIndex = 4;
            // 
            // pnlNewHistory
            // 
            this.pnlNewHistory.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.pnlNewHistory.Controls.Add(this.buttNowNew);
            this.pnlNewHistory.Controls.Add(this.lblNewHistory);
            this.pnlNewHistory.Controls.Add(this.fldNewHistory);
            this.pnlNewHistory.Location = new System.Drawing.Point(0, 0);
            this.pnlNewHistory.Name = "pnlNewHistory";
            this.pnlNewHistory.Size = new System.Drawing.Size(318, 81);
            // 
            // buttNowNew
            // 
            this.buttNowNew.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttNowNew.Checked = false;
            this.buttNowNew.DisabledImage = null;
            this.buttNowNew.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttNowNew.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttNowNew.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttNowNew.ForeColor = System.Drawing.Color.Black;
            this.buttNowNew.HostedInContainer = false;
            this.buttNowNew.Image = null;
            this.buttNowNew.IsToggle = false;
            this.buttNowNew.Location = new System.Drawing.Point(106, 3);
            this.buttNowNew.Name = "buttNowNew";
            this.buttNowNew.NoBorder = false;
            this.buttNowNew.Size = new System.Drawing.Size(50, 20);
            this.buttNowNew.BeginColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.buttNowNew.TabIndex = 0;
            this.buttNowNew.Text2 = "Now";
            this.buttNowNew.Transparent = false;
            this.buttNowNew.Click += new System.EventHandler(this.buttNowNew_Click);
            // 
            // lblNewHistory
            // 
            this.lblNewHistory.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblNewHistory.Location = new System.Drawing.Point(1, 6);
            this.lblNewHistory.Name = "lblNewHistory";
            this.lblNewHistory.Size = new System.Drawing.Size(97, 18);
            this.lblNewHistory.Text = "New history:";
            // 
            // fldNewHistory
            // 
            this.fldNewHistory.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.fldNewHistory.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldNewHistory.Location = new System.Drawing.Point(1, 26);
            this.fldNewHistory.Multiline = true;
            this.fldNewHistory.Name = "fldNewHistory";
            this.fldNewHistory.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.fldNewHistory.Size = new System.Drawing.Size(277, 52);
            this.fldNewHistory.TabIndex = 1;
            // 
            // pnlHistory
            // 
            this.pnlHistory.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.pnlHistory.Controls.Add(this.buttNow);
            this.pnlHistory.Controls.Add(this.lblHistoryWithSemi);
            this.pnlHistory.Controls.Add(this.fldHistory);
            this.pnlHistory.Location = new System.Drawing.Point(0, 87);
            this.pnlHistory.Name = "pnlHistory";
            this.pnlHistory.Size = new System.Drawing.Size(326, 115);
            // 
            // buttNow
            // 
            this.buttNow.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttNow.Checked = false;
            this.buttNow.DisabledImage = null;
            this.buttNow.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttNow.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttNow.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttNow.ForeColor = System.Drawing.Color.Black;
            this.buttNow.HostedInContainer = false;
            this.buttNow.Image = null;
            this.buttNow.IsToggle = false;
            this.buttNow.Location = new System.Drawing.Point(106, 4);
            this.buttNow.Name = "buttNow";
            this.buttNow.NoBorder = false;
            this.buttNow.Size = new System.Drawing.Size(50, 20);
            this.buttNow.BeginColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.buttNow.TabIndex = 0;
            this.buttNow.Text2 = "Now";
            this.buttNow.Transparent = false;
            this.buttNow.Click += new System.EventHandler(this.buttNow_Click);
            // 
            // lblHistoryWithSemi
            // 
            this.lblHistoryWithSemi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblHistoryWithSemi.Location = new System.Drawing.Point(2, 7);
            this.lblHistoryWithSemi.Name = "lblHistoryWithSemi";
            this.lblHistoryWithSemi.Size = new System.Drawing.Size(98, 17);
            this.lblHistoryWithSemi.Text = "History:";
            // 
            // fldHistory
            // 
            this.fldHistory.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.fldHistory.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldHistory.Location = new System.Drawing.Point(1, 28);
            this.fldHistory.Multiline = true;
            this.fldHistory.Name = "fldHistory";
            this.fldHistory.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.fldHistory.Size = new System.Drawing.Size(277, 73);
            this.fldHistory.TabIndex = 1;
            // 
            // lblZip
            // 
            this.lblZip.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblZip.Location = new System.Drawing.Point(143, 143);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(26, 16);
            this.lblZip.Text = "Zip:";
            this.lblZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldZip
            // 
            this.fldZip.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldZip.Location = new System.Drawing.Point(170, 141);
            this.fldZip.Name = "fldZip";
            this.fldZip.Size = new System.Drawing.Size(51, 19);
            this.fldZip.TabIndex = 9;
            // 
            // lblState
            // 
            this.lblState.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblState.Location = new System.Drawing.Point(1, 143);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(54, 20);
            this.lblState.Text = "State:";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldState
            // 
            this.fldState.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldState.Location = new System.Drawing.Point(63, 141);
            this.fldState.Name = "fldState";
            this.fldState.Size = new System.Drawing.Size(79, 19);
            this.fldState.TabIndex = 8;
            // 
            // buttURL
            // 
            this.buttURL.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttURL.Checked = false;
            this.buttURL.DisabledImage = null;
            this.buttURL.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttURL.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttURL.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttURL.ForeColor = System.Drawing.Color.Black;
            this.buttURL.HostedInContainer = false;
            this.buttURL.Image = null;
            this.buttURL.IsToggle = false;
            this.buttURL.Location = new System.Drawing.Point(202, 181);
            this.buttURL.Name = "buttURL";
            this.buttURL.NoBorder = false;
            this.buttURL.Size = new System.Drawing.Size(19, 18);
            this.buttURL.BeginColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.buttURL.TabIndex = 12;
            this.buttURL.Text2 = "...";
            this.buttURL.Transparent = false;
            this.buttURL.Click += new System.EventHandler(this.buttUrl_Click);
            // 
            // FormEditCli
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Name = "FormEditCli";
            this.Text = "";
            this.Load += new System.EventHandler(this.FormEditCli_Load);
            this.Closed += new System.EventHandler(this.FormEditCli_Closed);
            this.tabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlPersons.ResumeLayout(false);
            this.pnlPersonsButt.ResumeLayout(false);
            this.pnlNewHistory.ResumeLayout(false);
            this.pnlHistory.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
    
}
