using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using Microsoft.Win32;
using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.WindowsMobile.Telephony;

namespace TimeTrackMobile
{
    /// <summary>
    /// Summary description for FormListTrans.
    /// </summary>
    class FormListTrans : FormBase
    {
        internal event System.EventHandler OneMinuteElapsed;
        internal event System.EventHandler CloseDBConn;

        #region private vars
        private bool m_AllowFilterEvents = true;
        private bool m_FormReportDisposable = true;
        private int m_PrevWidth = 0;
        private bool m_TodayDirty = false;
        private bool m_ShowLoadMessage = false;
        private FormFilter m_FormFilter;
        private DateTime m_PrevTickTime;
        private UInt16 m_AllowTimerEvent;
        private int m_TimerEventCount = 0;

        private TableEmp m_TableEmp;
        private TableTrans m_TableTrans;
        private DBTask m_DBTask;
        private TableCli m_TableCli;
        private TableAtt m_TableAtt;
        private TableSer m_TableSer;
        private TableProj m_TableProj;
        private ListTransSelection m_ListSelection;

        private DateRangeHandler m_DateRangeHandler;
        private FormReport m_FormReport;
        #endregion
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem miFile;
        private System.Windows.Forms.Panel pnlTimeSelect;
        private System.Windows.Forms.MenuItem miTools;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel pnlCommand;
        private ImageButton buttReport;
        private ImageButton buttNewNormTrans;
        private ImageButton buttCopy;
        private ImageButton buttTLEdit;
        private ComboClone cmbDateRange;
        private ImageButton buttFilter;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.MenuItem miUser;
        private System.Windows.Forms.MenuItem miSers;
        private System.Windows.Forms.MenuItem miClis;
        private System.Windows.Forms.MenuItem miProjs;
        private System.Windows.Forms.MenuItem miExit;
        private System.Windows.Forms.MenuItem miOptions;
        private System.Windows.Forms.MenuItem miAbout;
        private System.Windows.Forms.MenuItem miReports;

        private System.Windows.Forms.MenuItem miBackup;
        private System.Windows.Forms.MenuItem miLicense;
        private System.Windows.Forms.MenuItem miSep1;
        private System.Windows.Forms.MenuItem miSep2;
        private ImageButton buttNextNoTranslate;
        private ImageButton buttPrevNoTranslate;
        private ComboClone cmbListRowCount;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.MenuItem miGroups;
        private System.Windows.Forms.Label lblTime;
        private ImageButton buttNewPlanTrans;

        private ImageButton buttPause;
        private ImageButton buttWork;
        private System.Windows.Forms.Label lblSum;
        private System.Windows.Forms.MenuItem miEdit;
        private System.Windows.Forms.MenuItem miDeleteListed;
        private System.Windows.Forms.MenuItem miView;
        private System.Windows.Forms.MenuItem miViewTrans;
        private System.Windows.Forms.MenuItem miViewPlanTrans;
        private System.Windows.Forms.MenuItem miViewPlanTransTempl;
        private System.Windows.Forms.MenuItem miFind;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem miViewSetFilter;
        internal TransRecordList TransList;
        private System.Windows.Forms.MenuItem miViewNoFilter;
        private System.Windows.Forms.MenuItem miViewTransTempl;
        private System.Windows.Forms.MenuItem miRestore;
        private System.Windows.Forms.MenuItem miExport;
        private System.Windows.Forms.MenuItem miMarkAsInvoiced;

        private System.Windows.Forms.ContextMenu TransListMenu;
        private System.Windows.Forms.MenuItem micEdit;
        private System.Windows.Forms.MenuItem micNewTrans;
        private System.Windows.Forms.MenuItem micNewPlan;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem micPhone;
        private System.Windows.Forms.MenuItem micSMS;
        private System.Windows.Forms.MenuItem micEmail;
        private System.Windows.Forms.MenuItem micWeb;
        private System.Windows.Forms.MenuItem micsSepNew;
        private System.Windows.Forms.MenuItem micPlanDone;

        private System.Windows.Forms.MenuItem micSepCancel;
        private System.Windows.Forms.MenuItem micCancel;
        private System.Windows.Forms.MenuItem micWork;
        private System.Windows.Forms.MenuItem micPause;
        private System.Windows.Forms.MenuItem miDeleteSel;
        private System.Windows.Forms.MenuItem miContact;
        private System.Windows.Forms.MenuItem miPhone;
        private System.Windows.Forms.MenuItem miSMS;
        private System.Windows.Forms.MenuItem miEmail;
        private System.Windows.Forms.MenuItem miWeb;
        private System.Windows.Forms.MenuItem miPlanDone;

        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;

        private System.Windows.Forms.MenuItem miHelp;
        private System.Windows.Forms.MenuItem miSync;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem miBuy;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem miHome;

        internal delegate void OnFilterChanged();

        #region constructor
        internal FormListTrans()
        {
            m_IsInitializing = true;

            InitializeComponent();

            // Hide SIP in formListTrans, but not in formEditTrans.
            Microsoft.WindowsCE.Forms.Message m = new Microsoft.WindowsCE.Forms.Message();
            m.HWnd = (IntPtr)(0xffff);
            m.Msg = 0x1a;
            m.WParam = (IntPtr)242;
            Microsoft.WindowsCE.Forms.MessageWindow.SendMessage(ref m);

            m_PrevWidth = buttTLEdit.Right;

            InitTransList();
            InitDateRangeHandler();
            InitDBRelated();
            SetLookAndFeel();
            InitcmbListRow();

            miTools.MenuItems.Remove(miSync);

            InitFormFilter();

            MobileDevice.Hibernate += new EventHandler(MobileDevice_Hibernate);

            m_TodayDirty = true;
            m_IsInitializing = false;
            m_PrevTickTime = DateTime.Now;
            m_AllowTimerEvent = 0;
        }

        private void MobileDevice_Hibernate(object sender, EventArgs e)
        {
            TableBase.DisposeFormsAndGCIfLowMem(false);
            DisposeFormReport();
        }
        #endregion
        #region form related
        protected void FormTransList_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.Text = TTSystem.GetProgramName();

                this.miViewNoFilter.Checked = true;
                this.NewFilter_Click(this.miViewNoFilter, System.EventArgs.Empty);

                m_ShowLoadMessage = true;
                TranslateMenu();
            }
            catch (Exception ex)
            {
                TTSystem.ShowException(ex);
            }
        }

        private void FormListTrans_Activated(object sender, EventArgs e)
        {
            if (FormAbout.Instance != null)
            {
                FormAbout.HideSplash();
                CrntForm = this;
            }
        }
        
        private void PosButton(ImageButton butt, int DeltaWidth, int Pos)
        {
            butt.Width += DeltaWidth;
            butt.Left += (Pos * DeltaWidth);
        }

        private void FormListTrans_Resize(object sender, EventArgs e)
        {
            if (!m_IsInitializing && m_PrevWidth != this.Width)
            {
                int DeltaWidth = this.Width - m_PrevWidth;

                int Divider = 6;

                int Quotient = DeltaWidth / Divider;
                int Remainder = DeltaWidth - (Quotient * Divider) + Quotient;
                PosButton(buttReport, Quotient, 0);
                PosButton(buttCopy, Quotient, 1);
                PosButton(buttNewPlanTrans, Quotient, 2);
                PosButton(buttNewNormTrans, Quotient, 3);
                PosButton(buttFilter, Quotient, 4);
                buttTLEdit.Width += Remainder;
                buttTLEdit.Left += 5 * Quotient;

                Divider = 2;
                Quotient = DeltaWidth / Divider;
                Remainder = DeltaWidth - (Quotient * Divider) + Quotient;
                PosButton(buttWork, Quotient, 0);
                buttPause.Width += Remainder;
                buttPause.Left += Quotient;

                m_PrevWidth = this.Width;
            }
        }
        
        protected override void InputPanelEnabledChanged()
        {
            if (SIPEnabled)
                TransList.Dock = DockStyle.None;
            else
                TransList.Dock = DockStyle.Fill;
        }

        #endregion
        #region init at startup
        private void InitTransList()
        {
            m_ListSelection = new ListTransSelection(TransList);
            TransList.SetMembers(buttWork, buttPause, m_ListSelection);
            TransList.KeepConnOpen = true;
            TransList.GestureLeft += new EventHandler(TransList_GestureLeft);
            TransList.GestureRight += new EventHandler(TransList_GestureRight);
            TransList.HelpText = TTSystem.ResourceManager.GetString("HelpTransList");

            FormRecordListFind.OnEditClick += new EventHandler(FormRecordListFind_OnEditClick);
            OneMinuteElapsed += new EventHandler(FormListTrans_OneMinuteElapsed);
        }

        private void TransList_GestureLeft(object sender, EventArgs e)
        {
            m_DateRangeHandler.Next();
        }

        private void TransList_GestureRight(object sender, EventArgs e)
        {
            m_DateRangeHandler.Prev();
        }

        void FormListTrans_OneMinuteElapsed(object sender, EventArgs e)
        {
            TransList.UpdateAllTimedTransactions();
        }

        void FormRecordListFind_OnEditClick(object sender, EventArgs e)
        {
            DoEdit();
        }

        public bool TodayDirty
        {
            set { m_TodayDirty = value; }
        }

        private bool LoadTransList(bool SelFirst, bool SelPrev)
        {
            m_AllowTimerEvent++;
            bool LoadOK = false;
#if !DEBUG
            try
            {
#endif
                long SelRecNo = (SelPrev) ? TransList.SelRecPK : -1;

                LoadOK = TransList.Load(-1, m_ShowLoadMessage);

                if (TransList.Items.Count > 0)
                {
                    if (SelFirst)
                        TransList.SelectedIndex = 0;
                    else
                        if (SelRecNo >= 0)
                            TransList.SelRecPK = SelRecNo;
                }
#if !DEBUG
            }
            finally
            {
#endif
                m_AllowTimerEvent--;
#if !DEBUG
            }
#endif
            return LoadOK;
        }

        private void InitDateRangeHandler()
        {
            m_DateRangeHandler = new DateRangeHandler(cmbDateRange, true, buttPrevNoTranslate, buttNextNoTranslate, lblTime);
            m_DateRangeHandler.RangeChanged +=new DateRangeHandler.RangeChangedEventHandler(m_DateRangeHandler_RangeChanged);
        }

        private void m_DateRangeHandler_RangeChanged(object sender)
        {
            LoadTransList(false, false);
        }

        private void InitcmbListRow()
        {
            string[] Source;

            Source = new String[] { "2", "3", "4" };

            cmbListRowCount.SetDataSource(Source);
            cmbListRowCount.SelectedIndex = TransList.ItemRowCount - 2;
            cmbListRowCount.VisibleRowCount = Source.Length;
        }

        private void InitDBRelated()
        {
            m_TableEmp = TTSystem.TableEmp;
            m_TableCli = new TableCli();
            m_TableAtt = new TableAtt();
            m_TableProj = new TableProj();
            m_TableSer = new TableSer();

            // Note: A DBTask-instance and a close connection option is only required in this form.
            m_DBTask = new DBTask();

            m_TableTrans = new TableTrans(false, TransList);
            // Share the DateRangeHandler.
            m_TableTrans.DateRangeHandler = m_DateRangeHandler;

            // Note: The table-instance must be set after SelRecPtr and ScrollPtr are set in InitTransList.
            TransList.SetTable(m_TableTrans);

            TransList.LabelSum = lblSum;
        }

        #endregion
        #region clean up
        protected internal override void CleanUp()
        {
        }
        #endregion
        #region look and feel
        private void SetLookAndFeel()
        {
            CustomizeGUI();

            // ImageButton specific.
            TabOnUpDown = true;

            if (TTSystem.IsVGA())
            {
                buttWork.Image = TimeTrackMobile.Properties.Resources.work32;
                buttWork.DisabledImage = TimeTrackMobile.Properties.Resources.work32_dis;
                buttPause.Image = TimeTrackMobile.Properties.Resources.pause32;
                buttPause.DisabledImage = TimeTrackMobile.Properties.Resources.pause32_dis;
                buttPrevNoTranslate.Image = TimeTrackMobile.Properties.Resources.prevarrow32;
                buttNextNoTranslate.Image = TimeTrackMobile.Properties.Resources.nextarrow32;
            }
            else
            {
                buttWork.Image = TimeTrackMobile.Properties.Resources.work16;
                buttWork.DisabledImage = TimeTrackMobile.Properties.Resources.work16_dis;
                buttPause.Image = TimeTrackMobile.Properties.Resources.pause16;
                buttPause.DisabledImage = TimeTrackMobile.Properties.Resources.pause16_dis;
                buttPrevNoTranslate.Image = TimeTrackMobile.Properties.Resources.prevarrow16;
                buttNextNoTranslate.Image = TimeTrackMobile.Properties.Resources.nextarrow16;
            }

            TTSystem.ListSetColors(TransList);
        }

        private void CustomizeGUI()
        {
            pnlCommand.Visible = TTSystem.GetSettingAsBool(global::TimeTrackMobile.TTSystem.PersistKeyEnum.KEY_SHOWCOMMANDBAR);
            pnlInfo.Visible = TTSystem.GetSettingAsBool(global::TimeTrackMobile.TTSystem.PersistKeyEnum.KEY_SHOWINFOBAR);
        }
        #endregion
        #region language
        private void TranslateMenu()
        {
            TranslateMenuItem(miFile, TimeTrackMobile.Properties.Resources.miFile);
            TranslateMenuItem(miUser, TimeTrackMobile.Properties.Resources.miUser);
            TTSystem.TTResourceManager rsm = TTSystem.ResourceManager;
            TranslateMenuItem(miGroups, TimeTrackMobile.Properties.Resources.miGroups);
            TranslateMenuItem(miSers, rsm.GetString("miSers"));
            TranslateMenuItem(miClis, rsm.GetString("miClis"));
            TranslateMenuItem(miProjs, rsm.GetString("miProjs")); 
            TranslateMenuItem(miExit, TimeTrackMobile.Properties.Resources.miExit);

            TranslateMenuItem(miEdit, TimeTrackMobile.Properties.Resources.miEdit);
            TranslateMenuItem(miPlanDone, rsm.GetString("micPlanDone"));
            TranslateMenuItem(miDeleteSel, TimeTrackMobile.Properties.Resources.miDeleteSel);
            TranslateMenuItem(miDeleteListed, TimeTrackMobile.Properties.Resources.miDeleteListed);
            TranslateMenuItem(miFind, TimeTrackMobile.Properties.Resources.miFind);
            TranslateMenuItem(miMarkAsInvoiced, TimeTrackMobile.Properties.Resources.miMarkAsInvoiced);

            TranslateMenuItem(miView, TimeTrackMobile.Properties.Resources.miView);
            TranslateMenuItem(miViewSetFilter, TimeTrackMobile.Properties.Resources.miViewSetFilter);
            TranslateMenuItem(miViewNoFilter, TimeTrackMobile.Properties.Resources.miViewNoFilter);

            TranslateMenuItem(miViewPlanTransTempl, rsm.GetString("miViewPlanTransTempl"));
            TranslateMenuItem(miViewPlanTrans, rsm.GetString("miViewPlanTrans"));
            TranslateMenuItem(miViewTransTempl, rsm.GetString("miViewTransTempl"));
            TranslateMenuItem(miViewTrans, rsm.GetString("miViewTrans"));

            TranslateMenuItem(miContact, TimeTrackMobile.Properties.Resources.miContact);

            TranslateMenuItem(miPhone, TimeTrackMobile.Properties.Resources.micPhone);
            TranslateMenuItem(miSMS, TimeTrackMobile.Properties.Resources.micSMS);
            TranslateMenuItem(miEmail, TimeTrackMobile.Properties.Resources.micEmail);
            TranslateMenuItem(miWeb, TimeTrackMobile.Properties.Resources.micWeb);
            TranslateMenuItem(miTools, TimeTrackMobile.Properties.Resources.miTools);
            TranslateMenuItem(miRestore, TimeTrackMobile.Properties.Resources.miRestore);
            TranslateMenuItem(miSync, TimeTrackMobile.Properties.Resources.miSync);
            TranslateMenuItem(miBackup, TimeTrackMobile.Properties.Resources.miBackup);
            TranslateMenuItem(miOptions, TimeTrackMobile.Properties.Resources.miOptions);
            TranslateMenuItem(miReports, TimeTrackMobile.Properties.Resources.miReports);
            TranslateMenuItem(miExport, TimeTrackMobile.Properties.Resources.miExport);
            TranslateMenuItem(miBuy, TimeTrackMobile.Properties.Resources.miBuy);
            TranslateMenuItem(miLicense, TimeTrackMobile.Properties.Resources.miLicense);
            TranslateMenuItem(miHelp, TimeTrackMobile.Properties.Resources.miHelp);
            TranslateMenuItem(miHome, TimeTrackMobile.Properties.Resources.miHome);
            TranslateMenuItem(miAbout, TimeTrackMobile.Properties.Resources.miAbout);

            TranslateMenuItem(micEdit, TimeTrackMobile.Properties.Resources.micEdit);
            TranslateMenuItem(micWork, TimeTrackMobile.Properties.Resources.micWork);
            TranslateMenuItem(micPause, TimeTrackMobile.Properties.Resources.micPause);
            TranslateMenuItem(micNewTrans, rsm.GetString("micNewTrans"));
            TranslateMenuItem(micNewPlan, rsm.GetString("micNewPlan"));
            TranslateMenuItem(micPhone, TimeTrackMobile.Properties.Resources.micPhone);
            TranslateMenuItem(micSMS, TimeTrackMobile.Properties.Resources.micSMS);
            TranslateMenuItem(micEmail, TimeTrackMobile.Properties.Resources.micEmail);
            TranslateMenuItem(micWeb, TimeTrackMobile.Properties.Resources.micWeb);
            TranslateMenuItem(micPlanDone, rsm.GetString("micPlanDone"));
            TranslateMenuItem(micCancel, TimeTrackMobile.Properties.Resources.micCancel);
        }
        #endregion
        #region menu: contacts
        private void miContact_Popup(object sender, EventArgs e)
        {
            bool AnySelection = TransList.HasSelection();
            bool AttnrTest = AnySelection && (m_ListSelection.SelAttNr >= 0);
            miPhone.Enabled = !(TTSystem.HasPhone) ? false : AttnrTest;
            miEmail.Enabled = AttnrTest;
            miSMS.Enabled = miPhone.Enabled;
            miWeb.Enabled = AnySelection;
        }
        private void miEdit_Popup(object sender, EventArgs e)
        {
            bool BoolTest = m_ListSelection.IsPlanTrans;
            bool AnySelection = TransList.HasSelection();
            miPlanDone.Enabled = AnySelection && BoolTest;
            miPlanDone.Checked = miPlanDone.Enabled && m_ListSelection.PlanDone;
        }
        private void TransListMenu_Popup(object sender, EventArgs e)
        {
            bool AnySelection = TransList.HasSelection();
            micEdit.Enabled = AnySelection;
            bool BoolTest = m_ListSelection.IsPlanTrans;
            micWork.Enabled = AnySelection && !BoolTest && buttPause.Checked;
            micPause.Enabled = AnySelection && !BoolTest && buttWork.Checked;
            bool AttnrTest = AnySelection && (m_ListSelection.SelAttNr >= 0);
            micPhone.Enabled = !(TTSystem.HasPhone) ? false : AttnrTest;
            micEmail.Enabled = AttnrTest;
            micSMS.Enabled = micPhone.Enabled;
            micWeb.Enabled = AnySelection;
            micPlanDone.Enabled = AnySelection ? BoolTest : false;
            micPlanDone.Checked = micPlanDone.Enabled && m_ListSelection.PlanDone;
        }
        #endregion
        #region menu: file/menu: exit
        private void miExit_Click(object sender, System.EventArgs e)
        {
            if (TTSystem.QBoxYesNo(TimeTrackMobile.Properties.Resources.QCloseApp))
            {
                TransList.AppExit();
                this.Close();
            }
        }
        #endregion
        #region filter
        private void TransList_SecondClick(object sender, System.EventArgs e)
        {
            DoEdit();
        }

        private void InitFormFilter()
        {
            if (null == m_FormFilter)
            {
                m_FormFilter = new FormFilter();
                m_FormFilter.FilterChanged += new FormFilter.OnFilterChangedEvent(Instance_FilterChanged);
            }
        }

        void Instance_FilterChanged(FormFilter formFilter)
        {
            m_TableTrans.FilterDef = formFilter.FilterDef;

            miViewTrans.Checked = m_TableTrans.HasCBFiltCode(1);
            miViewTransTempl.Checked = m_TableTrans.HasCBFiltCode(2);
            miViewPlanTrans.Checked = m_TableTrans.HasCBFiltCode(4);
            miViewPlanTransTempl.Checked = m_TableTrans.HasCBFiltCode(8);
            miViewNoFilter.Checked = !m_TableTrans.HasFilter();

            m_TableTrans.SetButtFilterColors(buttFilter);
            LoadTransList(false, true);
        }

        private void NewFilter_Click(object sender, System.EventArgs e)
        {
            if (m_AllowFilterEvents)
            {
                m_AllowFilterEvents = false;
                MenuItem SenderMenuItem = (MenuItem)sender;

                if (SenderMenuItem.Equals(this.miViewNoFilter))
                    m_FormFilter.SetNoFilter();
                else
                {
                    int BaseState = 0;
                    if (SenderMenuItem.Equals(this.miViewTrans))
                        BaseState = 1;
                    else
                        if (SenderMenuItem.Equals(this.miViewTransTempl))
                            BaseState = 2;
                        else
                            if (SenderMenuItem.Equals(this.miViewPlanTrans))
                                BaseState = 4;
                            else
                                if (SenderMenuItem.Equals(this.miViewPlanTransTempl))
                                    BaseState = 8;

                    m_FormFilter.SetNewBaseState(BaseState);
                }
                m_AllowFilterEvents = true;
            }
        }

        private void miViewSetFilter_Click(object sender, System.EventArgs e)
        {
            OnFilter();
        }

        private void buttFilter_Click(object sender, System.EventArgs e)
        {
            OnFilter();
        }

        private void OnFilter()
        {
            try
            {
                if (null != m_FormFilter)
                    m_FormFilter.ShowDialog();
            }
            catch (Exception ex)
            {
                
                TTSystem.ShowException(ex);
            }

        }
        #endregion

        #region menu: edit/show list
        private void miUser_Click(object sender, System.EventArgs e)
        {
            // Select empr is automatic.
            m_TableEmp.EmpEdit(this);
        }

        internal DialogResult OnShowListEmp(bool SelectMode, ref long SelectedPrimaryKey, ref bool Modified)
        {
            return DialogResult.Cancel;
        }

        private void miGroups_Click(object sender, System.EventArgs e)
        {
            FormEditGroups FormGroups = null;

            try
            {
                FormGroups = new FormEditGroups();
                FormGroups.Owner = this;
                FormGroups.ShowDialog();
            }
            catch (Exception ex)
            {
                TTSystem.ShowException(ex);
            }
            finally
            {
                DisposeObject(FormGroups);
            }
        }
        private void miContacts_Click(object sender, System.EventArgs e)
        {
            long SelectedRecordPrimaryKey = -1;
            bool Modified = false;

            OnShowListCli(false, ref SelectedRecordPrimaryKey, ref Modified);

            if (Modified)
                LoadTransList(false, true);
        }

        internal DialogResult OnShowListCli(bool SelectMode, ref long SelectedPrimaryKey, ref bool Modified)
        {
            bool AllowDel = TableCli.AllowDel();
            bool AllowNew = TableCli.AllowNew();
            bool AllowEdit = TableCli.AllowEdit();
            DialogResult ResultDlgRes = this.ShowSomeList(m_TableCli, 4, SelectMode, ref SelectedPrimaryKey, ref Modified, AllowDel, AllowNew, AllowEdit);
            m_ListSelection.SetSelectionDefaults();
            return ResultDlgRes;
        }

        private void miServices_Click(object sender, System.EventArgs e)
        {
            long SelectedRecordPrimaryKey = -1;
            bool Modified = false;

            OnShowListSer(false, ref SelectedRecordPrimaryKey, ref Modified);

            if (Modified)
                LoadTransList(false, true);
        }

        internal DialogResult OnShowListSer(bool SelectMode, ref long SelectedPrimaryKey, ref bool Modified)
        {
            bool AllowDel = true;
            bool AllowNew = true;
            bool AllowEdit = true;
            DialogResult ResultDlgRes = this.ShowSomeList(m_TableSer, 3, SelectMode, ref SelectedPrimaryKey, ref Modified, AllowDel, AllowNew, AllowEdit);
            m_ListSelection.SetSelectionDefaults();
            return ResultDlgRes;
        }

        private void miProjects_Click(object sender, System.EventArgs e)
        {
            long SelectedRecordPrimaryKey = -1;
            bool Modified = false;

            OnShowListProj(false, ref SelectedRecordPrimaryKey, ref Modified);

            if (Modified)
                LoadTransList(false, true);
        }

        public bool HideDoneProjs
        {
            get { return m_TableProj.HideDoneProjs; }
            set { m_TableProj.HideDoneProjs = value; }
        }

        internal DialogResult OnShowListProj(bool SelectMode, ref long SelectedPrimaryKey, ref bool Modified)
        {
            bool AllowDel = TableProj.AllowDel();
            bool AllowNew = TableProj.AllowNew();
            bool AllowEdit = TableProj.AllowEdit();
            DialogResult ResultDlgRes = this.ShowSomeList(m_TableProj, 4, SelectMode, ref SelectedPrimaryKey, ref Modified, AllowDel, AllowNew, AllowEdit);
            m_ListSelection.SetSelectionDefaults();
            return ResultDlgRes;
        }
        
        private DialogResult ShowSomeList(TableBase tableBase, int SelItemRowCount, bool SelectMode, ref long SelectedPrimaryKey, ref bool RecModified, bool AllowDel, bool AllowNew, bool AllowEdit)
        {
            DialogResult ResultDlgRes = DialogResult.Cancel;
            FormListGeneral FormRecList = null;

            try
            {
                FormRecList = new FormListGeneral(tableBase, SelItemRowCount, SelectMode, AllowDel, AllowNew, AllowEdit);

                FormRecList.Owner = this;
                FormRecList.ShowDialog();

                ResultDlgRes = FormRecList.DialogResult;
                RecModified = FormRecList.Modified;

                if (SelectMode)
                {
                    if ((FormRecList.SelectedRecordPrimaryKey >= 0) && (DialogResult.OK == ResultDlgRes))
                        SelectedPrimaryKey = FormRecList.SelectedRecordPrimaryKey;
                    else
                        ResultDlgRes = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                TTSystem.ShowException(ex);
            }
            finally
            {
                DisposeObject(FormRecList);
            }

            return ResultDlgRes;
        }
        #endregion

        #region edit
        private void DoDelete()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                TransList.RecordDeleteSelected();

                m_TodayDirty = true;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void DoEdit()
        {
            try
            {
                if (TransList.HasSelection())
                {
                    bool OKInvoiced = true;

                    if (m_ListSelection.Invoiced)
                        OKInvoiced = TTSystem.QBoxYesNo(TTSystem.ResourceManager.GetString("strQEditInvoiced"));

                    if (OKInvoiced)
                    {
                        FormEditTrans.TransListNeedsUpdate = false;
                        TransList.RecordEditSelected(true);
                        if (FormEditTrans.TransListNeedsUpdate)
                            LoadTransList(false, true);
                        m_ListSelection.SetSelections();
                        m_TodayDirty = true;
                    }
                }
                else
                    TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.ttctrlNothingIsSelected);
            }
            catch (Exception ex)
            {
                TTSystem.ShowException(ex);
            }
        }

        private void DoCopy()
        {
            // Diable the NewTimer-event.
            bool OldTimerOnNew = TTSystem.TimerOnNew;
            TTSystem.TimerOnNew = false;
            FormCopyTrans FormCopyT = null;

            try
            {
                if (TransList.HasSelection())
                {
                    Cursor.Current = Cursors.WaitCursor;
                    TransDataRow DR = (TransDataRow)TransList.GetDataRow(TransList.SelectedIndex);
                    if (DR != null && !DR.ProjDone)
                    {
                        bool IsPlanTrans = DR.IsPlanTrans;
                        bool SelIsChild = DR.IsChild();

                        FormCopyT = new FormCopyTrans();
                        FormCopyT.Owner = this;
                        FormCopyT.IsChild = SelIsChild;
                        FormCopyT.Start = DR.Start.AddDays(1.0);
                        if (FormCopyT.ShowDialog() == DialogResult.OK)
                        {
                            long PrimaryKey = -1;

                            if ((!SelIsChild) && (FormCopyT.CopyChildTrans))
                            {
                                int Ant = 1;
                                while (true)
                                {
                                    DR = (TransDataRow)TransList.GetDataRow(TransList.SelectedIndex + Ant);
                                    if (DR == null || !DR.IsChild()) break;
                                    Ant++;
                                }
                                long[] PrimaryKeys = new long[Ant];
                                for (int i = 0; i < Ant; i++)
                                {
                                    DR = (TransDataRow)TransList.GetDataRow(TransList.SelectedIndex + i);
                                    PrimaryKeys[i] = DR.PrimaryKey;
                                }
                                PrimaryKey = m_TableTrans.Copy(SelIsChild, FormCopyT.CopyChildTrans, FormCopyT.CopyComment, FormCopyT.Start, PrimaryKeys, m_DBTask);
                            }
                            else
                                PrimaryKey = m_TableTrans.Copy(SelIsChild, false, FormCopyT.CopyComment, FormCopyT.Start, new long[] { DR.PrimaryKey }, m_DBTask);

                            if (PrimaryKey >= 0)
                            {
                                if (FormCopyT.ShowEditForm && !m_DateRangeHandler.DateIsInRange(FormCopyT.Start))
                                    m_DateRangeHandler.GotoDate(FormCopyT.Start);
                                else
                                    if (m_DateRangeHandler.DateIsInRange(FormCopyT.Start))
                                    {
                                        if (!IsPlanTrans)
                                            m_TodayDirty = true;
                                        LoadTransList(false, false);
                                    }

                                TransList.SelRecPK = PrimaryKey;

                                if (FormCopyT.ShowEditForm)
                                    DoEdit();
                            }
                        }
                    }
                    else
                        TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strNoTimerProjDone);
                }
                else
                    TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.ttctrlNothingIsSelected);
            }
            catch (Exception ex)
            {
                TTSystem.ShowException(ex);
            }
            finally
            {
                DisposeObject(FormCopyT);
                TTSystem.TimerOnNew = OldTimerOnNew;
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        #region edit - new and copy trans
        private void buttEdit_Click(object sender, System.EventArgs e)
        {
            DoEdit();
        }

        private void buttCopy_Click(object sender, System.EventArgs e)
        {
            DoCopy();
        }

        private void buttNewPlanTrans_Click(object sender, System.EventArgs e)
        {
            DoNewAnyTrans(true);
        }
        private void buttNewNormTrans_Click(object sender, System.EventArgs e)
        {
            DoNewAnyTrans(false);
        }

        private void DoNewAnyTrans(bool PlanTrans)
        {
            try
            {
                if (!m_ListSelection.ProjDone)
                {
                    string PreviousComment = "";

                    if (TransList.HasSelection() && (!PlanTrans && m_ListSelection.IsPlanTrans))
                        PreviousComment = TransList.GetDataRow(TransList.SelectedIndex)[22].Str;

                    DateTime TransStart = TTSystem.GetNowAsDTRoundedDown(TTSystem.EmpRoundSeconds);
                    DateTime TransStop = TTSystem.TruncateDT2WholeMinutes(DateTime.Now);

                    object[] NewRecord = { Convert.ToInt32(PlanTrans), m_ListSelection.SelCliNr, m_ListSelection.SelProjNr, 
                                     m_ListSelection.SelSerNr, TTSystem.EmpNr, TTSystem.DateTime2SqlString(TransStart), TTSystem.DateTime2SqlString(TransStop), PreviousComment,
                                     m_ListSelection.SelSerName, m_ListSelection.SelAttNr, null, '0', '0', '0', '1' };

                    FormEditTrans.TransListNeedsUpdate = false;

                    if (TransList.RecordNew(NewRecord, true))
                    {
                        m_ListSelection.SetSelections();
                        if (FormEditTrans.TransListNeedsUpdate)
                            LoadTransList(false, false);

                        if (!PlanTrans)
                            m_TodayDirty = true;
                    }
                }
                else
                    TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strNoTimerProjDone);
            }
            catch (Exception ex)
            {
                TTSystem.ShowException(ex);
            }
        }
        #endregion
        #region timer interrupt (update list)
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (m_AllowTimerEvent == 0 && !m_DateRangeHandler.Processing)
            {
                m_AllowTimerEvent++;
                m_TimerEventCount++;
                HideCrntFormSIP();

                // Clear memory?
                if (m_TimerEventCount % 6 == 0 && TableBase.DisposeFormsAndGCIfLowMem(false))
                    DisposeFormReport();

                DateTime NowDT = TTSystem.TruncateDT2WholeMinutes(DateTime.Now);

                if (TTSystem.UseStringRes && m_TimerEventCount % 200 == 0)
                    TTSystem.ShowDemoBox(false);

                if (m_PrevTickTime.Day != NowDT.Day && FormEditTrans.FormCount == 0 && m_DateRangeHandler.SetNewDay(NowDT))
                    LoadTransList(false, false);

                if (NowDT.Minute != m_PrevTickTime.Minute)
                {
                    if (OneMinuteElapsed != null)
                        OneMinuteElapsed(this, EventArgs.Empty);

                    if (TTSystem.Dirty)
                        TTSystem.SaveSettings();
                }
                if (m_TodayDirty)
                {
                    TransList.TodayUpdate();
                    m_TodayDirty = false;
                }

                m_PrevTickTime = NowDT;
                m_AllowTimerEvent--;
            }
        }

        private void DisposeFormReport()
        {
            if (null != m_FormReport && m_FormReportDisposable)
            {
                DisposeObject(m_FormReport);
                m_FormReport = null;
            }
        }

        private void HideCrntFormSIP()
        {
            FormBase Crnt = CrntForm;
            if (Crnt != null && Crnt.HideSIP)
                TTSystem.SIPButtonHide(Crnt.Handle);
        }
        #endregion
        #region menu: help
        private void miAbout_Click(object sender, System.EventArgs e)
        {
            FormAbout FormAbt = null;
            
            try
            {
                FormAbt = new FormAbout();
                FormAbt.Owner = this;
                FormAbt.ShowDialog();
            }
            catch (Exception ex)
            {
                TTSystem.ShowException(ex);
            }
            finally
            {
                DisposeObject(FormAbt);
            }
        }
        #endregion
        #region Find selected
        internal ListTransSelection ListSelection
        {
            get { return m_ListSelection; }
        }

        private string FindASelectedFK(TableBase table, long Nr, int NameColumnID)
        {
            string Text = null;
            if (Nr >= 0)
            {
                SqlCeResultSet dataReader = null;
                try
                {
                    dataReader = m_DBTask.ExecuteResultSet(table.ListSelectCommandPK(Nr), DBTask.DBTASK_RS_TYPE.READER, true);
                    if (dataReader != null && dataReader.Read())
                        Text = dataReader.GetString(NameColumnID);
                    else
                        throw new Exception(TTSystem.ResourceManager.GetString("strRecordNotFound"));
                }
                catch (Exception ex)
                {
                    TTSystem.ShowException(ex);
                }
                finally
                {
                    if (dataReader != null)
                        dataReader.Dispose();
                    m_DBTask.ConnClose();
                }
            }
            return Text;
        }
		
        internal TableCli TableCli
        {
            get {  return m_TableCli; }
        }

        internal string FindSelCli(ref long CliNr, int NameColumnID)
        {
            if (CliNr < 0)
                CliNr = m_ListSelection.SelCliNr;

            string CliName = FindASelectedFK(m_TableCli, CliNr, NameColumnID);

            return CliName;
        }
        internal TableSer TableSer
        {
            get { return m_TableSer; }
        }
        internal string FindSelSer(ref long SerNr, int NameColumnID)
        {
            if (SerNr < 0)
                SerNr = m_ListSelection.SelSerNr;

            string SerName = FindASelectedFK(m_TableSer, SerNr, NameColumnID);
            
            return SerName;
        }

        internal TableProj TableProj
        {
            get { return m_TableProj; }
        }
        internal string FindSelProj(ref long ProjNr, int NameColumnID)
        {
            if (ProjNr < 0)
                ProjNr = m_ListSelection.SelProjNr;

            string ProjName = FindASelectedFK(m_TableProj, ProjNr, NameColumnID);

            return ProjName;
        }
        #endregion

        private void pnlTimeSelect_Paint(object sender, PaintEventArgs e)
        {
            FrameControl(e.Graphics, pnlTimeSelect, FrameControlSides.Top);
        }

        private void cmbListRowCount_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!m_IsInitializing)
            {
                TransList.ItemRowCount = cmbListRowCount.SelectedIndex + 2;
                TransList.Invalidate();
            }
        }

        private void miDeleteListed_Click(object sender, System.EventArgs e)
        {
            TransList.RecordDeleteListed(true);
            m_TodayDirty = true;
        }

        private void miDeleteSel_Click(object sender, System.EventArgs e)
        {
            DoDelete();
        }
        private void miMarkAsInvoiced_Click(object sender, EventArgs e)
        {
            if (TTSystem.QBoxYesNo(TimeTrackMobile.Properties.Resources.strQMarkAsInvoiced))
            {
                MarkAsInvoicedCommand Command = new MarkAsInvoicedCommand(TransList);
                Command.RSType = DBTask.DBTASK_RS_TYPE.NORM;

                if (TransList.IterateListed(Command))
                    LoadTransList(false, true);
            }
        }

        private void miFind_Click(object sender, System.EventArgs e)
        {
            SIPEnabled = true;
            FormRecordListFind FormRecFind = new FormRecordListFind(this, TransList);
            FormRecFind.Show();
        }

        #region backup and restore db
        private void ShowDemoMsg()
        {
            TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strDemo + TimeTrackMobile.Properties.Resources.strDemoBuy);
        }

        private void CloseDBConns()
        {
            TransList.ConnClose(true);
            Cache.ConnClose();
            FormEditTrans.ConnClose();
            if (CloseDBConn != null)
                CloseDBConn(this, EventArgs.Empty);
        }

        private void miBackup_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = null;
#if !DEBUG
            try
            {
#endif
                CloseDBConns();

                saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = TTSystem.GetDBBackupFileName();
                saveFileDialog1.Filter = TTSystem.DBFileFilter;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string srcPath = TTSystem.GetDBFileName();

                    if (String.Compare(saveFileDialog1.FileName, srcPath, true) == 0)
                        TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strIsTimeTrackDB);
                    else
                    {
                        m_AllowTimerEvent++;
                        TTSystem.InfoBoxOnlyOK(m_DBTask.Backup(saveFileDialog1.FileName) ? TimeTrackMobile.Properties.Resources.strBackupOK : TimeTrackMobile.Properties.Resources.strBackupFailed);
                        m_AllowTimerEvent--;
                    }
                }
#if !DEBUG
            }
            catch (Exception ex)
            {
                TTSystem.ShowException(ex);
            }
            finally
            {
#endif
                DisposeObject(saveFileDialog1);
#if !DEBUG
            }
#endif
        }

        private void miRestore_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = null;
#if !DEBUG
            try
            {
#endif
                CloseDBConns();

                openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = TTSystem.DBFileFilter;

                if (openFileDialog1.ShowDialog() == DialogResult.OK && TTSystem.QBoxYesNo(TimeTrackMobile.Properties.Resources.strQRestoreFile))
                {
                    string srcPath = TTSystem.GetDBFileName();

                    if (String.Compare(openFileDialog1.FileName, srcPath, true) == 0)
                        TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strIsTimeTrackDB);
                    else
                    {
#if !DEBUG
                        try
                        {
#endif
                            m_AllowTimerEvent++;

                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                            // Make a backup-copy of the crnt. db.
                            string BackupPath = TTSystem.GetDBTempFileName();
                            File.Copy(srcPath, BackupPath, true);

                            File.Delete(srcPath);

                            bool RestoreOK = false;
                            try
                            {
                                // Copy the selected db to TimeTrack-db.
                                File.Copy(openFileDialog1.FileName, srcPath, true);

                                RestoreOK = DBTask.DBUpgrade() && LoadTransList(false, false);
                            }
                            finally
                            {
                                if (!RestoreOK)
                                {
                                    // Put the backup-copy of the previous db back in place.
                                    CloseDBConns();
                                    File.Copy(BackupPath, srcPath, true);
                                    LoadTransList(false, false);
                                }
                            }

                            if (RestoreOK)
                                TTSystem.InfoBoxOnlyOK(TimeTrackMobile.Properties.Resources.strRestoreOK);
                            else
                                TTSystem.InfoBoxOnlyOK(TimeTrackMobile.Properties.Resources.strRestoreFailed);
#if !DEBUG
                        }
                        finally
                        {
#endif
                            m_AllowTimerEvent--;
#if !DEBUG
                        }
#endif
                    }
                }
#if !DEBUG
            }
            catch (Exception ex)
            {
                TTSystem.ShowException(ex);
            }
            finally
            {
#endif
                DisposeObject(openFileDialog1);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
#if !DEBUG
            }
#endif
        }
        #endregion
        private void buttReport_Click(object sender, System.EventArgs e)
        {
            DoReport();
        }

        private void miReports_Click(object sender, System.EventArgs e)
        {
            DoReport();
        }

        private void DoReport()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    m_FormReportDisposable = false;
                    if (null == m_FormReport)
                        m_FormReport = new FormReport();                    
                    m_FormReport.Owner = this;
                    m_FormReport.AllowEdit = true;

                    m_FormReport.CopySettings(m_DateRangeHandler);

                    m_FormReport.ShowDialog();

                    if (m_FormReport.TransTableDirty)
                        LoadTransList(false, true);
                    m_FormReportDisposable = true;
                }
                catch (Exception ex)
                {
                    TTSystem.ShowException(ex);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void miSync_Click(object sender, EventArgs e)
        {
        }

        private void miExport_Click(object sender, EventArgs e)
        {
            m_AllowTimerEvent++;
#if !DEBUG
            try
            {
#endif
                bool ExportAll;

                DialogResult Res = TransList.Export(this, out ExportAll);

                if (Res == DialogResult.OK)
                {
                    FormTransProcessDone FormTPD = null;
                    try
                    {
                        FormTPD = new FormTransProcessDone();
                        FormTPD.Owner = this;
                        if (FormTPD.ShowDialog() == DialogResult.OK)
                        {
                            if (FormTPD.MarkAsInvoiced)
                            {
                                MarkAsInvoicedCommand Command = new MarkAsInvoicedCommand(TransList);
                                Command.RSType = DBTask.DBTASK_RS_TYPE.NORM;

                                if (ExportAll)
                                    TransList.IterateAll(Command);
                                else
                                    TransList.IterateListed(Command);
                            }
                            else
                                if (FormTPD.Delete)
                                    if (TTSystem.QBoxYesNo(TimeTrackMobile.Properties.Resources.strQDeleteAllItems))
                                    {
                                        if (ExportAll)
                                            TransList.RecordDeleteAll(false);
                                        else
                                            TransList.RecordDeleteListed(false);
                                        m_TodayDirty = true;
                                    }
                        }
                    }
                    finally
                    {
                        DisposeObject(FormTPD);
                    }

                    LoadTransList(false, true);
                }
#if !DEBUG
            }
            catch (Exception ex)
            {
                TTSystem.ShowException(ex);
            }
            finally
            {
#endif
                m_AllowTimerEvent--;
#if !DEBUG
            }
#endif
        }

        private void miHome_Click(object sender, EventArgs e)
        {
            TTSystem.GotoHomePage();
        }

        private void miBuy_Click(object sender, EventArgs e)
        {
            TTSystem.GotoBuyPage();
        }

        private void miLicense_Click(object sender, System.EventArgs e)
        {
            FormAux FormAx = null;

            try
            {
                FormAx = new FormAux();
                FormAx.Owner = this;
                FormAx.ShowDialog();
            }
            catch (Exception ex)
            {
                TTSystem.ShowException(ex);
            }
            finally
            {
                FormBase.DisposeObject(FormAx);
            }
        }
        private void miOptions_Click(object sender, System.EventArgs e)
        {
            FormOptions FormOpts = null;

            try
            {
                FormOpts = new FormOptions();
                FormOpts.Owner = this;
                FormOpts.ShowDialog();
                if (FormOpts.DialogResult == DialogResult.OK)
                {
                    if (FormOpts.TermChanged)
                        TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strMustRestartApp);

                    TTSystem.SetTimeTrackControlsStaticProps();
                    CustomizeGUI();
                    if (FormOpts.FontChanged)
                        Fontify();

                    if (FormOpts.TermChanged || FormOpts.ReloadList)
                        LoadTransList(false, true);
                }
            }
            catch (Exception ex)
            {
                TTSystem.ShowException(ex);
            }
            finally
            {
                DisposeObject(FormOpts);
            }
        }
        private void miHelp_Click(object sender, System.EventArgs e)
        {
            TTSystem.Execute(TTSystem.HomePath + "\\HTML\\index.html", TTSystem.EXECUTE_TYPE.EXECUTE_FILE);
        }
        #region context menu
        private void micEdit_Click(object sender, EventArgs e)
        {
            DoEdit();
        }

        private void micNewTrans_Click(object sender, EventArgs e)
        {
            DoNewAnyTrans(false);
        }

        private void micNewPlan_Click(object sender, EventArgs e)
        {
            DoNewAnyTrans(true);
        }

        private void micPhone_Click(object sender, EventArgs e)
        {
            ArrayList PhoneNrs;
            if (GetPossiblePhoneNrs(out PhoneNrs))
            {
                if (PhoneNrs.Count == 0)
                    TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strNoUrlEmailOrNumber);
                else
                    if (PhoneNrs.Count == 1)
                        TTSystem.Talk(PhoneNrs[0].ToString());
                    else
                        if (PhoneNrs.Count > 1)
                        {
                            string SelValue = string.Empty;
                            if (ShowFormSelectList(PhoneNrs, out SelValue))
                                TTSystem.Talk(SelValue);
                        }
            }
            else
                TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strNoUrlEmailOrNumber);

        }

        private bool GetPossiblePhoneNrs(out ArrayList PhoneNumbers)
        {
            long AttNr = m_ListSelection.SelAttNr;
            if (AttNr >= 0 && TTSystem.HasPhone)
            {
                PhoneNumbers = new ArrayList(4);
                int[] Ordinals = { 28, 29, 31, 30 };
                FillArrayWithFieldValues(m_TableAtt.EditSelectCommand(AttNr), Ordinals, PhoneNumbers);
            }
            else
                PhoneNumbers = null;

            return (null != PhoneNumbers) && (PhoneNumbers.Count > 0);
        }

        private bool ShowFormSelectList(ArrayList arrayList, out string Value)
        {
            bool Status = false;
            Value = string.Empty;

            FormSelectList FormSelList = null;
            try
            {
                FormSelList = new FormSelectList(TimeTrackMobile.Properties.Resources.strSelectItem, arrayList);
                FormSelList.Owner = this;
                if (FormSelList.ShowDialog() == DialogResult.OK)
                {
                    Value = FormSelList.Value;
                    Status = true;
                }
            }
            finally
            {
                if (null != FormSelList)
                    DisposeObject(FormSelList);
            }

            return Status;
        }

        private void FillArrayWithFieldValues(string SelectCommand, int[] Ordinals, ArrayList arrayList)
        {
            SqlCeResultSet dataReader = null;
            try
            {
                dataReader = m_DBTask.ExecuteResultSet(SelectCommand, DBTask.DBTASK_RS_TYPE.READER, true);
                if (dataReader.Read())
                {
                    int Count = Ordinals.Length;
                    for (int i = 0; i < Count; i++)
                    {
                        if (!dataReader.IsDBNull(Ordinals[i]))
                        {
                            string Value = dataReader.GetString(Ordinals[i]);
                            if (FieldBase.HasData(Value))
                                arrayList.Add(Value);
                        }
                    }
                }
            }
            finally
            {
                if (null != dataReader)
                    dataReader.Dispose();
                m_DBTask.ConnClose();
            }
        }

        private void micSMS_Click(object sender, EventArgs e)
        {
            ArrayList PhoneNrs;
            if (GetPossiblePhoneNrs(out PhoneNrs))
            {
                if (PhoneNrs.Count == 0)
                    TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strNoUrlEmailOrNumber);
                else
                    if (PhoneNrs.Count == 1)
                        TTSystem.SendSMS(PhoneNrs[0].ToString());
                    else
                        if (PhoneNrs.Count > 1)
                        {
                            string SelValue = string.Empty;
                            if (ShowFormSelectList(PhoneNrs, out SelValue))
                                TTSystem.SendSMS(SelValue);
                        }
            }
            else
                TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strNoUrlEmailOrNumber);
        }

        private void micEmail_Click(object sender, EventArgs e)
        {
            long AttNr = m_ListSelection.SelAttNr;
            if (AttNr >= 0)
            {
                ArrayList EmailNrs = new ArrayList(1);
                int[] Ordinals = { 26 };
                FillArrayWithFieldValues(m_TableAtt.EditSelectCommand(AttNr), Ordinals, EmailNrs);

                if (EmailNrs.Count == 1)
                {
                    RecordList.DataRow DR = TransList.GetDataRow(TransList.SelectedIndex);
                    string Subject = DR[11].Str;

                    TTSystem.SendMail(Subject, EmailNrs[0].ToString());
                }
                else
                    TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strNoUrlEmailOrNumber);
            }
        }

        private void micWeb_Click(object sender, EventArgs e)
        {
            ArrayList Urls = new ArrayList(2);

            long AttNr = m_ListSelection.SelAttNr;
            if (AttNr >= 0)
            {
                int[] Ordinals = { 27 };
                FillArrayWithFieldValues(m_TableAtt.EditSelectCommand(AttNr), Ordinals, Urls);
            }

            long CliNr = m_ListSelection.SelCliNr;
            if (CliNr >= 0)
            {
                int[] Ordinals = { 60 };
                FillArrayWithFieldValues(m_TableCli.EditSelectCommand(CliNr), Ordinals, Urls);
            }

            if (Urls.Count == 0)
                TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strNoUrlEmailOrNumber);
            else
                if (Urls.Count == 1)
                    TTSystem.Execute(Urls[0].ToString());
                else
                    if (Urls.Count > 1)
                    {
                        string SelValue = string.Empty;
                        if (ShowFormSelectList(Urls, out SelValue))
                            TTSystem.Execute(SelValue);
                    }
        }

        private void micPlanDone_Click(object sender, EventArgs e)
        {
            if (TransList.HasSelection() && m_ListSelection.IsPlanTrans)
            {
                TogglePlanDoneCommand Command = new TogglePlanDoneCommand(TransList);
                Command.RSType = DBTask.DBTASK_RS_TYPE.NORM;

                if (TransList.ExecuteCommandOnSelected(Command, false))
                    m_ListSelection.SetSelections();
            }
        }

        private void micWork_Click(object sender, System.EventArgs e)
        {
            if (!buttWork.Checked)
                TransList.ButtWorkPauseClick(true);
        }

        private void micPause_Click(object sender, System.EventArgs e)
        {
            if (!buttPause.Checked)
                TransList.ButtWorkPauseClick(false);
        }
#endregion
        #region ...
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.miFile = new System.Windows.Forms.MenuItem();
            this.miUser = new System.Windows.Forms.MenuItem();
            this.miGroups = new System.Windows.Forms.MenuItem();
            this.miSers = new System.Windows.Forms.MenuItem();
            this.miClis = new System.Windows.Forms.MenuItem();
            this.miProjs = new System.Windows.Forms.MenuItem();
            this.miSep1 = new System.Windows.Forms.MenuItem();
            this.miExit = new System.Windows.Forms.MenuItem();
            this.miEdit = new System.Windows.Forms.MenuItem();
            this.miFind = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.miPlanDone = new System.Windows.Forms.MenuItem();
            this.miDeleteSel = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.miDeleteListed = new System.Windows.Forms.MenuItem();
            this.miMarkAsInvoiced = new System.Windows.Forms.MenuItem();
            this.miView = new System.Windows.Forms.MenuItem();
            this.miViewSetFilter = new System.Windows.Forms.MenuItem();
            this.miViewNoFilter = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.miViewPlanTransTempl = new System.Windows.Forms.MenuItem();
            this.miViewPlanTrans = new System.Windows.Forms.MenuItem();
            this.miViewTransTempl = new System.Windows.Forms.MenuItem();
            this.miViewTrans = new System.Windows.Forms.MenuItem();
            this.miContact = new System.Windows.Forms.MenuItem();
            this.miPhone = new System.Windows.Forms.MenuItem();
            this.miSMS = new System.Windows.Forms.MenuItem();
            this.miEmail = new System.Windows.Forms.MenuItem();
            this.miWeb = new System.Windows.Forms.MenuItem();
            this.miTools = new System.Windows.Forms.MenuItem();
            this.miBackup = new System.Windows.Forms.MenuItem();
            this.miRestore = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.miSync = new System.Windows.Forms.MenuItem();
            this.miExport = new System.Windows.Forms.MenuItem();
            this.miReports = new System.Windows.Forms.MenuItem();
            this.miSep2 = new System.Windows.Forms.MenuItem();
            this.miBuy = new System.Windows.Forms.MenuItem();
            this.miLicense = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.miOptions = new System.Windows.Forms.MenuItem();
            this.miHelp = new System.Windows.Forms.MenuItem();
            this.miHome = new System.Windows.Forms.MenuItem();
            this.miAbout = new System.Windows.Forms.MenuItem();
            this.buttReport = new TimeTrackMobile.ImageButton();
            this.buttFilter = new TimeTrackMobile.ImageButton();
            this.buttNewNormTrans = new TimeTrackMobile.ImageButton();
            this.buttCopy = new TimeTrackMobile.ImageButton();
            this.buttTLEdit = new TimeTrackMobile.ImageButton();
            this.pnlCommand = new System.Windows.Forms.Panel();
            this.buttNewPlanTrans = new TimeTrackMobile.ImageButton();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.lblSum = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.pnlTimeSelect = new System.Windows.Forms.Panel();
            this.cmbListRowCount = new TimeTrackMobile.ComboClone();
            this.cmbDateRange = new TimeTrackMobile.ComboClone();
            this.buttPrevNoTranslate = new TimeTrackMobile.ImageButton();
            this.buttNextNoTranslate = new TimeTrackMobile.ImageButton();
            this.buttWork = new TimeTrackMobile.ImageButton();
            this.buttPause = new TimeTrackMobile.ImageButton();
            this.timer1 = new System.Windows.Forms.Timer();
            this.TransList = new TimeTrackMobile.TransRecordList();
            this.TransListMenu = new System.Windows.Forms.ContextMenu();
            this.micEdit = new System.Windows.Forms.MenuItem();
            this.micPlanDone = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.micWork = new System.Windows.Forms.MenuItem();
            this.micPause = new System.Windows.Forms.MenuItem();
            this.micsSepNew = new System.Windows.Forms.MenuItem();
            this.micNewTrans = new System.Windows.Forms.MenuItem();
            this.micNewPlan = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.micPhone = new System.Windows.Forms.MenuItem();
            this.micSMS = new System.Windows.Forms.MenuItem();
            this.micEmail = new System.Windows.Forms.MenuItem();
            this.micWeb = new System.Windows.Forms.MenuItem();
            this.micSepCancel = new System.Windows.Forms.MenuItem();
            this.micCancel = new System.Windows.Forms.MenuItem();
            this.pnlCommand.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlTimeSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.miFile);
            this.mainMenu1.MenuItems.Add(this.miEdit);
            this.mainMenu1.MenuItems.Add(this.miView);
            this.mainMenu1.MenuItems.Add(this.miContact);
            this.mainMenu1.MenuItems.Add(this.miTools);
            // 
            // miFile
            // 
            this.miFile.MenuItems.Add(this.miUser);
            this.miFile.MenuItems.Add(this.miGroups);
            this.miFile.MenuItems.Add(this.miSers);
            this.miFile.MenuItems.Add(this.miClis);
            this.miFile.MenuItems.Add(this.miProjs);
            this.miFile.MenuItems.Add(this.miSep1);
            this.miFile.MenuItems.Add(this.miExit);
            this.miFile.Text = "File";
            // 
            // miUser
            // 
            this.miUser.Text = "&User...";
            this.miUser.Click += new System.EventHandler(this.miUser_Click);
            // 
            // miGroups
            // 
            this.miGroups.Text = "Groups...";
            this.miGroups.Click += new System.EventHandler(this.miGroups_Click);
            // 
            // miSers
            // 
            this.miSers.Text = "&Tasks/Products...";
            this.miSers.Click += new System.EventHandler(this.miServices_Click);
            // 
            // miClis
            // 
            this.miClis.Text = "&Contacts...";
            this.miClis.Click += new System.EventHandler(this.miContacts_Click);
            // 
            // miProjs
            // 
            this.miProjs.Text = "&Projects...";
            this.miProjs.Click += new System.EventHandler(this.miProjects_Click);
            // 
            // miSep1
            // 
            this.miSep1.Text = "-";
            // 
            // miExit
            // 
            this.miExit.Text = "E&xit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miEdit
            // 
            this.miEdit.MenuItems.Add(this.miFind);
            this.miEdit.MenuItems.Add(this.menuItem1);
            this.miEdit.MenuItems.Add(this.miPlanDone);
            this.miEdit.MenuItems.Add(this.miDeleteSel);
            this.miEdit.MenuItems.Add(this.menuItem3);
            this.miEdit.MenuItems.Add(this.miDeleteListed);
            this.miEdit.MenuItems.Add(this.miMarkAsInvoiced);
            this.miEdit.Text = "Edit";
            this.miEdit.Popup += new System.EventHandler(this.miEdit_Popup);
            // 
            // miFind
            // 
            this.miFind.Text = "Find...";
            this.miFind.Click += new System.EventHandler(this.miFind_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // miPlanDone
            // 
            this.miPlanDone.Text = "Done";
            this.miPlanDone.Click += new System.EventHandler(this.micPlanDone_Click);
            // 
            // miDeleteSel
            // 
            this.miDeleteSel.Text = "Delete...";
            this.miDeleteSel.Click += new System.EventHandler(this.miDeleteSel_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "-";
            // 
            // miDeleteListed
            // 
            this.miDeleteListed.Text = "Delete listed...";
            this.miDeleteListed.Click += new System.EventHandler(this.miDeleteListed_Click);
            // 
            // miMarkAsInvoiced
            // 
            this.miMarkAsInvoiced.Text = "Mark listed as invoiced...";
            this.miMarkAsInvoiced.Click += new System.EventHandler(this.miMarkAsInvoiced_Click);
            // 
            // miView
            // 
            this.miView.MenuItems.Add(this.miViewSetFilter);
            this.miView.MenuItems.Add(this.miViewNoFilter);
            this.miView.MenuItems.Add(this.menuItem2);
            this.miView.MenuItems.Add(this.miViewPlanTransTempl);
            this.miView.MenuItems.Add(this.miViewPlanTrans);
            this.miView.MenuItems.Add(this.miViewTransTempl);
            this.miView.MenuItems.Add(this.miViewTrans);
            this.miView.Text = "View";
            // 
            // miViewSetFilter
            // 
            this.miViewSetFilter.Text = "Filter...";
            this.miViewSetFilter.Click += new System.EventHandler(this.miViewSetFilter_Click);
            // 
            // miViewNoFilter
            // 
            this.miViewNoFilter.Text = "No filter";
            this.miViewNoFilter.Click += new System.EventHandler(this.NewFilter_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            this.menuItem2.Click += new System.EventHandler(this.NewFilter_Click);
            // 
            // miViewPlanTransTempl
            // 
            this.miViewPlanTransTempl.Text = "Planning, templates";
            this.miViewPlanTransTempl.Click += new System.EventHandler(this.NewFilter_Click);
            // 
            // miViewPlanTrans
            // 
            this.miViewPlanTrans.Text = "Plannings";
            this.miViewPlanTrans.Click += new System.EventHandler(this.NewFilter_Click);
            // 
            // miViewTransTempl
            // 
            this.miViewTransTempl.Text = "Transactions, templates";
            this.miViewTransTempl.Click += new System.EventHandler(this.NewFilter_Click);
            // 
            // miViewTrans
            // 
            this.miViewTrans.Text = "Transactions";
            this.miViewTrans.Click += new System.EventHandler(this.NewFilter_Click);
            // 
            // miContact
            // 
            this.miContact.MenuItems.Add(this.miPhone);
            this.miContact.MenuItems.Add(this.miSMS);
            this.miContact.MenuItems.Add(this.miEmail);
            this.miContact.MenuItems.Add(this.miWeb);
            this.miContact.Text = "Contact";
            this.miContact.Popup += new System.EventHandler(this.miContact_Popup);
            // 
            // miPhone
            // 
            this.miPhone.Text = "Voice call";
            this.miPhone.Click += new System.EventHandler(this.micPhone_Click);
            // 
            // miSMS
            // 
            this.miSMS.Text = "SMS";
            this.miSMS.Click += new System.EventHandler(this.micSMS_Click);
            // 
            // miEmail
            // 
            this.miEmail.Text = "E-mail";
            this.miEmail.Click += new System.EventHandler(this.micEmail_Click);
            // 
            // miWeb
            // 
            this.miWeb.Text = "Web";
            this.miWeb.Click += new System.EventHandler(this.micWeb_Click);
            // 
            // miTools
            // 
            this.miTools.MenuItems.Add(this.miBackup);
            this.miTools.MenuItems.Add(this.miRestore);
            this.miTools.MenuItems.Add(this.menuItem6);
            this.miTools.MenuItems.Add(this.miSync);
            this.miTools.MenuItems.Add(this.miExport);
            this.miTools.MenuItems.Add(this.miReports);
            this.miTools.MenuItems.Add(this.miSep2);
            this.miTools.MenuItems.Add(this.miBuy);
            this.miTools.MenuItems.Add(this.miLicense);
            this.miTools.MenuItems.Add(this.menuItem7);
            this.miTools.MenuItems.Add(this.miOptions);
            this.miTools.MenuItems.Add(this.miHelp);
            this.miTools.MenuItems.Add(this.miHome);
            this.miTools.MenuItems.Add(this.miAbout);
            this.miTools.Text = "Tools";
            // 
            // miBackup
            // 
            this.miBackup.Text = "Backup...";
            this.miBackup.Click += new System.EventHandler(this.miBackup_Click);
            // 
            // miRestore
            // 
            this.miRestore.Text = "Restore...";
            this.miRestore.Click += new System.EventHandler(this.miRestore_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Text = "-";
            // 
            // miSync
            // 
            this.miSync.Text = "Synchronize...";
            this.miSync.Click += new System.EventHandler(this.miSync_Click);
            // 
            // miExport
            // 
            this.miExport.Text = "Export...";
            this.miExport.Click += new System.EventHandler(this.miExport_Click);
            // 
            // miReports
            // 
            this.miReports.Text = "Reports...";
            this.miReports.Click += new System.EventHandler(this.miReports_Click);
            // 
            // miSep2
            // 
            this.miSep2.Text = "-";
            // 
            // miBuy
            // 
            this.miBuy.Text = "Buy...";
            this.miBuy.Click += new System.EventHandler(this.miBuy_Click);
            // 
            // miLicense
            // 
            this.miLicense.Text = "License...";
            this.miLicense.Click += new System.EventHandler(this.miLicense_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Text = "-";
            // 
            // miOptions
            // 
            this.miOptions.Text = "Op&tions...";
            this.miOptions.Click += new System.EventHandler(this.miOptions_Click);
            // 
            // miHelp
            // 
            this.miHelp.Text = "Help...";
            this.miHelp.Click += new System.EventHandler(this.miHelp_Click);
            // 
            // miHome
            // 
            this.miHome.Text = "Home page...";
            this.miHome.Click += new System.EventHandler(this.miHome_Click);
            // 
            // miAbout
            // 
            this.miAbout.Text = "About...";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // buttReport
            // 
            this.buttReport.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttReport.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttReport.Checked = false;
            this.buttReport.DisabledImage = null;
            this.buttReport.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttReport.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttReport.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttReport.ForeColor = System.Drawing.Color.Black;
            this.buttReport.HostedInContainer = false;
            this.buttReport.Image = null;
            this.buttReport.IsToggle = false;
            this.buttReport.Location = new System.Drawing.Point(0, -1);
            this.buttReport.Name = "buttReport";
            this.buttReport.NoBorder = false;
            this.buttReport.Size = new System.Drawing.Size(45, 23);
            this.buttReport.TabIndex = 5;
            this.buttReport.Tag = "";
            this.buttReport.Text2 = "Report";
            this.buttReport.Transparent = false;
            this.buttReport.Click += new System.EventHandler(this.buttReport_Click);
            // 
            // buttFilter
            // 
            this.buttFilter.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttFilter.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttFilter.Checked = false;
            this.buttFilter.DisabledImage = null;
            this.buttFilter.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttFilter.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttFilter.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttFilter.ForeColor = System.Drawing.Color.Black;
            this.buttFilter.HostedInContainer = false;
            this.buttFilter.Image = null;
            this.buttFilter.IsToggle = false;
            this.buttFilter.Location = new System.Drawing.Point(188, -1);
            this.buttFilter.Name = "buttFilter";
            this.buttFilter.NoBorder = false;
            this.buttFilter.Size = new System.Drawing.Size(26, 23);
            this.buttFilter.TabIndex = 1;
            this.buttFilter.Text2 = "Filt";
            this.buttFilter.Transparent = false;
            this.buttFilter.Click += new System.EventHandler(this.buttFilter_Click);
            // 
            // buttNewNormTrans
            // 
            this.buttNewNormTrans.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttNewNormTrans.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(79)))), ((int)(((byte)(155)))));
            this.buttNewNormTrans.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(231)))));
            this.buttNewNormTrans.Checked = false;
            this.buttNewNormTrans.DisabledImage = null;
            this.buttNewNormTrans.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(79)))), ((int)(((byte)(155)))));
            this.buttNewNormTrans.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttNewNormTrans.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttNewNormTrans.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttNewNormTrans.HostedInContainer = false;
            this.buttNewNormTrans.Image = null;
            this.buttNewNormTrans.IsToggle = false;
            this.buttNewNormTrans.Location = new System.Drawing.Point(127, -1);
            this.buttNewNormTrans.Name = "buttNewNormTrans";
            this.buttNewNormTrans.NoBorder = false;
            this.buttNewNormTrans.Size = new System.Drawing.Size(62, 23);
            this.buttNewNormTrans.TabIndex = 2;
            this.buttNewNormTrans.Text2 = "+|TRANSSING|";
            this.buttNewNormTrans.Transparent = false;
            this.buttNewNormTrans.Click += new System.EventHandler(this.buttNewNormTrans_Click);
            // 
            // buttCopy
            // 
            this.buttCopy.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttCopy.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttCopy.Checked = false;
            this.buttCopy.DisabledImage = null;
            this.buttCopy.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttCopy.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttCopy.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttCopy.ForeColor = System.Drawing.Color.Black;
            this.buttCopy.HostedInContainer = false;
            this.buttCopy.Image = null;
            this.buttCopy.IsToggle = false;
            this.buttCopy.Location = new System.Drawing.Point(44, -1);
            this.buttCopy.Name = "buttCopy";
            this.buttCopy.NoBorder = false;
            this.buttCopy.Size = new System.Drawing.Size(31, 23);
            this.buttCopy.TabIndex = 4;
            this.buttCopy.Text2 = "Copy";
            this.buttCopy.Transparent = false;
            this.buttCopy.Click += new System.EventHandler(this.buttCopy_Click);
            // 
            // buttTLEdit
            // 
            this.buttTLEdit.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttTLEdit.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttTLEdit.Checked = false;
            this.buttTLEdit.DisabledImage = null;
            this.buttTLEdit.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttTLEdit.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttTLEdit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttTLEdit.ForeColor = System.Drawing.Color.Black;
            this.buttTLEdit.HostedInContainer = false;
            this.buttTLEdit.Image = null;
            this.buttTLEdit.IsToggle = false;
            this.buttTLEdit.Location = new System.Drawing.Point(213, -1);
            this.buttTLEdit.Name = "buttTLEdit";
            this.buttTLEdit.NoBorder = false;
            this.buttTLEdit.Size = new System.Drawing.Size(27, 23);
            this.buttTLEdit.TabIndex = 0;
            this.buttTLEdit.Text2 = "Edit";
            this.buttTLEdit.Transparent = false;
            this.buttTLEdit.Click += new System.EventHandler(this.buttEdit_Click);
            // 
            // pnlCommand
            // 
            this.pnlCommand.Controls.Add(this.buttNewPlanTrans);
            this.pnlCommand.Controls.Add(this.buttReport);
            this.pnlCommand.Controls.Add(this.buttFilter);
            this.pnlCommand.Controls.Add(this.buttNewNormTrans);
            this.pnlCommand.Controls.Add(this.buttCopy);
            this.pnlCommand.Controls.Add(this.buttTLEdit);
            this.pnlCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCommand.Location = new System.Drawing.Point(0, 208);
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Size = new System.Drawing.Size(240, 22);
            // 
            // buttNewPlanTrans
            // 
            this.buttNewPlanTrans.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttNewPlanTrans.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(164)))), ((int)(((byte)(228)))));
            this.buttNewPlanTrans.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(223)))), ((int)(((byte)(239)))));
            this.buttNewPlanTrans.Checked = false;
            this.buttNewPlanTrans.DisabledImage = null;
            this.buttNewPlanTrans.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(164)))), ((int)(((byte)(228)))));
            this.buttNewPlanTrans.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttNewPlanTrans.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttNewPlanTrans.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttNewPlanTrans.HostedInContainer = false;
            this.buttNewPlanTrans.Image = null;
            this.buttNewPlanTrans.IsToggle = false;
            this.buttNewPlanTrans.Location = new System.Drawing.Point(74, -1);
            this.buttNewPlanTrans.Name = "buttNewPlanTrans";
            this.buttNewPlanTrans.NoBorder = false;
            this.buttNewPlanTrans.Size = new System.Drawing.Size(54, 23);
            this.buttNewPlanTrans.TabIndex = 3;
            this.buttNewPlanTrans.Text2 = "+|PLANTRANSSING|";
            this.buttNewPlanTrans.Transparent = false;
            this.buttNewPlanTrans.Click += new System.EventHandler(this.buttNewPlanTrans_Click);
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = System.Drawing.Color.White;
            this.pnlInfo.Controls.Add(this.lblSum);
            this.pnlInfo.Controls.Add(this.lblTime);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlInfo.Location = new System.Drawing.Point(0, 230);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(240, 16);
            // 
            // lblSum
            // 
            this.lblSum.BackColor = System.Drawing.Color.White;
            this.lblSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSum.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblSum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblSum.Location = new System.Drawing.Point(130, 0);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(110, 16);
            this.lblSum.Text = "934:30 / 940:00 (100)";
            this.lblSum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTime
            // 
            this.lblTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTime.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTime.Location = new System.Drawing.Point(0, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(130, 16);
            this.lblTime.Text = "Mån 06-10-09";
            // 
            // pnlTimeSelect
            // 
            this.pnlTimeSelect.Controls.Add(this.cmbListRowCount);
            this.pnlTimeSelect.Controls.Add(this.cmbDateRange);
            this.pnlTimeSelect.Controls.Add(this.buttPrevNoTranslate);
            this.pnlTimeSelect.Controls.Add(this.buttNextNoTranslate);
            this.pnlTimeSelect.Controls.Add(this.buttWork);
            this.pnlTimeSelect.Controls.Add(this.buttPause);
            this.pnlTimeSelect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTimeSelect.Location = new System.Drawing.Point(0, 246);
            this.pnlTimeSelect.Name = "pnlTimeSelect";
            this.pnlTimeSelect.Size = new System.Drawing.Size(240, 22);
            this.pnlTimeSelect.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTimeSelect_Paint);
            // 
            // cmbListRowCount
            // 
            this.cmbListRowCount.BackColor = System.Drawing.SystemColors.Window;
            this.cmbListRowCount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbListRowCount.Location = new System.Drawing.Point(148, 0);
            this.cmbListRowCount.Name = "cmbListRowCount";
            this.cmbListRowCount.SelectedIndex = -1;
            this.cmbListRowCount.SelectedItem = null;
            this.cmbListRowCount.ShowButton = false;
            this.cmbListRowCount.ShowScrollbar = false;
            this.cmbListRowCount.Size = new System.Drawing.Size(34, 23);
            this.cmbListRowCount.TabIndex = 3;
            this.cmbListRowCount.TabStop = false;
            this.cmbListRowCount.TextAlign = System.Drawing.StringAlignment.Center;
            this.cmbListRowCount.VisibleRowCount = 3;
            this.cmbListRowCount.SelectedIndexChanged += new System.EventHandler(this.cmbListRowCount_SelectedIndexChanged);
            // 
            // cmbDateRange
            // 
            this.cmbDateRange.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDateRange.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbDateRange.Location = new System.Drawing.Point(0, 0);
            this.cmbDateRange.Name = "cmbDateRange";
            this.cmbDateRange.SelectedIndex = -1;
            this.cmbDateRange.SelectedItem = null;
            this.cmbDateRange.ShowButton = false;
            this.cmbDateRange.ShowScrollbar = false;
            this.cmbDateRange.Size = new System.Drawing.Size(91, 23);
            this.cmbDateRange.TabIndex = 0;
            this.cmbDateRange.TabStop = false;
            this.cmbDateRange.TextAlign = System.Drawing.StringAlignment.Center;
            this.cmbDateRange.VisibleRowCount = 10;
            // 
            // buttPrevNoTranslate
            // 
            this.buttPrevNoTranslate.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttPrevNoTranslate.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttPrevNoTranslate.Checked = false;
            this.buttPrevNoTranslate.DisabledImage = null;
            this.buttPrevNoTranslate.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttPrevNoTranslate.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttPrevNoTranslate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttPrevNoTranslate.ForeColor = System.Drawing.Color.Black;
            this.buttPrevNoTranslate.HostedInContainer = false;
            this.buttPrevNoTranslate.Image = null;
            this.buttPrevNoTranslate.IsToggle = false;
            this.buttPrevNoTranslate.Location = new System.Drawing.Point(90, 0);
            this.buttPrevNoTranslate.Name = "buttPrevNoTranslate";
            this.buttPrevNoTranslate.NoBorder = false;
            this.buttPrevNoTranslate.Size = new System.Drawing.Size(30, 23);
            this.buttPrevNoTranslate.TabIndex = 1;
            this.buttPrevNoTranslate.Text2 = "";
            this.buttPrevNoTranslate.Transparent = true;
            // 
            // buttNextNoTranslate
            // 
            this.buttNextNoTranslate.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttNextNoTranslate.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttNextNoTranslate.Checked = false;
            this.buttNextNoTranslate.DisabledImage = null;
            this.buttNextNoTranslate.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttNextNoTranslate.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttNextNoTranslate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttNextNoTranslate.ForeColor = System.Drawing.Color.Black;
            this.buttNextNoTranslate.HostedInContainer = false;
            this.buttNextNoTranslate.Image = null;
            this.buttNextNoTranslate.IsToggle = false;
            this.buttNextNoTranslate.Location = new System.Drawing.Point(119, 0);
            this.buttNextNoTranslate.Name = "buttNextNoTranslate";
            this.buttNextNoTranslate.NoBorder = false;
            this.buttNextNoTranslate.Size = new System.Drawing.Size(30, 23);
            this.buttNextNoTranslate.TabIndex = 2;
            this.buttNextNoTranslate.Text2 = "";
            this.buttNextNoTranslate.Transparent = true;
            // 
            // buttWork
            // 
            this.buttWork.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttWork.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttWork.Checked = false;
            this.buttWork.DisabledImage = null;
            this.buttWork.Enabled = false;
            this.buttWork.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttWork.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttWork.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttWork.ForeColor = System.Drawing.Color.Black;
            this.buttWork.HostedInContainer = false;
            this.buttWork.Image = null;
            this.buttWork.IsToggle = true;
            this.buttWork.Location = new System.Drawing.Point(181, 0);
            this.buttWork.Name = "buttWork";
            this.buttWork.NoBorder = false;
            this.buttWork.Size = new System.Drawing.Size(30, 23);
            this.buttWork.TabIndex = 4;
            this.buttWork.Text2 = "";
            this.buttWork.Transparent = true;
            // 
            // buttPause
            // 
            this.buttPause.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttPause.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttPause.Checked = true;
            this.buttPause.DisabledImage = null;
            this.buttPause.Enabled = false;
            this.buttPause.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttPause.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttPause.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttPause.ForeColor = System.Drawing.Color.Black;
            this.buttPause.HostedInContainer = false;
            this.buttPause.Image = null;
            this.buttPause.IsToggle = true;
            this.buttPause.Location = new System.Drawing.Point(210, 0);
            this.buttPause.Name = "buttPause";
            this.buttPause.NoBorder = false;
            this.buttPause.Size = new System.Drawing.Size(30, 23);
            this.buttPause.TabIndex = 5;
            this.buttPause.Text2 = "";
            this.buttPause.Transparent = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // TransList
            // 
            this.TransList.BackColor = System.Drawing.SystemColors.Window;
            this.TransList.ContextMenu = this.TransListMenu;
            this.TransList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TransList.EvenColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.TransList.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.TransList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.TransList.ItemRowCount = 2;
            this.TransList.KeepConnOpen = false;
            this.TransList.LineSeparator = true;
            this.TransList.LineSeparatorStart = 120;
            this.TransList.Location = new System.Drawing.Point(0, 0);
            this.TransList.Name = "TransList";
            this.TransList.SelBackBeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TransList.SelBackEndColor = System.Drawing.Color.Empty;
            this.TransList.SelectedIndex = -1;
            this.TransList.SelectedItem = null;
            this.TransList.SelItemRowCount = 4;
            this.TransList.SelTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.TransList.ShowScrollbar = true;
            this.TransList.Size = new System.Drawing.Size(240, 208);
            this.TransList.TabIndex = 0;
            this.TransList.SecondClick += new System.EventHandler(this.TransList_SecondClick);
            // 
            // TransListMenu
            // 
            this.TransListMenu.MenuItems.Add(this.micEdit);
            this.TransListMenu.MenuItems.Add(this.micPlanDone);
            this.TransListMenu.MenuItems.Add(this.menuItem4);
            this.TransListMenu.MenuItems.Add(this.micWork);
            this.TransListMenu.MenuItems.Add(this.micPause);
            this.TransListMenu.MenuItems.Add(this.micsSepNew);
            this.TransListMenu.MenuItems.Add(this.micNewTrans);
            this.TransListMenu.MenuItems.Add(this.micNewPlan);
            this.TransListMenu.MenuItems.Add(this.menuItem5);
            this.TransListMenu.MenuItems.Add(this.micPhone);
            this.TransListMenu.MenuItems.Add(this.micSMS);
            this.TransListMenu.MenuItems.Add(this.micEmail);
            this.TransListMenu.MenuItems.Add(this.micWeb);
            this.TransListMenu.MenuItems.Add(this.micSepCancel);
            this.TransListMenu.MenuItems.Add(this.micCancel);
            this.TransListMenu.Popup += new System.EventHandler(this.TransListMenu_Popup);
            // 
            // micEdit
            // 
            this.micEdit.Text = "Edit...";
            this.micEdit.Click += new System.EventHandler(this.micEdit_Click);
            // 
            // micPlanDone
            // 
            this.micPlanDone.Text = "|PLANTRANSSING| done";
            this.micPlanDone.Click += new System.EventHandler(this.micPlanDone_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "-";
            // 
            // micWork
            // 
            this.micWork.Text = "Start timer";
            this.micWork.Click += new System.EventHandler(this.micWork_Click);
            // 
            // micPause
            // 
            this.micPause.Text = "Stop timer";
            this.micPause.Click += new System.EventHandler(this.micPause_Click);
            // 
            // micsSepNew
            // 
            this.micsSepNew.Text = "-";
            // 
            // micNewTrans
            // 
            this.micNewTrans.Text = "New |TRANSSING|...";
            this.micNewTrans.Click += new System.EventHandler(this.micNewTrans_Click);
            // 
            // micNewPlan
            // 
            this.micNewPlan.Text = "New |PLANTRANSSING|...";
            this.micNewPlan.Click += new System.EventHandler(this.micNewPlan_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "-";
            // 
            // micPhone
            // 
            this.micPhone.Text = "Call";
            this.micPhone.Click += new System.EventHandler(this.micPhone_Click);
            // 
            // micSMS
            // 
            this.micSMS.Text = "SMS";
            this.micSMS.Click += new System.EventHandler(this.micSMS_Click);
            // 
            // micEmail
            // 
            this.micEmail.Text = "E-mail";
            this.micEmail.Click += new System.EventHandler(this.micEmail_Click);
            // 
            // micWeb
            // 
            this.micWeb.Text = "Web";
            this.micWeb.Click += new System.EventHandler(this.micWeb_Click);
            // 
            // micSepCancel
            // 
            this.micSepCancel.Text = "-";
            // 
            // micCancel
            // 
            this.micCancel.Text = "Cancel";
            // 
            // FormListTrans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ContextMenu = this.TransListMenu;
            this.Controls.Add(this.TransList);
            this.Controls.Add(this.pnlCommand);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.pnlTimeSelect);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu1;
            this.Name = "FormListTrans";
            this.Text = "";
            this.Load += new System.EventHandler(this.FormTransList_Load);
            this.Activated += new System.EventHandler(this.FormListTrans_Activated);
            this.Resize += new System.EventHandler(this.FormListTrans_Resize);
            this.pnlCommand.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlTimeSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
