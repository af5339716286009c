/*
 * Edits one transaction record of a time-tracking database on a Windows CE form. The record covers
 * client, Att entry, project, service, start, stop and pause times, billed quantity, price, costs,
 * status flags and a signature drawing, and a parent record also carries a list of child
 * transactions. InitDataBinding pairs each column of the SqlCeResultSet with a control. Load then
 * reads the times and the service row and clears m_IsInitializing, which most change handlers
 * check before doing anything. A service change flows through FindSer, SerNrChanged and
 * ChangeVisibilitySerTypeChanged to show, hide and restack panels, while time edits go through
 * OnStartStopPauseChanged to recompute real time, billed quantity, net amount and cost result.
 * Edits that affect children set ChildTransDepChange, and the child rows are rewritten when the
 * child tab is opened or the form closes.
 */
namespace TimeTrackMobile
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.WindowsCE.Forms;

    // ******************************************************************
    internal class FormEditTrans : FormEditBase
    {
        /// <summary>
        /// One DBTask shared by every instance of this form. All database reads in this class go
        /// through it, and the static ConnClose closes its connection.
        /// </summary>
        private static DBTask m_DBTask = new DBTask();

        #region Members

        /// <summary>
        /// Set once Dispose has run, so the CloseDBConn handler is taken off the main form only on
        /// the first disposing call.
        /// </summary>
        private bool m_IsDisposed = false;

        /// <summary>
        /// Row of the main transaction list whose timer this form starts and stops. While it is
        /// null, SyncTransListDataRow does nothing and the work and pause buttons only flip
        /// fldTimerRunning.
        /// </summary>
        private TransDataRow m_TransListDataRow;    // contains DBRowNr and some data of item in TransList
                                                    // is null if transform is instantiated by clone (copy)

        // current DB row in hands
        private DateTime m_Start;
        /// <summary>
        /// With m_Start, these are the working copies of the record's times. Load cuts both to
        /// whole minutes, and real time, overnight and pause limits are computed from these fields
        /// rather than from the controls' text.
        /// </summary>
        private DateTime m_Stop;
        /// <summary>
        /// Pause as a TimeSpan. It is set from seconds by AssignPauseTime or SetPauseTimeInGUI and
        /// is taken off stop minus start when real time is computed.
        /// </summary>
        private TimeSpan m_Pause;

        // state variables to avoid endless loops when working on something:
        private bool m_HandlingfldIsTemplate = false;
        /// <summary>
        /// While a flag here is true, the matching check box handler returns at once. Each handler
        /// sets its own flag so that reverting the box does not re-enter it, and OnClosing sets all
        /// three so that closing fires none of them.
        /// </summary>
        private bool m_HandlingfldInvoiced = false;
        private bool m_HandlingfldIsDeb = false;
        /// <summary>
        /// Set by fldUser_KeyDown for every key other than the digits 0-9 (main row or number pad)
        /// and Backspace. fldUser_KeyPress reads it to swallow that character, so the meter fields
        /// take digits only.
        /// </summary>
        private bool m_NonNumberKey = false;
        /// <summary>
        /// Chooses which end SetRealTimeInGUI moves: false keeps the start and moves the stop.
        /// fldStop_Click sets it around its own update, so an enforced minimum absence time moves
        /// the start instead of the stop the user just picked.
        /// </summary>
        private bool m_SetStartInSetRealTimeInGUI = false;
        
        /// <summary>
        /// Net amount last computed by ShowNetAmount. ShowResult subtracts the costs from this
        /// cached value, so ShowNetAmount must run before the result is trusted.
        /// </summary>
        private FixedDecimal m_NetAmount = 0;

        // form member to avoid updating transform list
        // when form is only closed because no change happened
        private static bool ms_TransListNeedsUpdate = false;  


        #region ChildEditFormStuff
        /// <summary>
        /// Count of open edit forms; Load increments it and Closed decrements it, and FormCount
        /// exposes it.
        /// </summary>
        private static int m_FormCount = 0;
        /// <summary>
        /// True while the borderless child layout is applied. InitGUI checks it so that resizing
        /// and restyling happen only once for each change of mode.
        /// </summary>
        private bool m_ChildFormMoved;
        /// <summary>
        /// Designer top of pnlReal, saved in SetLookAndFeel before any restacking. MoveCtrls uses
        /// it as the base on a parent form and 0 on a child form.
        /// </summary>
        private int m_pnlRealTopSave;
        /// <summary>
        /// A child form is placed just under the menu bar and sized to the rest of the screen's
        /// working area; both values are computed in SetLookAndFeel.
        /// </summary>
        private Point m_ChildFormPos;
        private Size  m_ChildFormSize;
        /// <summary>
        /// Original location of buttTextSer. A child form moves the button into the place of the
        /// hidden buttNewSer, and a parent form puts it back here.
        /// </summary>
        private Point m_ButtTextSerPos;
        #endregion ChildEditFormStuff

        #region ClientAttProjLnk
        /// <summary>
        /// Re-entry guards for the two DBKeyChanged handlers. Each handler clears its flag while it
        /// rebuilds lists, which changes keys again, and sets it back afterwards. OnClosing clears
        /// both so that no lookups run while the form closes.
        /// </summary>
        private bool m_AllowCliTagChangeEvent = false;
        private bool m_AllowProjTagChangeEvent = false;
        /// <summary>
        /// True when the client was picked through the client search, so the project list is built
        /// from that client. False when the project was picked through the project search, so the
        /// client list is built from that project. Load starts in client mode.
        /// </summary>
        private bool m_CliSearchMode   = false;
        /// <summary>
        /// Item 0 of both lists is m_SearchDBListItem, so selecting index 0 opens a search dialog.
        /// Index 1 holds the first real entry, which InitNewCli, InitNewProj and the cancel paths
        /// fall back to.
        /// </summary>
        private ArrayList m_DBListItemCli; // display the client + select contact attention for client of this trans
        private ArrayList m_DBListItemProj;// display the projects of client + select the project
        /// <summary>
        /// Shared search entry with number -1. The DBKeyChanged handlers reject keys below 0, so
        /// this entry never reaches a database lookup.
        /// </summary>
        private DBTask.DBListItem m_SearchDBListItem;
        /// <summary>
        /// Read from IsPlanningTrans in Load. Planning rows hide the work and pause buttons and the
        /// invoiced and no-invoice boxes, and show the done box on parent forms.
        /// </summary>
        private bool  m_IsPlanTrans;

        #endregion ClientAttProjLnk

        #region TablesAndResultSets
        /// <summary>
        /// Client, project and service tables come from the main form and are shared with it;
        /// TableAtt is created for this form.
        /// </summary>
        private TableCli m_TblCli;
        private TableAtt m_TblAtt;
        private TableProj m_TblProj;
        private TableProjCon m_TblProjCon;
        private TableSer m_TblSer;
        /// <summary>
        /// Cached readers for the current service, client, project and the client's Att rows, each
        /// replaced whenever its key changes. m_RSSer must hold a row before GetSerTypeFromRS
        /// returns a real type, and CleanUp disposes all four.
        /// </summary>
        private SqlCeResultSet m_RSSer;
        private SqlCeResultSet m_RSCli;
        private SqlCeResultSet m_RSProj;
        private SqlCeResultSet m_RSAtt;
        /// <summary>
        /// Tell the DBKeyChanged handlers whether to rebuild the project or client list. InitNewCli
        /// and InitNewProj set them for one key change and then reset both to true.
        /// </summary>
        private bool m_ReloadProjDS;
        private bool m_ReloadCliDS;
        /// <summary>
        /// True when the record has a ParentNr. Child forms drop the child and notes tabs, hide the
        /// header panel and status boxes, and never update child rows.
        /// </summary>
        private bool m_IsChildForm;
        /// <summary>
        /// Table behind the child-transaction grid. It is created only when the constructor allows
        /// child edit forms, and with AllowChildEditForm off, so a child cannot open a further
        /// level.
        /// </summary>
        private TableTrans m_TblChildTrans;
        /// <summary>
        /// The grid already holds this record's children, so the next switch to the child tab need
        /// not reload it.
        /// </summary>
        private bool m_ChildTransLoaded;
        /// <summary>
        /// Both flags are set together through ChildTransDepChange, but a tab switch clears only
        /// m_ChildTransDBDirty after pushing GUI values to the children. At close, a true
        /// m_ChildTransDepChange with a false m_ChildTransDBDirty therefore means children were
        /// already rewritten from unsaved values.
        /// </summary>
        private bool m_ChildTransDepChange;
        private bool m_ChildTransDBDirty;
        #endregion TablesAndResultSets

        #region Controls
        private System.ComponentModel.IContainer components;
        private Panel pnlPricing;
        private Label lblSumAmount;
        private TextBox fldSerDiscount;
        private Label lblUnitPrice;
        private Label lblDiscount;
        private Label txtSumAmount;
        private TextBox fldSerPrice;
        private Panel pnlUserFields;
        private Label lblMeter;
        private TextBox fldUser2;
        private TextBox fldUser1;
        private Panel pnlReal;
        private Label lblReal;
        private Label txtReal;
        private Label lblStop;
        private LinkLabel fldStop;
        private Label lblStart;
        private LinkLabel fldStart;
        private Label lblPause;
        private LinkLabel fldPause;
        private Label lblMeterDiff;
        private Panel pnlDeb;
        private LinkLabel fldDebQuantity;
        private CheckBox fldIsDeb;
        private Panel pnlStatus;
        private CheckBox fldInvoiced;
        private CheckBox fldNormNoInvoice;
        private CheckBox fldChecked;
        private CheckBox fldPlanDone;
        private Panel pnlTop;
        private TextBox fldComment;
        private Label lblSer;
        private Label lblProj;
        private Label lblCli;
        private Label lblPerson;
        private ImageButton buttTextSer;
        private ImageButton buttPropAtt;
        private ImageButton buttNewAtt;
        private ImageButton buttPropSer;
        private ImageButton buttPropProj;
        private ImageButton buttPropCli;
        private LinkLabel fldSer;
        private ComboList fldProj;
        private ComboList fldCli;
        private ComboList fldAtt;
        private ImageButton buttNewSer;
        private ImageButton buttNewProj;
        private ImageButton buttNewCli;
        private CheckBox fldIsTemplate;
        private ImageButton buttPause;
        private ImageButton buttWork;
        private Panel pnlImage;
        private Panel pnlNoteCmds;
        private ImageButton buttClear;
        private Signature fldImage;
        private ComboClone cmbPen;
        private ComboClone cmbPenWidth;
        private TextBox fldUnit;
        private ComboList fldSerType;
        private CheckBox fldTimerRunning;
        private CheckBox fldAlwaysSameTime;
        private Label lblSerCostTotal;
        private Label lblUserCostTotal;
        private CheckBox fldCostsPayedByUser;
        private Label txtResult;
        private Label lblResult;
        private Label lblSerFixCost;
        private TextBox fldSerFixCost;
        private TextBox fldSerCostPerUnit;
        private TextBox fldUserCostPerHour;
        private Label txtSerCostTotal;
        private Label txtUserCostTotal;
        private Label lblSerCostPerUnit;
        private Label lblUserCostPerHour;
        private Label txtSumAmount2;
        private Label lblSumAmount2;
        private Panel pnlChildTrans;
        private Panel pnlChildButts;
        private ImageButton buttEdit;
        private ImageButton buttNew;
        private ImageButton buttDel;
        private TransRecordList fldChildTrans;
        private Label lblEditTransCap;
        private Panel pnlEditTransCap;
        private Label label1;
        private Label lblLongPressHlp;
        private ImageButton buttRealToDeb;
        #endregion Controls
        #endregion Members

        #region Construction

        // set the input mode of a text box
        protected void SetInputMode(TextBox tb)
        {
            // Builds a native window message aimed at the text box's handle and sends it
            // synchronously through MessageWindow.SendMessage. The message code and the mode value
            // are passed unchanged in Msg and LParam, with WParam zero.
            IntPtr mode = (IntPtr)2;
            Microsoft.WindowsCE.Forms.Message msg = new Microsoft.WindowsCE.Forms.Message();
            msg.HWnd = tb.Handle;
            msg.Msg = 222;
            msg.WParam = IntPtr.Zero;
            msg.LParam = mode;
            MessageWindow.SendMessage(ref msg);
        }

        // for Windows Forms designer
        internal FormEditTrans()
        {
            // Only the controls are built; no record is bound and no database objects are created.
            InitializeComponent();
        }

        // construct Form with database recordset for editing
        internal FormEditTrans(SqlCeResultSet editRS, bool allowChildEditForm)
        {
            // The whole build runs with m_IsInitializing set, so change events raised by
            // InitializeComponent, anchoring and binding are ignored. Any failure releases the
            // result sets through CleanUp and is rethrown, and the progress display is closed in
            // every case.
            try
            {
                // declare to prevent change event handling
                m_IsInitializing = true;

                Cursor.Current = Cursors.Default;
                ProgressForm.Step();

                InitializeComponent();

                // The four stacked panels are anchored to top, left and right so that they widen
                // with the form; MoveCtrls later changes only their Top values.
                SuspendLayout();
                AnchorStyles anc = AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
                pnlTop.Anchor = pnlReal.Anchor 
                              = pnlDeb.Anchor 
                              = pnlStatus.Anchor 
                              = pnlPricing.Anchor = anc;
                // On the notes tab the pen controls sit docked at the bottom and the drawing panel
                // fills the rest.
                pnlNoteCmds.Dock = DockStyle.Bottom;
                pnlImage.Dock = DockStyle.Fill;
                ResumeLayout();

                // Must run before any layout change, because it saves pnlReal.Top and
                // buttTextSer's location as the base positions.
                SetLookAndFeel();
                // Without allowChildEditForm, m_TblChildTrans stays null and the grid gets no
                // table.
                if (allowChildEditForm)
                {
                    // set before dataBinding to have same scrollpos as main db
                    m_TblChildTrans = new TableTrans(true, fldChildTrans);
                    m_TblChildTrans.AllowChildEditForm = false;
                    fldChildTrans.SetTable(m_TblChildTrans);
                }

                // must be called after initializing m_TblChildTrans
                TTSystem.GetMainForm().CloseDBConn += new System.EventHandler(FormEditTrans_CloseDBConn);

                // Creates the list buffers and the search entry and picks up the shared tables
                // before InitDataBinding and later handlers use them.
                InitDBRelated();
                InitDrawControl();

                // dirty trick to avaid long load time because of sorting the clients
                m_CliSearchMode = true;
                // The reload flags start true so that the first client key change builds the
                // client, Att and project lists.
                m_ReloadCliDS = true;
                m_ReloadProjDS = true;

                InitDataBinding(editRS);
                ProgressForm.Step();
                // to have 8 digit in distance input fields
                fldUser1.MaxLength = 8;
                fldUser2.MaxLength = 8;
            }
            catch (Exception ex)
            {
                CleanUp();
                throw ex;
            }
            finally
            {
                ProgressEnd();
            }
        }

        /// <summary>
        /// The main form raises CloseDBConn before closing its connection, and the child grid
        /// closes its own connection in response.
        /// </summary>
        private void FormEditTrans_CloseDBConn(object sender, EventArgs e)
        {
            fldChildTrans.ConnClose(true); 
        }

        private void InitDataBinding(SqlCeResultSet editRS)
        {   
            // Each field object pairs a column of editRS with one control. The pairs collect in
            // m_TblCols, which the base class binds to m_RSView during Load.
            m_TblCols.Add(new FieldTextBox(TableTrans.COL.Comment, fldComment, editRS));

            m_TblCols.Add(new FieldComboListInt64Tag(TableTrans.COL.CliNr, fldCli, editRS));
            m_TblCols.Add(new FieldComboListSelectedValue(TableTrans.COL.AttNr, fldAtt, editRS));
            m_TblCols.Add(new FieldComboListInt64Tag(TableTrans.COL.ProjNr, fldProj, editRS));
            m_TblCols.Add(new FieldLinkLabel(TableTrans.COL.SerText, fldSer, editRS));
            m_TblCols.Add(new FieldDateTime(TableTrans.COL.Start, fldStart, editRS));
            m_TblCols.Add(new FieldDateTime(TableTrans.COL.Stop, fldStop, editRS));
            m_TblCols.Add(new FieldElapsedTime(TableTrans.COL.PauseTime, fldPause, false, editRS));

            // fldSer is bound twice: its text to SerText and its Tag to SerNr. Renaming through
            // buttTextSer therefore changes only the text, not the service number.
            m_TblCols.Add(new FieldLinkLabelInt64Tag(TableTrans.COL.SerNr, fldSer, false, editRS));
            // The billed quantity lives in fldDebQuantity.Tag as a whole number, which
            // GetDebQuantityFromGUI unboxes as a long.
            m_TblCols.Add(new FieldLinkLabelInt64Tag(TableTrans.COL.DebQuantity, fldDebQuantity, true, editRS)); // debquantity as int not as number

            // ValueMember "Type" makes SelectedValue the type string that GetSerTypeFromGUI
            // returns. SelectedIndex -1 leaves the box empty until a value is assigned.
            m_TblCols.Add(new FieldComboListSelectedValue(TableTrans.COL.SerType, fldSerType, editRS));
            fldSerType.DisplayMember = "ShortCaption";
            fldSerType.ValueMember = "Type";
            fldSerType.DataSource = TTSerType.SerTypes;
            fldSerType.SelectedIndex = -1;

            // Meter readings accept 0 to 99999999, which matches the eight-character MaxLength set
            // in the constructor.
            m_TblCols.Add(new FieldIntRange(TableTrans.COL.User1, fldUser1, 0, 99999999, 8, editRS));
            m_TblCols.Add(new FieldIntRange(TableTrans.COL.User2, fldUser2, 0, 99999999, 8, editRS));
            // Discount may run from -100 to 100 percent.
            m_TblCols.Add(new FieldDecimalRange(TableTrans.COL.SerDiscount, fldSerDiscount, "f", -100, 100, editRS));
            m_TblCols.Add(new FieldCurrency(TableTrans.COL.SerPrice, fldSerPrice, editRS));
            m_TblCols.Add(new FieldCheckBox(TableTrans.COL.IsDeb, fldIsDeb, false, editRS));
            m_TblCols.Add(new FieldTextBox(TableTrans.COL.Unit, fldUnit, editRS));
            m_TblCols.Add(new FieldCheckBox(TableTrans.COL.Invoiced, fldInvoiced, false, editRS));
            m_TblCols.Add(new FieldCheckBox(TableTrans.COL.NormNoInvoice, fldNormNoInvoice, false, editRS));
            m_TblCols.Add(new FieldCheckBox(TableTrans.COL.PlanDone, fldPlanDone, false, editRS));
            m_TblCols.Add(new FieldCheckBox(TableTrans.COL.Checked, fldChecked, false, editRS));
            m_TblCols.Add(new FieldCheckBox(TableTrans.COL.IsPlanningTemplate, fldIsTemplate, false, editRS));
            // field for signed image
            m_TblCols.Add(new FieldImage(TableTrans.COL.UserSignature, fldImage, editRS));
            // costs
            m_TblCols.Add(new FieldCurrency(TableTrans.COL.UserCostPerHour, fldUserCostPerHour, editRS));
            m_TblCols.Add(new FieldCurrency(TableTrans.COL.SerCostPerUnit, fldSerCostPerUnit, editRS));
            m_TblCols.Add(new FieldCurrency(TableTrans.COL.SerFixCost, fldSerFixCost, editRS));            
            m_TblCols.Add(new FieldCheckBox(TableTrans.COL.CostsPayedByUser, fldCostsPayedByUser, false, editRS));
            m_TblCols.Add(new FieldCheckBox(TableTrans.COL.AlwaysSameTime, fldAlwaysSameTime, false, editRS));
            m_TblCols.Add(new FieldCheckBox(TableTrans.COL.TimerRunning, fldTimerRunning, false, editRS));  
        }

        private void InitDrawControl()
        {
            // The order of the items fixes their indexes: colour index 0 is black, and width index
            // 1 (2 pixels) is chosen on VGA screens, index 0 (1 pixel) elsewhere.
            cmbPen.SuspendLayout();
            cmbPen.Items.Add(new PenObject(Properties.Resources.strColorBlack, Color.Black));
            cmbPen.Items.Add(new PenObject(Properties.Resources.strColorWhite, Color.White));
            cmbPen.Items.Add(new PenObject(Properties.Resources.strColorBlue, Color.Blue));
            cmbPen.Items.Add(new PenObject(Properties.Resources.strColorRed, Color.Red));
            cmbPen.Items.Add(new PenObject(Properties.Resources.strColorGreen, Color.Green));
            cmbPen.ResumeLayout();
            cmbPenWidth.SuspendLayout();
            cmbPenWidth.Items.Add(new PenWidthObject(Properties.Resources.strPixel1, 1));
            cmbPenWidth.Items.Add(new PenWidthObject(Properties.Resources.strPixel2, 2));
            cmbPenWidth.Items.Add(new PenWidthObject(Properties.Resources.strPixel4, 4));
            cmbPenWidth.Items.Add(new PenWidthObject(Properties.Resources.strPixel8, 8));
            cmbPenWidth.Items.Add(new PenWidthObject(Properties.Resources.strPixel16, 16));
            cmbPenWidth.ResumeLayout();
            // These selections happen while m_IsInitializing is set, so
            // ImageCombo_SelectedIndexChanged skips them; Load calls it once afterwards to apply
            // the chosen pen.
            cmbPen.SelectedIndex = 0;
            cmbPenWidth.SelectedIndex = TTSystem.IsVGA() ? 1 : 0;
        }

        private void ImageCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // if we are initialized, we can assign the new values (comboboxes write their values there)
            if (!m_IsInitializing)
            {
                // Both combo boxes share this handler. The colour box supplies the PenObject's
                // pen, and the selected width is then written onto that same pen.
                fldImage.Pen = ((PenObject)cmbPen.SelectedItem).Pen;
                fldImage.Pen.Width = ((PenWidthObject)cmbPenWidth.SelectedItem).Width;
            }
        }

        private void InitDBRelated()
        {            
            ProgressForm.Step();

            // Capacities are only hints: the client list usually holds the search entry plus one
            // client, while the project list can hold many.
            m_DBListItemCli = new ArrayList(5);
            m_DBListItemProj = new ArrayList(100);

            m_SearchDBListItem = new DBTask.DBListItem(-1, Properties.Resources.strSearchEllipses); 

            m_TblCli = TTSystem.GetMainForm().TableCli;
            m_TblAtt = new TableAtt();
            m_TblProj = TTSystem.GetMainForm().TableProj;
            m_TblProjCon = new TableProjCon();
            m_TblSer = TTSystem.GetMainForm().TableSer;
        }

        #region FormBase

        protected void FormEditTrans_Load(object sender, System.EventArgs e)
        {
            // Counted here and released in FormEditTrans_Closed, so FormCount reflects forms that
            // actually loaded.
            FormEditTrans.m_FormCount++;

            Cursor.Current = Cursors.Default;
            try
            {
                // declare to prevent change event handling
                m_IsInitializing    = true;
                // Clears the guard flags that OnClosing sets, so handlers work again if the form
                // is loaded anew.
                m_HandlingfldIsDeb = false;
                m_HandlingfldIsTemplate = false;
                m_HandlingfldInvoiced = false;

                m_ChildTransLoaded = false;

                // The readers are cleared so that GetSerTypeFromRS reports no service until
                // FindSer loads one.
                m_RSCli = null;
                m_RSAtt = null;
                m_RSProj = null;
                m_RSSer = null;

                // A non-null ParentNr makes this a child form; InitGUI needs the flag to choose
                // the tab set and layout.
                m_IsChildForm = !Convert.IsDBNull(m_RS[TableTrans.COL.ParentNr]);

                InitGUI(); // for child edit form

                m_IsPlanTrans = m_RS.GetBoolean(TableTrans.COL.IsPlanningTrans); 
                // Start, Stop, Pause, its retrieved and assigned earliest
                m_Start = TTSystem.TruncateDT2WholeMinutes(m_RS.GetDateTime(TableTrans.COL.Start));
                // Times are cut to whole minutes and written back into the record, so the record
                // and m_Start and m_Stop agree before any real time is computed. FindSer then
                // loads the service without touching GUI fields, so bound values are not replaced
                // by service defaults.
                m_RS.SetDateTime(TableTrans.COL.Start, m_Start);
                m_Stop = TTSystem.TruncateDT2WholeMinutes(m_RS.GetDateTime(TableTrans.COL.Stop));
                m_RS.SetDateTime(TableTrans.COL.Stop, m_Stop);
                AssignPauseTime(m_RS.GetInt32(TableTrans.COL.PauseTime));
                // m_RSSer must be retrieved from database before
                FindSer(m_RS.GetInt64(TableTrans.COL.SerNr), false);

                ProgressForm.Step();

                // Client mode with both reload flags on, so a client key change coming from the
                // binding builds all three lists.
                m_AllowCliTagChangeEvent = true;
                m_AllowProjTagChangeEvent = true;
                m_CliSearchMode = true;
                m_ReloadCliDS = true;
                m_ReloadProjDS = true;

                m_RSView = m_RS.ResultSetView;
                BindTableColumns2Controls(m_RSView);

                ProgressForm.Step();

                // now we are ready
                m_IsInitializing = false;

                // occured after event handling was turned on, so we need to initialize the controls
                if (IsNew)
                {
                    // means we are pasting a copied row: so write values of boundaries and compare new stuff
                    char ser = GetSerTypeFromRS();
                    // For a new row of count type, the billed quantity starts at 100 before
                    // SerNrChanged(true) applies the service defaults.
                    if (ser == TableSer.TYPE_COUNT)
                    {
                        SetDebQuantityInGUI(100);
                    }
                    // here we set the defaults for DebQuantity and Real-Time
                    SerNrChanged(true); 
                }
                else
                {
                    // display things that are not setted by changing controls
                    fldDebQuantity.Text = TableTrans.DebQuantityAsString(m_RS, fldUnit.Text);
                    // An existing row only has its displays refreshed. UpdateDebQuantity(false,
                    // false, false) changes no value; it just sets billing visibility and the net
                    // amount.
                    UpdateDebQuantity(false, false, false);
                    ShowRealTime();
                    ShowMeterDiff();
                    // set work/pause buttons
                    SetButtWorkPauseState();
                }
                
                // after this, we need OneMinuteElapsed event to update the timer
                if (!m_IsChildForm)
                {
                    // Only parent forms refresh their children's timers each minute; Closed
                    // detaches the same handler.
                    TTSystem.GetMainForm().OneMinuteElapsed    += new EventHandler(FormEditTrans_OneMinuteElapsed);
                }

                TransRecordList transList = TTSystem.GetMainForm().TransList;

                // Applies the pen selected during initialization, now that the handler no longer
                // skips.
                ImageCombo_SelectedIndexChanged(null, EventArgs.Empty);

                // Reassigns the current tab so that the child-list handling in
                // tabCtrl_SelectedIndexChanged_1 can run now that initialization is off.
                tabCtrl.SelectedIndex = tabCtrl.SelectedIndex; // to init child trans
                
                // Autostart applies only to a new row that is neither planning nor template, whose
                // service type has real time, and only when TTSystem.TimerOnNew is set. It acts as
                // a click on the work button.
                if (IsNew && !m_IsPlanTrans && !fldIsTemplate.Checked && TTSystem.TimerOnNew && TableSer.TypeHasRealTime(GetSerTypeFromRS()))
                {   // autostart timer after construction
                    ButtWorkPause_Click(buttWork, EventArgs.Empty);
                }

                // set focus to client (if user repeatedly pushes enter, the focus is not removed from menu otherwise)
                fldCli.Focus();
                // Loading sets controls whose handlers mark ChildTransDepChange. Clearing it here
                // means only later edits make the children dirty.
                ChildTransDepChange = false;
            }
            catch (Exception ex)
            {
                // Any failure during load releases the cached result sets before the exception is
                // rethrown.
                CleanUp();
                throw ex;
            }
            finally
            {
                ProgressEnd();
                m_IsInitializing = false; // if not undone by exception        
            }
        }

        /// <summary>
        /// Refreshes running child rows once a minute, and only on a parent form that has children.
        /// </summary>
        private void FormEditTrans_OneMinuteElapsed(object sender, EventArgs e)
        {
            // update the groupboxtext 
            if (!m_IsChildForm && fldChildTrans.Items.Count > 0)
            {
                fldChildTrans.UpdateAllTimedTransactions();
            }
        }
        
        private void SyncTransListDataRow()
        {
            // Pushes fldTimerRunning to the list row. Starting lets the row update start, stop and
            // pause by reference and returns whether the timer really runs. Stopping returns
            // success and yields the new stop time. Start and stop are then shown without the
            // change event and the pause with it, so real time and billed quantity are recomputed
            // once.
            if (m_TransListDataRow != null)
            {
                // to set timer state
                if (fldTimerRunning.Checked) // timers shall be running, so let us start em
                {
                    fldTimerRunning.Checked = m_TransListDataRow.StartTimerUpdateDBTable(ref m_Start, ref m_Stop, ref m_Pause, m_RSSer, this.fldIsDeb.Checked, this.fldIsTemplate.Checked, this.fldInvoiced.Checked);
                    if (fldTimerRunning.Checked) // then we must be sure we display the current start time
                    {
                        // without constructing new object
                        SetStartTimeInGUI(m_Start, false);
                        SetStopTimeInGUI(m_Stop, false);
                        SetPauseTimeInGUI(TTSystem.TimeSpan2Seconds(m_Pause), true);
                    }
                }
                else // timers has been stopped, so just stop the timer and get the resulting stop time
                {
                    fldTimerRunning.Checked = !m_TransListDataRow.StopTimerUpdateDBTable(ref m_Stop);
                    SetStopTimeInGUI(m_Stop, true);
                }
                SetButtWorkPauseState();
            }
        }

        internal TransDataRow TransListDataRow
        {
            set 
            { 
                m_TransListDataRow = value;
                // Assigning the row syncs the timer at once, so a row whose timer box is checked
                // starts counting as soon as it is attached.
                SyncTransListDataRow();
            }
        }

        /// <summary>
        /// When the list changes the selected row's times, the form takes that stop time and copies
        /// the resulting real time into the billed quantity.
        /// </summary>
        public void TransList_OnSelectedTransTimesChanged(TransDataRow dataRow)
        {
            // just update the stop/pause times to the ones in dataRow
            SetStopTimeInGUI(dataRow.Stop, true);
            // and take the current stopTimeGUI as new debQuantity
            AssignRealToDeb();
        }

        protected internal override void CleanUp()
        {
            // Combo data sources are detached before the readers behind them are disposed. Every
            // catch block in this form calls this before rethrowing.
            RemoveAllCAPDS();
            FormBase.DisposeObject(m_RSCli);
            FormBase.DisposeObject(m_RSAtt);
            FormBase.DisposeObject(m_RSProj);
            FormBase.DisposeObject(m_RSSer);
        }

        private void FormEditTrans_Closed(object sender, System.EventArgs e)
        {
            // Child forms neither listen to the minute tick nor update child rows, so they skip
            // this block.
            if (!m_IsChildForm)
            {
                TTSystem.GetMainForm().OneMinuteElapsed    -= new EventHandler(FormEditTrans_OneMinuteElapsed);
                
                try
                {
                    // OK with pending child edits rewrites the children from the saved record.
                    // Cancel after a tab switch already pushed unsaved values
                    // (m_ChildTransDepChange set but m_ChildTransDBDirty cleared) rewrites them
                    // from the record to undo that push.
                    if ((this.DialogResult == DialogResult.OK && m_ChildTransDBDirty)  ||  
                        (this.DialogResult == DialogResult.Cancel && m_ChildTransDepChange && !m_ChildTransDBDirty))
                    {
                        UpdateChildTrans(true);
                        ms_TransListNeedsUpdate = true; // for sync fields
                    }
                }
                catch (Exception ex)
                {
                    TTSystem.ShowException(ex);
                }
            }

            buttWork.Checked = false; // does stop the timer
            buttPause.Checked = true;
            // save last meter reading
            if (pnlUserFields.Visible && TTSystem.AutoSetMeter)
            {
                try
                {
                    // Only a larger reading replaces KEY_LASTMETER. A non-numeric field or an
                    // empty setting makes Convert.ToInt64 throw FormatException, which is ignored.
                    // Example: stored 12000 and field 12150 stores 12150, while a field of 11900
                    // leaves 12000.
                    long curVal = Convert.ToInt64(fldUser2.Text);
                    long lastVal = Convert.ToInt64(TTSystem.GetSettingAsString(TTSystem.PersistKeyEnum.KEY_LASTMETER));
                    if (curVal > lastVal)
                    {
                        TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_LASTMETER, fldUser2.Text);
                    }
                }
                catch (FormatException) {}
            }

            // Balances the increment in Load.
            FormEditTrans.m_FormCount--;
            CleanUp();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            DialogResult dlgRes = this.DialogResult;
            // Rounding is offered only on OK and only when no timer is running. CheckRounding
            // returns Yes or No to close (Yes after rounding) and Cancel to keep the form open.
            if (dlgRes == DialogResult.OK && !fldTimerRunning.Checked)
            {
                dlgRes = CheckRounding();
                if (dlgRes == DialogResult.Cancel) 
                {
                    e.Cancel = true;
                }
            } 
            if (!e.Cancel)
            {
                // Key events and check box handlers are switched off before the base class closes,
                // so control changes during closing trigger no lookups or prompts.
                m_AllowCliTagChangeEvent = false;
                m_AllowProjTagChangeEvent = false;
                m_HandlingfldIsDeb = true;
                m_HandlingfldIsTemplate = true;
                m_HandlingfldInvoiced = true;

                base.OnClosing(e);                    
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The event detach runs only on the first disposing call, because m_IsDisposed is set
            // right after.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (!m_IsDisposed)
            {
                if (disposing)
                {
                    TTSystem.GetMainForm().CloseDBConn -= new System.EventHandler(FormEditTrans_CloseDBConn);
                }
            }
            m_IsDisposed = true;
            base.Dispose(disposing);
        }
        #endregion FormBase


        //
        #region TimerHandling
        private bool IsPaused(out bool Restart)
        {
            // Only a running timer needs confirmation. If the user agrees, the timer is paused,
            // and Restart tells the caller to start it again after its change. The return value is
            // true when the pause button is checked, that is when no timer runs.
            Restart = false;
            if (buttWork.Checked)
            {
                if (TTSystem.QBoxYesNo(Properties.Resources.strNoTimerFieldChangeNotAllowed))
                {
                    ButtWorkPause_Click(buttPause, EventArgs.Empty);
                    Restart = buttPause.Checked;
                }
            }
            return buttPause.Checked;
        }

        private void SetButtWorkPauseState()
        {
            // The buttons show only for service types with real time on rows that are neither
            // planning, template nor invoiced.
            bool visible = TableSer.TypeHasRealTime(GetSerTypeFromRS()) 
                                     && !m_IsPlanTrans 
                                     && !fldIsTemplate.Checked
                                     && !fldInvoiced.Checked;
            buttWork.Visible = visible;
            buttPause.Visible = visible;
            // Work mirrors fldTimerRunning and pause is its opposite, even while both are hidden,
            // which IsPaused relies on.
            buttWork.Checked = fldTimerRunning.Checked;
            buttWork.Refresh();
            buttPause.Checked = !buttWork.Checked;
            buttPause.Refresh();
        }

        private void ButtWorkPause_Click(object sender, EventArgs e)
        {
            // The sender decides the new running state. The buttons are set before and after
            // SyncTransListDataRow, because the list row may refuse to start and clear
            // fldTimerRunning again.
            fldTimerRunning.Checked = (sender == buttWork);
            SetButtWorkPauseState(); // set after setttig timer running state
            SyncTransListDataRow();
            SetButtWorkPauseState();
        }
        #endregion TimerHandling

        #region ClientAttProjHandling
        private void InitCliAttProjDataBinding()
        {
            // Each data source is detached before its display and value members change. Client and
            // project combos are reset only when their list will be rebuilt, so the other side
            // keeps its items.
            if (m_ReloadCliDS)
            {
                fldCli.DataSource = null;
                fldCli.DisplayMember = m_TblCli.ListDisplayMember();
                fldCli.ValueMember = m_TblCli.ListValueMember();
            }

            fldAtt.DataSource = null;
            fldAtt.DisplayMember = m_TblAtt.ListDisplayMember();
            fldAtt.ValueMember = m_TblAtt.ListValueMember();

            if (m_ReloadProjDS)
            {
                fldProj.DataSource = null;
                fldProj.DisplayMember = m_TblProj.ListDisplayMember();
                fldProj.ValueMember = m_TblProj.ListValueMember();
            }
        }

        private void RemoveAllCAPDS()
        {
            // Null checks allow CleanUp to run from a failed constructor before
            // InitializeComponent has created the combos.
            if (null != fldCli)
            {
                fldCli.DataSource = null;
                fldCli.SelectedValue = null;
                fldCli.Text = string.Empty;
            }
            if (null != fldAtt)
            {
                fldAtt.DataSource = null;
                fldAtt.DBKey = -1;
                fldAtt.Text = string.Empty;
            }
            if (null != fldProj)
            {
                fldProj.DataSource = null;
                fldProj.SelectedValue = null;
                fldProj.Text = string.Empty;
            }
        }

        private void fldCli_DBKeyChanged(object sender, System.EventArgs e)
        {
            // The guard is cleared for the whole lookup, because rebuilding lists below changes
            // fldCli's key again.
            if (m_AllowCliTagChangeEvent)
            {
                m_AllowCliTagChangeEvent = false;
                try
                {
                    ChildTransDepChange = true;
                    long CliNr = fldCli.DBKey;
                    // A key below 0 (nothing chosen, or the search entry) raises
                    // strUnknownCliOrAtt, as does a client number with no row.
                    if (CliNr >= 0)
                    {
                        // get all information about given client
                        FormBase.DisposeObject(m_RSCli);
                        m_RSCli = m_DBTask.ExecuteResultSet(Convert.ToInt64(CliNr), m_TblCli.Name,
                                                            DBTask.DBTASK_RS_TYPE.READER, true);
                        if (null == m_RSCli || !m_RSCli.Read())
                        {
                            throw new Exception(TTSystem.ResourceManager.GetString("strUnknownCliOrAtt"));
                        }

                        // In client mode the client list shrinks to search entry plus this client,
                        // and the Att and, if requested, project lists are rebuilt from it. In
                        // project mode only the selection is set and the Att list is rebuilt with
                        // nothing selected.
                        if (m_CliSearchMode)
                        {
                            // client display and selection
                            InitCliAttProjDataBinding();
                            CreateSingleCliDS(CliNr);
                            CreateAttDS(CliNr);
                            if (m_ReloadProjDS)
                            {
                                CreateProjDSFromCli(CliNr);
                            }
                        }
                        else
                        {
                            // client display only
                            fldCli.SelectedValue = CliNr; // keep it - is for project searching
                            CreateAttDS(CliNr);
                            fldAtt.SelectedIndex = -1;
                        }
                        // Price and discount depend on client, service and project, so they are
                        // recomputed after every client change.
                        GetPriceAndDiscountUpdateGUI();
                    }
                    else
                    {
                        throw new Exception(TTSystem.ResourceManager.GetString("strUnknownCliOrAtt"));
                    }
                }
                catch (Exception ex)
                {
                    CleanUp();
                    throw ex;
                }
                m_AllowCliTagChangeEvent = true; // restored
            }
        }

        private void CreateProjDSFromCli(Int64 CliNr)
        {
            // we define:
            // the trans project is listed first
            // the client projects
            // the all projects
            m_DBListItemProj.Clear();
            // Order before sorting: search entry; the transaction's own project when the client is
            // unchanged and that project is found; the client's projects; then the rest.
            // hasTransProj keeps the own project from being added twice.
            m_DBListItemProj.Add(m_SearchDBListItem);

            SqlCeResultSet rs = null;
            bool hasTransProj = false;
            Int64 transProjNr = m_RS.GetInt64(TableTrans.COL.ProjNr); 
            Int64 transCliNr  = m_RS.GetInt64(TableTrans.COL.CliNr);
            // is the trans project related to a different client project?
            if (CliNr == transCliNr)
            {
                // Looks up the stored project only when the requested client equals the record's
                // client; column 4 of that row becomes the caption.
                rs = m_DBTask.ExecuteResultSet(m_TblProj.ListSelectCommandPK(transProjNr), DBTask.DBTASK_RS_TYPE.READER, true);
                if (null != rs)
                {
                    hasTransProj = rs.Read();
                    if (hasTransProj)
                    {
                        // add the transProj to the list
                        m_DBListItemProj.Add(new DBTask.DBListItem(transProjNr, rs.GetString(4))); // name set to caption
                    }
                }
            }
            FormBase.DisposeObject(rs);
            
            // then first select all projects associated to client
            rs = m_DBTask.ExecuteResultSet(m_TblProj.ClientProjsSelectCommand(CliNr), DBTask.DBTASK_RS_TYPE.READER, true);
            if (null != rs)
            {
                while (rs.Read())
                {
                    Int64 projNr = rs.GetInt64(0);
                    // The flag in column 2 drops a client project from this list. The
                    // transaction's own project, added earlier, stays even when flagged.
                    bool  HideDone = rs.GetBoolean(2); 
                    // only add if not trans project and its not marked to hide for employee
                    if (!hasTransProj || projNr != transProjNr)
                    {
                        if (!HideDone)
                        {
                            m_DBListItemProj.Add(new DBTask.DBListItem(projNr, rs.GetString(1)));
                        }
                    }
                }
            }
            FormBase.DisposeObject(rs);

            // then select all other visible projects for this emp
            rs = m_DBTask.ExecuteResultSet(m_TblProj.AllProjsSelectCommand(CliNr), DBTask.DBTASK_RS_TYPE.READER, true);
            if (null != rs)
            {
                while (rs.Read())
                {
                    Int64 projNr = rs.GetInt64(0);
                    // only add if not trans project
                    if (!hasTransProj || projNr != transProjNr)
                    {
                        m_DBListItemProj.Add(new DBTask.DBListItem(rs.GetInt64(0), rs.GetString(1)));
                    }
                }
            }
            FormBase.DisposeObject(rs);

            // Sorting from index 1 keeps the search entry first. With only the search entry
            // present, the range is empty and nothing moves.
            m_DBListItemProj.Sort(1, m_DBListItemProj.Count-1, new DBTask.DBListItemComparer());
            // assign lists to controls
            bool allowChangeEv = m_AllowProjTagChangeEvent; 
            m_AllowProjTagChangeEvent = false;
            fldProj.DataSource = m_DBListItemProj;
            m_AllowProjTagChangeEvent = allowChangeEv;  
        }

        private void fldAtt_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChildTransDepChange = true;
        }

        private void CreateAttDS(Int64 CliNr)
        {
            // A FULL result set is requested here, unlike the readers elsewhere, because the combo
            // binds to its ResultSetView. A null result leaves the Att box without items.
            FormBase.DisposeObject(m_RSAtt);
            m_RSAtt = m_DBTask.ExecuteResultSet(m_TblAtt.DBListItemSelectCommand(CliNr),
                                                DBTask.DBTASK_RS_TYPE.FULL, true);
            if (null != m_RSAtt)
            {
                fldAtt.DataSource = m_RSAtt.ResultSetView;
            }
            else
            {
                fldAtt.DataSource = null;
            }
        }

        private void CreateSingleCliDS(Int64 CliNr)
        {
            // Builds a two-item list, search entry plus this client, and selects the client. A
            // client number with no row raises strUnknownCliOrAtt.
            using (SqlCeResultSet rs = m_DBTask.ExecuteResultSet(m_TblCli.DBListItemSelectCommand(CliNr),
                                                                 DBTask.DBTASK_RS_TYPE.READER, true))
            {
                if (rs.Read())
                {
                    m_DBListItemCli.Clear();
                    m_DBListItemCli.Add(m_SearchDBListItem);
                    m_DBListItemCli.Add(new DBTask.DBListItem(CliNr, rs.GetString(1)));
                    fldCli.DataSource = m_DBListItemCli;
                    fldCli.SelectedValue = CliNr;
                }
                else
                {
                    throw new Exception(TTSystem.ResourceManager.GetString("strUnknownCliOrAtt"));
                }
            }
        }

        private bool fldCli_ClickHandled(object sender)
        {
            // In client mode a click selects the search entry, which opens the client search
            // through fldCli_SelectedIndexChanged. The return value tells ComboList that the click
            // was handled.
            if (m_CliSearchMode)
            {
                fldCli.SelectedIndex = 0;
            }
            return m_CliSearchMode;
        }

        private void fldCli_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_AllowCliTagChangeEvent)
                {
                    // Index 0 is the search entry: selecting it switches to client mode and opens
                    // the client list.
                    if (fldCli.SelectedIndex == 0)
                    {   // search selected
                        m_CliSearchMode = true;
                        long NewCliNr = -1;
                        bool ForgetProjTransable = false;
                        // On OK the chosen client is applied. On cancel the client at index 1 is
                        // applied again, which rebuilds the lists in client mode around the
                        // previous client.
                        if (TTSystem.GetMainForm().OnShowListCli(true, ref NewCliNr, ref ForgetProjTransable) == DialogResult.OK)
                        {
                            // there a new client selected 
                            InitNewCli(NewCliNr, true) ;                        
                        }
                        else
                        {
                            // no new client selected
                            InitNewCli(((DBTask.DBListItem)m_DBListItemCli[1]).nr, true);        
                        }
                    }
                    else
                    {
                        // general selection of client
                        if (!m_CliSearchMode)
                        {
                            // In project mode the client list came from the project, so picking an
                            // entry sets the key directly and fires fldCli_DBKeyChanged.
                            fldCli.DBKey = (Int64)fldCli.SelectedValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CleanUp();
                throw ex;
            }
        }

        private void InitNewCli(Int64 NewCliNr, bool ReloadProjDS)
        {
            // The project list is always rebuilt when the client changes. The client list is
            // rebuilt in client mode or when the same client is set again. Example: project mode
            // with a new client gives m_ReloadProjDS true and m_ReloadCliDS false, so the
            // project-derived client list stays.
            bool CliChanged = (fldCli.DBKey != NewCliNr);
            m_ReloadProjDS = (CliChanged ? true : ReloadProjDS); 
            object attNr = fldAtt.SelectedValue;  // keep att
            m_ReloadCliDS  = m_CliSearchMode || !CliChanged;
            // The reload flags are set before the key and reset after it, because the key change
            // handler reads them.
            fldCli.DBKey = NewCliNr;     
            if (CliChanged)
            {   // attention is meaningless on different contact
                // A different client makes the old Att selection meaningless; the same client
                // keeps it, with a fallback to none if restoring fails.
                fldAtt.SelectedIndex = -1;
            }
            else
            {
                try
                {
                    // restore value
                    fldAtt.SelectedValue = attNr;  // keep att
                }
                catch (Exception)
                {
                    fldAtt.SelectedIndex = -1;
                }
            }
            if (m_ReloadProjDS)
            {
                // Selects the first real project, at index 1 of the project list, which starts a
                // project lookup.
                fldProj.DBKey = ((DBTask.DBListItem)m_DBListItemProj[1]).nr; // select first
            }
            m_ReloadProjDS = true; // restored
            m_ReloadCliDS = true;  // restored
        }
        
        private void buttNewCli_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (TableCli.AllowNew())
                {
                    m_TblCli.DefaultValues = null;
                    long Nr = -1;
                    if (m_DBTask.RecordNew(this, m_TblCli, ref Nr, ref m_RSCli, true))
                    {
                        // as new Client
                        if (!m_CliSearchMode)
                        {
                            // In project mode the client list comes from the project, so the new
                            // client is added by hand. The data source is detached and reattached
                            // with key events off so that the control picks up the added item.
                            bool eventsEnable = m_AllowCliTagChangeEvent;
                            m_AllowCliTagChangeEvent = false;
                            // reset the data source, otherwise the new selected client is not written
                            fldCli.DataSource = null;
                            m_DBListItemCli.Add(new DBTask.DBListItem(Nr, m_RSCli.GetString(TableCli.COL.Name)));
                            fldCli.DataSource = m_DBListItemCli;
                            m_AllowCliTagChangeEvent = eventsEnable;
                        }
                        GetPriceAndDiscountUpdateGUI();
                        // RecordNew filled m_RSCli with the new row, so prices use it before
                        // InitNewCli selects it.
                        InitNewCli(Nr, true);
                    }
                }
            }
            catch (Exception ex)
            {
                CleanUp();
                throw ex;
            }
        }

        private void buttPropCli_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Nothing happens without a chosen client. The old name is kept to detect a rename
                // after the edit dialog.
                Int64 Nr = fldCli.DBKey;
                if (Nr >= 0)
                {
                    bool AllowEdit = TableCli.AllowEdit();
                    string CliName = m_RSCli.GetString(TableCli.COL.Name);
                    if (m_DBTask.RecordEdit(this, m_TblCli, Nr, ref m_RSCli, true, false, AllowEdit, false, null))
                    {
                        if (IsNew)
                        {
                            // the dialog was saved: update price, discount
                            GetPriceAndDiscountUpdateGUI();
                        }
                        string NewCliName = m_RSCli.GetString(TableCli.COL.Name);
                        // Saving without a name change leaves the list alone.
                        if (CliName != NewCliName)
                        {
                            // A rename changes the selected list item in place and rebinds the
                            // list, because the control shows the old text otherwise.
                            // ms_TransListNeedsUpdate lets the main list show the new name.
                            bool eventsEnable = m_AllowCliTagChangeEvent;
                            m_AllowCliTagChangeEvent = false;
                            // update list
                            object item = fldCli.SelectedItem;
                            ((DBTask.DBListItem)item).name = NewCliName;
                            fldCli.DataSource = null;
                            fldCli.DataSource = m_DBListItemCli;
                            fldCli.SelectedItem = item;
                            m_AllowCliTagChangeEvent = eventsEnable;
                            ms_TransListNeedsUpdate = true; // something changed and its best shown
                        }
                    }
                    // update contact person list only if something changed there
                    if (m_TblCli.GetClientAttsModified())
                    {
                        // Rebuilds the Att list for the same client: the Att selection is restored
                        // and the project list is kept, since ReloadProjDS is false.
                        InitNewCli(Nr, false);
                    }
                }
            }
            catch (Exception ex)
            {
                CleanUp();
                throw ex;
            }
        }

        private Int64 GetAttNr()
        {
            // Att items are rows of m_RSAtt's view. Column 0 holds the Att number, and -1 means
            // nothing is selected.
            Int64 ret = -1;
            if (fldAtt.SelectedItem != null)
            {
                RowView rowView = (RowView)fldAtt.SelectedItem;
                ret = rowView.UpdatableRecord.GetInt64(0);
            }
            return ret;
        }

        private void buttPropAtt_Click(object sender, System.EventArgs e)
        {
            try
            {
                Int64 Nr = GetAttNr();
                if (Nr >= 0)
                {
                    // Column 1 of the Att row is the shown caption; it is compared with the edited
                    // caption to decide whether the list must be redrawn.
                    bool AllowEdit = TableCli.AllowEdit();
                    RowView rowView = (RowView)fldAtt.SelectedItem;
                    string attName = rowView.UpdatableRecord.GetString(1);
                    
                    //  initialize tblAtt and request a result set
                    SqlCeResultSet rs = null;
                    if (m_DBTask.RecordEdit(this, m_TblAtt, Nr, ref rs, true, false, AllowEdit, false, null))
                    {
                        // request edited name
                        string NewattName = rs.GetString(TableAtt.COL.Caption);
                        if (NewattName != attName)
                        {   //update the view and assign the contactNr
                            // Writes the new caption into the cached row and rebinds, so the list
                            // shows it without a new query.
                            rowView.UpdatableRecord.SetString(1, NewattName);
                            fldAtt.DataSource = m_RSAtt.ResultSetView;
                            fldAtt.SelectedItem = rowView;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CleanUp();
                throw ex;
            }
        }

        private void buttNewAtt_Click(object sender, System.EventArgs e)
        {
            if (TableCli.AllowNew())
            {
                try
                {
                    // client selection was set when building search GUI
                    Int64 NewCliNr = fldCli.DBKey;
                    // The new Att record gets the current client as its first default value.
                    m_TblAtt.DefaultValues = new object[] {NewCliNr}; 
                    Int64 AttNr = -1;
                    SqlCeResultSet rs = null;
                    if (m_DBTask.RecordNew(this, m_TblAtt, ref AttNr, ref rs, true))
                    {
                        // The list is reread so that it contains the new row, which is then
                        // selected.
                        CreateAttDS(NewCliNr);
                        fldAtt.SelectedValue = AttNr;
                    }
                    FormBase.DisposeObject(rs);
                }
                catch (Exception ex)
                {
                    CleanUp();
                    throw ex;
                }
            }
        }
        #endregion ClientAttTagHandling

        #region ProjHandling
        private void fldProj_DBKeyChanged(object sender, System.EventArgs e)
        {
            if (m_AllowProjTagChangeEvent)
            {
                // Same guard pattern as fldCli_DBKeyChanged: cleared for the lookup and restored
                // only after it succeeds.
                m_AllowProjTagChangeEvent = false;
                try
                {
                    ChildTransDepChange = true;
                    long Nr = fldProj.DBKey;
                    if (Nr >= 0)
                    {
                        FormBase.DisposeObject(m_RSProj);
                        // get all information about given project
                        m_RSProj = m_DBTask.ExecuteResultSet(Convert.ToInt64(Nr), m_TblProj.Name,
                                                             DBTask.DBTASK_RS_TYPE.READER, true);
                        // A missing project row raises strUnknownProj, as does a key below 0.
                        if (null == m_RSProj || !m_RSProj.Read())
                        {
                            throw new Exception(TTSystem.ResourceManager.GetString("strUnknownProj"));
                        }
                        // In client mode the project list came from the client, so only the
                        // selection is set. In project mode the list shrinks to this project and,
                        // if requested, the client list is rebuilt from it.
                        if (m_CliSearchMode)
                        {   // project selection mode (project and client selectable)
                            fldProj.SelectedValue = Nr; // keep this: or assigning cli is not working
                        }
                        else
                        {   // project mode only
                            InitCliAttProjDataBinding();
                            CreateSingleProjDS(Nr);
                            if (m_ReloadCliDS)
                            {
                                CreateCliDSFromProj();
                            }
                        }
                        GetPriceAndDiscountUpdateGUI();
                    }
                    else
                    {
                        throw new Exception(TTSystem.ResourceManager.GetString("strUnknownProj"));
                    }
                }
                catch (Exception ex)
                {
                    CleanUp();
                    throw ex;
                }
                m_AllowProjTagChangeEvent = true; // restored
            }
        }

        private void CreateCliDSFromProj()
        {
            SqlCeResultSet rs = null;

            try
            {
                m_DBListItemCli.Clear();
                // The rebuilt client list starts with the search entry, so index 1 is the first
                // real client.
                m_DBListItemCli.Add(m_SearchDBListItem);
 
                // if general project selected, select all cli
                if (((bool)m_RSProj[TableProj.COL.AllClients]))
                {
                    // A project open to all clients lists every client, requested with -1;
                    // otherwise only the clients linked to the project.
                    rs = m_DBTask.ExecuteResultSet(m_TblCli.DBListItemSelectCommand(-1), DBTask.DBTASK_RS_TYPE.READER, true);
                }
                else // or select all cli for the project
                {
                    Int64 projNr = Convert.ToInt64(m_RSProj[TableProj.COL.Nr]);
                    rs = m_DBTask.ExecuteResultSet(m_TblCli.ProjClientsSelectCommand(projNr), DBTask.DBTASK_RS_TYPE.READER, true);
                }
                if (null != rs)
                {
                    while (rs.Read())
                    {
                        m_DBListItemCli.Add(new DBTask.DBListItem(rs.GetInt64(0), rs.GetString(1)));
                    }
                }
                // fldCli_DBKeyChanged does not run here; the client is chosen afterwards by
                // InitNewProj.
                fldCli.DataSource = m_DBListItemCli;
                
            }
            finally
            {
                FormBase.DisposeObject(rs);
            }
        }

        private void CreateSingleProjDS(Int64 ProjNr)
        {
            // Builds a two-item list, search entry plus this project, and selects it. A project
            // number with no row raises strUnknownProj.
            using (SqlCeResultSet rs = m_DBTask.ExecuteResultSet(m_TblProj.DBListItemSelectCommand(ProjNr),
                                                                 DBTask.DBTASK_RS_TYPE.READER, true))
            {
                if (rs.Read())
                {
                    m_DBListItemProj.Clear();
                    m_DBListItemProj.Add(m_SearchDBListItem);
                    m_DBListItemProj.Add(new DBTask.DBListItem(ProjNr, rs.GetString(1)));
                    fldProj.DataSource = m_DBListItemProj;
                    fldProj.SelectedValue = ProjNr;
                }
                else
                {
                    throw new Exception(TTSystem.ResourceManager.GetString("strUnknownProj"));
                }
            }
        }

        private bool fldProj_ClickHandled(object sender)
        {
            // Mirror of fldCli_ClickHandled: in project mode a click selects the search entry and
            // opens the project search.
            if (!m_CliSearchMode)
            {
                fldProj.SelectedIndex = 0;
            }
            return !m_CliSearchMode;
        }

        private void fldProj_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            FormListTrans frmListTrans = TTSystem.GetMainForm();
            try
            {
                if (m_AllowProjTagChangeEvent)
                {
                    if (fldProj.SelectedIndex == 0)
                    {   // search selected
                        m_CliSearchMode = false;
                        long NewProjNr = -1;
                        bool ForgetProjTransable = false;
                        // Projects marked done are hidden only while the search dialog is open;
                        // the finally block turns this off again.
                        frmListTrans.HideDoneProjs = true;
                        if (frmListTrans.OnShowListProj(true, ref NewProjNr, ref ForgetProjTransable) == DialogResult.OK)
                        {
                            // there a new project selected 
                            InitNewProj(NewProjNr, true); 
                        }
                        else
                        {
                            // no new project selected
                            InitNewProj(((DBTask.DBListItem)m_DBListItemProj[1]).nr, true); // select first, not search        
                        }
                    }
                    else
                    {
                        // general project selection
                        if (m_CliSearchMode) // project is assigned by assigning cli
                        {
                            // In client mode the project list came from the client, so picking an
                            // entry sets the key directly.
                            fldProj.DBKey = (Int64)(fldProj.SelectedValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CleanUp();
                throw ex;
            }
            finally
            {
                frmListTrans.HideDoneProjs = false; 
            }
        }

        private void InitNewProj(Int64 NewProjNr, bool ReloadCliDS)
        {
            // The client list is always rebuilt when the project changes. The project list is
            // rebuilt in project mode or when the same project is set again. The flags are reset
            // to true afterwards.
            bool ProjChanged = (fldProj.DBKey != NewProjNr);
            m_ReloadCliDS  = (ProjChanged ? true : ReloadCliDS); 
            m_ReloadProjDS = !m_CliSearchMode || !ProjChanged; 
            fldProj.DBKey = NewProjNr; // update tagholder
            if (m_ReloadCliDS)
            {
                // Selects the first real client of the rebuilt list. That runs fldCli_DBKeyChanged
                // in project mode, which rebuilds the Att list.
                fldCli.DBKey = ((DBTask.DBListItem)m_DBListItemCli[1]).nr; // select first
            }
            m_ReloadCliDS  = true; // restored
            m_ReloadProjDS = true; // restored
        }

        private void buttNewProj_Click(object sender, System.EventArgs e)
        {
            if (TableProj.AllowNew())
            {
                try
                {
                    // A new project defaults to the current client when one is chosen.
                    if (fldCli.DBKey >= 0)
                    {
                        m_TblProj.DefaultValues = new object[] {fldCli.DBKey}; 
                    }
                    else
                    {
                        m_TblProj.DefaultValues = null;
                    }

                    Int64 Nr = -1;
                    if (m_DBTask.RecordNew(this, m_TblProj, ref Nr, ref m_RSProj, true))
                    {
                        // In client mode the project list is client-derived, so the new project is
                        // appended by hand, with events off and the data source reattached.
                        if (m_CliSearchMode) // only add if in proj/client search mode
                        {
                            bool eventsEnable = m_AllowProjTagChangeEvent;
                            m_AllowProjTagChangeEvent = false;
                            // dirty trick to ensure list has changed?
                            fldProj.DataSource = null;
                            m_DBListItemProj.Add(new DBTask.DBListItem(Nr, m_RSProj.GetString(TableProj.COL.Name)));
                            fldProj.DataSource = m_DBListItemProj;
                            m_AllowProjTagChangeEvent = eventsEnable;
                        }
                        GetPriceAndDiscountUpdateGUI();
                        InitNewProj(Nr, true);
                        // attention is unneccessary on different project
                        // updatenewproj is calling initnewcli which is doing the same
                        fldAtt.SelectedIndex = -1;
                    }
                }
                catch (Exception ex)
                {
                    CleanUp();
                    throw ex;
                }                
            }
        }

        private void buttPropProj_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same flow as buttPropCli_Click: detect a rename, patch the list item, and
                // refresh the client list only in project mode.
                Int64 Nr = fldProj.DBKey;
                if (Nr >= 0)
                {
                    bool AllowEdit = TableProj.AllowEdit();
                    bool AllClients = m_RSProj.GetBoolean(TableProj.COL.AllClients);
                    string ProjName = m_RSProj.GetString(TableProj.COL.Name);
                    if (m_DBTask.RecordEdit(this, m_TblProj, Nr, ref m_RSProj, true, false, AllowEdit, false, null))
                    {
                        if (IsNew)
                        {
                            // the dialog was saved: update price, discount
                            GetPriceAndDiscountUpdateGUI();
                        }
                        string NewProjName = m_RSProj.GetString(TableProj.COL.Name);
                        if (ProjName != NewProjName)
                        {
                            bool eventsEnable = m_AllowProjTagChangeEvent;
                            m_AllowProjTagChangeEvent = false;
                            // update list
                            object item = fldProj.SelectedItem;
                            ((DBTask.DBListItem)item).name = NewProjName;
                            fldProj.DataSource = null;
                            fldProj.DataSource = m_DBListItemProj;
                            fldProj.SelectedItem = item; // restore selection
                            m_AllowProjTagChangeEvent = eventsEnable;
                            ms_TransListNeedsUpdate = true; // something changed and its best shown
                        }
                    }
                    // update Client list only if something changed
                    if (!m_CliSearchMode && m_TblProj.GetProjClientsModified())
                    {
                        InitNewProj(Nr, true); // DBKey has not changed, so we have to tell it this way
                    }
                }
            }
            catch (Exception ex)
            {
                CleanUp();
                throw ex;
            }
        }
        #endregion ProjTagHandling

        #region SerHandling
        private char GetSerTypeFromRS()
        {
            // The type is the first character of the service's Type column. Without a loaded
            // service the marker 'X' is returned.
            if (m_RSSer != null)
            {
                return m_RSSer.GetString(TableSer.COL.Type)[0];
            }
            return 'X'; // unknown Ser (NEW care error was shown)
        }

        private void fldSer_Click(object sender, System.EventArgs e)
        {
            bool TimerWasTicking;
            // Service changes need a paused timer. After a successful change the timer is
            // restarted if it was running.
            if (IsPaused(out TimerWasTicking))
            {
                try
                {
                    Int64 NewSerNr = -1;
                    bool ForgetSerTransable = false;
                    if (TTSystem.GetMainForm().OnShowListSer(true, ref NewSerNr, ref ForgetSerTransable) == DialogResult.OK)
                    {
                        // FindSer(…, true) applies the service defaults to the GUI; the restart
                        // happens only when a service was found.
                        if (FindSer(NewSerNr, true))
                        {   
                            // then restart timer
                            if (TimerWasTicking)
                            {
                                ButtWorkPause_Click(buttWork, EventArgs.Empty);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CleanUp();
                    throw ex;
                }
            }
        }

        private void buttTextSer_Click(object sender, System.EventArgs e)
        {
            FormString dlg=null;
            try
            {
                // Only the shown service text is replaced; fldSer.Tag, and with it SerNr, stays as
                // it was.
                dlg = new FormString(TTSystem.ResourceManager.GetString("lblNewSerText"), fldSer.Text, 60, false);
                dlg.Owner = this;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    fldSer.Text = dlg.Value;
                }
            }
            catch (Exception ex)
            {
                CleanUp();
                throw ex;
            }
            finally
            {
                FormBase.DisposeObject(dlg);
            }
        }

        private void buttNewSer_Click(object sender, System.EventArgs e)
        {
            bool TimerWasTicking;
            if (TableSer.AllowNew() && IsPaused(out TimerWasTicking))
            {
                try
                {
                    // RecordNew fills m_RSSer with the new service row, so SerNrChanged can read
                    // it directly. The timer restart runs even when creating the service was
                    // cancelled.
                    m_TblSer.DefaultValues = null;
                    Int64 Nr = -1;
                    if (m_DBTask.RecordNew(this, m_TblSer, ref Nr, ref m_RSSer, true))
                    {
                        SerNrChanged(true);
                    }
                    // then restart timer
                    if (TimerWasTicking)
                    {
                        ButtWorkPause_Click(buttWork, EventArgs.Empty);
                    }
                }
                catch (Exception ex)
                {
                    CleanUp();
                    throw ex;
                }
            }
        }

        private void buttPropSer_Click(object sender, System.EventArgs e)
        {
            bool TimerWasTicking;
            // fldSer.Tag must already hold a service number, which SerNrChanged(true) or the
            // binding put there.
            if ((fldSer.Tag is Int64) && IsPaused(out TimerWasTicking))
            {
                try
                {
                    Int64 Nr = (Int64)fldSer.Tag;
                    if (Nr >= 0)
                    {
                        // needs SecurityParameters
                        bool AllowEdit = TableSer.AllowEdit();
                        // m_RSSer and the controls needs to be updated
                        // infos are transfered per rs
                        if (m_DBTask.RecordEdit(this, m_TblSer, Nr, ref m_RSSer, true, false, AllowEdit, false, null))
                        {
                            // update interior (even if no changes have been done - does not hurt)
                            SerNrChanged(IsNew);
                        }
                        // then restart timer
                        if (TimerWasTicking)
                        {
                            ButtWorkPause_Click(buttWork, EventArgs.Empty);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CleanUp();
                    throw ex;
                }
            }
        }

        private bool FindSer(Int64 SerNr, bool AssignGUIFields)
        {
            bool Success = false;
            if (SerNr >= 0)
            {
                // The old type is read before m_RSSer is replaced, so a change of type can be
                // detected.
                char oldSerType = GetSerTypeFromRS();
                // request result set with caption fields for GUI and type for GUI-maintenance
                // if exception occurs, just release before destruct-or finnished
                FormBase.DisposeObject(m_RSSer);
                m_RSSer = m_DBTask.ExecuteResultSet(Convert.ToInt64(SerNr), m_TblSer.Name,
                                                    DBTask.DBTASK_RS_TYPE.READER, true);
                Success = (null != m_RSSer && m_RSSer.Read());
                if (Success)
                {
                    char newSerType = GetSerTypeFromRS();
                    // set deb quantity only when ser changed and when something will happen when looking at
                    if (AssignGUIFields)
                    {
                        // Quantity defaults apply only on a switch into a type. Example: from real
                        // time to count sets 100 and from count to distance sets 0, while count to
                        // count keeps the quantity.
                        if (newSerType == TableSer.TYPE_COUNT 
                            && oldSerType != TableSer.TYPE_COUNT)
                        {
                            SetDebQuantityInGUI(100);
                        }
                        else if (newSerType == TableSer.TYPE_DISTANCE 
                                    && oldSerType != TableSer.TYPE_DISTANCE)
                        {
                            SetDebQuantityInGUI(0);
                        }
                    }
                    SerNrChanged(AssignGUIFields);
                }
                else
                {
                    // A service number with no row raises strUnknownSer. A number below 0 returns
                    // false and changes nothing.
                    throw new Exception(TTSystem.ResourceManager.GetString("strUnknownSer"));
                }
            }
            return Success;
        }  

        private void SerNrChanged(bool AssignGUIFields)
        {
            if (m_RSSer != null)
            {            
                // The costs tab shows when the flag in column 10 of the service row is set or the
                // employee has the COSTS code. Child forms have lost the two middle tabs, so the
                // tab goes to index 1 there instead of 3.
                bool showCosts = m_RSSer.GetBoolean(10)
                                 || TTSystem.EmpHasCode(CodeEntry.Code.COSTS);
                int IDX = m_IsChildForm ? 1 : 3;
                if (showCosts && ! tabCtrl.TabPages.Contains(tabPage4))
                {
                    tabCtrl.TabPages.Insert(IDX, tabPage4);
                }
                else if (!showCosts && tabCtrl.TabPages.Contains(tabPage4))
                {
                    // If index 1 is the open tab, the view first moves to tab 0 before the costs
                    // tab is removed.
                    if (tabCtrl.SelectedIndex == 1)
                    {
                        tabCtrl.SelectedIndex = 0;
                    }
                    tabCtrl.TabPages.RemoveAt(IDX);
                }
               
                string type = m_RSSer.GetString(TableSer.COL.Type); 
                char serType = type[0];
                if (AssignGUIFields)
                {
                    // The Tag must hold the service number as Int64, because buttPropSer_Click
                    // checks for that type.
                    fldSer.Tag = m_RSSer.GetInt64(TableSer.COL.Nr); // important
                    fldSer.Text = m_RSSer.GetString(TableSer.COL.Caption);
                    GetPriceAndDiscountUpdateGUI();

                    fldSerType.SelectedValue = type;
                    bool typeIsCount = TableSer.TypeIsCount(serType);
                    // Count types take their unit from the service; other types show the type's
                    // short caption as unit.
                    if (typeIsCount)
                    {
                        string unit = m_RSSer.GetString(TableSer.COL.Unit);
                        fldUnit.Text = unit;
                    }
                    else
                    {
                        fldUnit.Text = fldSerType.Text;
                    }
                    // from RSSer
                    fldIsDeb.Checked = !m_RSSer.GetBoolean(TableSer.COL.DefaultIsTemplate);
                    // Billing defaults to the inverse of the service's DefaultIsTemplate. Outside
                    // initialization this fires fldIsDeb_CheckStateChanged.
                    fldCostsPayedByUser.Checked = m_RSSer.GetBoolean(TableSer.COL.CostsPayedByUser);
                    fldAlwaysSameTime.Checked = m_RSSer.GetBoolean(TableSer.COL.AlwaysSameTime);

                    // Raises the current billed quantity to the service minimum, if one is set.
                    UpdateDebQuantity(true, false, true); // set nearest higher debQuantity

                    CheckAbsenceTime();

                    // The flag in column 5 of the service row, together with a type that has user
                    // cost per unit, fills in the employee's total cost per hour; otherwise 0.00.
                    bool hasUserCost = m_RSSer.GetBoolean(5);
                    if (hasUserCost && TableSer.TypeHasUserCostPerUnit(serType))
                    {
                        fldUserCostPerHour.Text = TTSystem.Decimal2CurrencyString(TTSystem.EmpTotalCost);
                    }
                    else
                    {
                        fldUserCostPerHour.Text = TTSystem.Decimal2CurrencyString((FixedDecimal)(0.00m));
                    }
                    fldSerFixCost.Text = TTSystem.Decimal2CurrencyString((FixedDecimal)m_RSSer.GetDecimal(TableSer.COL.FixCost));                        
                    fldSerCostPerUnit.Text = TTSystem.Decimal2CurrencyString((FixedDecimal)m_RSSer.GetDecimal(TableSer.COL.CostPerUnit));  
                }
                ChangeVisibilitySerTypeChanged(serType, AssignGUIFields);

                // if creating a grid, all these controls have not been initialized at intialization
                // but at this point, where everything happens the first time
                // so DONT call these things within an initialization state
                if (!m_IsInitializing)
                {
                    // During initialization these outputs would read controls not yet bound, so
                    // they run only afterwards; Load refreshes them itself.
                    ShowDebQuantity();
                    ShowRealTime();
                    SetButtWorkPauseState();
                    ShowNetAmount();
                }
                bool typeIsDistance = TableSer.TypeIsDistance(serType);
                if (typeIsDistance)
                {   
                    // A distance service can prefill both meter fields with the last saved
                    // reading, which starts the difference at 0.
                    if (AssignGUIFields && TTSystem.AutoSetMeter)
                    {
                        string lastMeterReading = TTSystem.GetSettingAsString(TTSystem.PersistKeyEnum.KEY_LASTMETER);
                        fldUser1.Text = lastMeterReading;
                        fldUser2.Text = lastMeterReading;
                    }
                }
            }
        }

        private void GetPriceAndDiscountUpdateGUI()
        {
            // Skipped during initialization. Otherwise the price and discount are recomputed from
            // the cached client, service and project rows and written into the two fields, which
            // triggers DebRelatedChange.
            if (!m_IsInitializing)
            {
                string ser = string.Empty; string disc = string.Empty;
                TTSystem.ComputeTransSerPrice(m_RSCli, m_RSSer, m_RSProj, ref ser, ref disc);
                fldSerPrice.Text = ser; fldSerDiscount.Text = disc;
            }
        }

        private void ChangeVisibilitySerTypeChanged(char SerType, bool AssignGUIFields)
        {
            // handle costs section of form
            lblUserCostPerHour.Visible = TableSer.TypeHasUserCostPerUnit(SerType);
            fldUserCostPerHour.Visible = TableSer.TypeHasUserCostPerUnit(SerType);
            lblUserCostTotal.Visible = TableSer.TypeHasUserCostPerUnit(SerType);
            txtUserCostTotal.Visible = TableSer.TypeHasUserCostPerUnit(SerType);

            lblSerCostPerUnit.Visible = TableSer.TypeHasSerCosts(SerType);
            fldSerCostPerUnit.Visible = TableSer.TypeHasSerCosts(SerType);
            lblSerFixCost.Visible = TableSer.TypeHasSerCosts(SerType);
            fldSerFixCost.Visible = TableSer.TypeHasSerCosts(SerType);
            lblSerCostTotal.Visible = TableSer.TypeHasSerCosts(SerType);
            txtSerCostTotal.Visible = TableSer.TypeHasSerCosts(SerType);

            fldCostsPayedByUser.Visible = TableSer.TypeHasCostsPayedByUser(SerType);                                     

            // MoveCtrls makes pnlDeb and pnlPricing visible and restacks them.
            // ChangeVisibilityForDeb runs after it and may hide them again, so this order must
            // stay.
            MoveCtrls(SerType);
                  
            // handle forminternal states
            CheckStateCBs();
            
            // handle visibility depending on ser type
            // o   so controls are visible or invisible if needed                               
            ChangeVisibilityForDeb(SerType);
            ChangeVisibilityForReal(SerType); 
        }

        private void CheckStateCBs()
        {
            // Sync box hidden and cleared. No-invoice is offered except on planning or absence
            // rows; invoiced also not on templates; neither on child forms.
            char serType = GetSerTypeFromRS();
            bool itemIsTemplate = fldIsTemplate.Checked;
            bool normNoInvoiceEnabled = !m_IsPlanTrans && !TableSer.TypeIsAbsence(serType);
            bool invoicedEnabled      = !m_IsPlanTrans && !itemIsTemplate && !TableSer.TypeIsAbsence(serType);
            fldChecked.Visible = false;
            fldChecked.Checked = false;
            fldInvoiced.Visible = m_IsChildForm ? false : invoicedEnabled;
            fldNormNoInvoice.Visible = m_IsChildForm ? false : normNoInvoiceEnabled;
            // A template cannot be done or invoiced, so both boxes are cleared.
            if (itemIsTemplate)
            {
                fldPlanDone.Checked = false;
                fldPlanDone.Visible = false;
                fldInvoiced.Checked = false;
            }
            else
            {
                fldPlanDone.Visible = !m_IsChildForm && m_IsPlanTrans;
            }
        }

        private bool CheckAbsenceTime()
        {
            bool changed = false;
            // Only a service with a minimum absence time above 0 acts. Real time is then lifted to
            // that minimum, or set to it in every case when AlwaysSameTime is checked. Example:
            // minimum 28800 s and real 3600 s sets 28800 s. True tells the caller that real time
            // was already shown.
            long MinATimeS = m_TblSer.GetMinAbsenceTimeSecs(m_RSSer);
            long RealTimeS = GetRealTimeFromGUI();
            if (MinATimeS > 0)
            {
                if (fldAlwaysSameTime.Checked || (RealTimeS < MinATimeS))
                {
                    SetRealTimeInGUI(MinATimeS);
                    changed = true;
                }
            }
            return changed;
        }

        private void ShowMeterDiff()
        {
            // Only distance services show a meter difference, formatted with the type's short
            // caption; other types clear the label.
            if (TableSer.TypeIsDistance(GetSerTypeFromRS()))
            {
                long DistanceS = GetUserFieldsDiff();
                string serType = GetSerTypeFromGUI();
                string serShortCaption = TTSerType.FindShortCaptionFromSerType(serType);
                lblMeterDiff.Text = TableTrans.DebQuantityAsString(DistanceS, true, serType, serShortCaption);
            }
            else
            {
                lblMeterDiff.Text = string.Empty;
            }
        }

        private long GetUserFieldsDiff()
        {
            long ret;
            try
            {
                // Reading 2 minus reading 1, clamped at 0. Example: 12345 and 12400 give 55, while
                // 12400 and 12345 give 0. Non-numeric or empty text counts as 0.
                ret = Convert.ToInt64(fldUser2.Text) - Convert.ToInt64(fldUser1.Text);
                if (ret < 0)
                {
                    ret = 0;
                }
            }
            catch (FormatException)
            {
                ret = 0;
            }
            return ret;
        }

        private DialogResult CheckRounding()
        {
            // if always same time is checked not rounding takes place
            if(fldAlwaysSameTime.Checked)
                return DialogResult.OK;
            
            // Offers rounding when real time, or billed time on billed rows, is not a multiple of
            // the employee's rounding step. Example: step 900 s and 1000 s gives 1000 % 900 = 100,
            // so the prompt appears; 1800 s would not. A step of 0 disables it.
            DialogResult dlgRes = DialogResult.OK;
            long RoundSecs = TTSystem.EmpRoundSeconds;
            long dbQuantityGUI = GetDebQuantityFromGUI();
            string currentSerType = GetSerTypeFromGUI();
            bool debQuantityChanged = TableSer.TypeHasDebTime(currentSerType[0])
                                     && fldIsDeb.Checked
                                     && RoundSecs > 0
                                     && ((dbQuantityGUI % RoundSecs) != 0);
            long realTimeGUI = GetRealTimeFromGUI();
            bool realTimeChanged = TableSer.TypeHasRealTime(currentSerType[0])
                                    && RoundSecs > 0
                                    && ((realTimeGUI % RoundSecs) != 0);
            if (realTimeChanged || debQuantityChanged)
            {
                dlgRes = TTSystem.QBoxYesNoCancel(Properties.Resources.strQRound);
                if (dlgRes == DialogResult.Yes)
                {
                    if (realTimeChanged)
                    {
                        SetRealTimeInGUI(TTSystem.RoundTimeUp(realTimeGUI, RoundSecs));
                    }
                    if (debQuantityChanged)
                    {
                        SetDebQuantityInGUI(TTSystem.RoundTimeUp(dbQuantityGUI, RoundSecs));
                    }
                }
            }
            return dlgRes;
        }

        private void ChangeVisibilityForDeb(char SerType)
        {
            // Absence hides the billing panel. Count and distance show the billing box, with the
            // quantity only when billed. Real time and template show the quantity and the
            // real-to-billed button only for billed real-time rows. Other types leave vis false.
            bool vis = false;
            switch (SerType)
            {
                case TableSer.TYPE_ABSENCE:
                    // hide basic entries for absence time
                    vis = false;
                    pnlDeb.Visible = false;
                    break;
                case TableSer.TYPE_COUNT:
                case TableSer.TYPE_DISTANCE:
                    vis = fldIsDeb.Checked;
                    fldIsDeb.Visible = true;
                    pnlDeb.Visible = true;
                    fldDebQuantity.Visible = vis;
                    buttRealToDeb.Visible = false;
                    break;
                case TableSer.TYPE_REALTIME:
                case TableSer.TYPE_TEMPLATE:
                    vis = fldIsDeb.Checked;
                    fldIsDeb.Visible = true;
                    pnlDeb.Visible = true;
                    bool real2debVis = (SerType == TableSer.TYPE_REALTIME && fldIsDeb.Checked);
                    fldDebQuantity.Visible = real2debVis;
                    buttRealToDeb.Visible = real2debVis;
                    break;
            }

            // Prices show only on billed rows and only without the NO_SER_PRICES_CR code; the
            // amount on the costs tab follows the billed state alone.
            pnlPricing.Visible = vis && !TTSystem.EmpHasCode(CodeEntry.Code.NO_SER_PRICES_CR);

            // Pricing
            lblSumAmount2.Visible = vis;
            txtSumAmount2.Visible = vis;
        }

        private void ChangeVisibilityForReal(char SerType)
        {
            // Absence and real-time types use start, stop and pause. Distance uses the meter
            // panel. Count uses neither, and any other type leaves both off.
            bool enableStartStop = false;
            bool enableMeter     = false;
            switch (SerType)
            {
                case TableSer.TYPE_ABSENCE:
                    enableStartStop = true;
                    enableMeter = false;
                    break;
                case TableSer.TYPE_COUNT:
                    enableStartStop = false;
                    enableMeter     = false;
                    break;
                case TableSer.TYPE_DISTANCE:
                    enableStartStop = false;
                    enableMeter     = true;
                    break;
                case TableSer.TYPE_REALTIME:
                case TableSer.TYPE_TEMPLATE:
                    enableStartStop = true;
                    enableMeter     = false;
                    break;
            }
            // On a parent form the start stays visible for every type, as the row's date; on a
            // child form it follows the type.
            lblStart.Visible    = !m_IsChildForm ? true : enableStartStop;
            fldStart.Visible    = !m_IsChildForm ? true : enableStartStop;
            lblStop.Visible     = enableStartStop;
            fldStop.Visible     = enableStartStop;
            lblPause.Visible    = enableStartStop;
            fldPause.Visible    = enableStartStop;
            lblReal.Visible     = enableStartStop;
            txtReal.Visible     = enableStartStop;
            pnlUserFields.Visible = enableMeter;
        }

        private void ShowNetAmount() 
        {
            if (!m_IsInitializing)
            {
                // Price and discount are parsed from the fields' text. The net amount comes from
                // TableTrans.GetNetAmount with type, quantity and billing flag, and is cached
                // before ShowResult uses it.
                FixedDecimal SerPrice    = TTSystem.CurrencyString2Decimal(fldSerPrice.Text);
                FixedDecimal SerDiscount = TTSystem.CurrencyString2Decimal(fldSerDiscount.Text);
                string       SerType     = GetSerTypeFromGUI();
                long         DebQuantity = GetDebQuantityFromGUI();
                bool         IsDeb       = fldIsDeb.Checked;

                m_NetAmount = TableTrans.GetNetAmount(SerPrice, SerDiscount, SerType, DebQuantity, IsDeb);
                
                // set txts
                ColorNegative(txtSumAmount, m_NetAmount);
                // Both amount labels turn red when negative.
                ColorNegative(txtSumAmount2, m_NetAmount);
                string txt = TTSystem.Decimal2CurrencyString(m_NetAmount);
                txtSumAmount.Text = txt;
                txtSumAmount2.Text = txt;
                ShowResult();
            }
        }
        
        private void ShowDebQuantity()
        {
            if (!m_IsInitializing)
            {
                // Shows the billed quantity from the Tag, formatted by type, billing flag and unit
                // text.
                fldDebQuantity.Text = TableTrans.DebQuantityAsString(GetDebQuantityFromGUI(), fldIsDeb.Checked,
                                                                     GetSerTypeFromGUI(), fldUnit.Text);
            }
        }

        private void ShowResult()
        {
            if (!m_IsInitializing)
            {
                // Costs are shown negative and the result is net minus time cost, per-unit cost
                // and fixed cost. Example: net 100, time cost 30, per-unit 10 and fixed 5 show
                // -30, -15 and a result of 55; a negative result turns red.
                FixedDecimal UserHourRate = TTSystem.CurrencyString2Decimal(fldUserCostPerHour.Text);
                FixedDecimal SerFixCost = TTSystem.CurrencyString2Decimal(fldSerFixCost.Text);
                FixedDecimal SerCostPU = TTSystem.CurrencyString2Decimal(fldSerCostPerUnit.Text);
                long RealTime = GetRealTimeFromGUI();
                long DebQuantity = GetDebQuantityFromGUI();
                FixedDecimal CostTotalTime = 0;
                FixedDecimal CostTotalSerPU = 0;
                string serType = GetSerTypeFromGUI();
                TableTrans.TotalCost(UserHourRate, SerFixCost, SerCostPU, RealTime, DebQuantity, serType, ref CostTotalTime, ref CostTotalSerPU);
                txtUserCostTotal.Text = TTSystem.Decimal2CurrencyString((FixedDecimal)(-(decimal)CostTotalTime));
                txtSerCostTotal.Text = TTSystem.Decimal2CurrencyString((FixedDecimal)(-(decimal)SerFixCost)-CostTotalSerPU);
                FixedDecimal resultDec = m_NetAmount - CostTotalTime - CostTotalSerPU - SerFixCost;
                ColorNegative(txtResult, resultDec);
                txtResult.Text = TTSystem.Decimal2CurrencyString(resultDec);
            }
        }

        private void AssignRealToDeb()
        {
            // Billed quantity becomes the current real time in seconds. Setting the Tag runs
            // fldDebQuantity_TagChanged, which redraws the quantity and the net amount.
            SetDebQuantityInGUI(GetRealTimeFromGUI()); // are zeroed if not shown anyway
        }

        private void buttRealToDeb_Click(object sender, System.EventArgs e)
        {
            AssignRealToDeb();
        }
        
        private string GetSerTypeFromGUI()
        {
            // set by type enum
            return (string)fldSerType.SelectedValue;
        }

        private void ShowRealTime()
        {
            if (!m_IsInitializing)
            {
                // Real time is derived from start, stop, pause and the GUI type; the bound
                // controls themselves are not read.
                txtReal.Text = TableTrans.RealTimeAsString(m_Start, m_Stop, m_Pause, GetSerTypeFromGUI()); 
            }
        }

        private long GetRealTimeFromGUI()
        {
            return TableTrans.RealTimeGet(m_Start, m_Stop, m_Pause, GetSerTypeFromGUI());
        }

        private void SetRealTimeInGUI(long NewRealTime)
        {
            // Moving the start: start = stop - pause - new real time; for example stop 10:00,
            // pause 15 min and 3600 s give 08:45. Moving the stop: stop = start + pause + new real
            // time; for example start 08:00, pause 30 min and 1800 s give 09:00. Both paths go
            // through the Start or Stop setter, which marks children dirty.
            if (m_SetStartInSetRealTimeInGUI)
            {
                m_Start = m_Stop - m_Pause;
                Start = m_Start.AddSeconds(-NewRealTime);
                fldStart.Text = TTSystem.DateTimeNoSeconds2String(m_Start);
            }
            else
            {
                m_Stop  = m_Start + m_Pause;
                Stop= m_Stop.AddSeconds(NewRealTime);
                fldStop.Text  = TTSystem.DateTimeNoSeconds2String(m_Stop);
            }
            ShowRealTime();
        }

        private long GetDebQuantityFromGUI()
        {
            // The Tag must hold a boxed long; SetDebQuantityInGUI writes one.
            return (long)fldDebQuantity.Tag;
        }

        private void SetDebQuantityInGUI(long NewDebQuantity)
        { 
            // The designer wires TagChanged to fldDebQuantity_TagChanged, so this assignment
            // refreshes the quantity text and the net amount.
            fldDebQuantity.Tag = NewDebQuantity;
        }

        private void ColorNegative(Label ctrl, FixedDecimal fixdec)
        {
            // Red for values below zero, the normal window text colour otherwise.
            ctrl.ForeColor = ((decimal)fixdec < 0) 
                           ? Color.Red : SystemColors.WindowText;
        }
        #endregion SerHandling


        //
        #region GUI
        private void SetLookAndFeel()
        {
            ProgressForm.Step();

            m_pnlRealTopSave = pnlReal.Top;
            // Child layout: top-left just under the menu, full form width, and the height of the
            // working area below the menu.
            m_ChildFormPos = new Point(0, SystemInformation.MenuHeight);
            m_ChildFormSize= new Size(Width, Screen.PrimaryScreen.WorkingArea.Height - m_ChildFormPos.Y);
            m_ButtTextSerPos = buttTextSer.Location;
            // colors
            pnlEditTransCap.BackColor = SystemColors.ActiveCaption;
            lblEditTransCap.ForeColor = SystemColors.ActiveCaptionText;

            TabOnUpDown = true; // as user can sum


            // Tabs
            tabPage1.Text = Properties.Resources.lblCommon;
            tabPage2.Text = Properties.Resources.lblChildTrans;
            tabPage3.Text = Properties.Resources.lblNotes;
            tabPage4.Text = Properties.Resources.lblCosts;

            bool VGA = TTSystem.IsVGA();
            // Bitmaps
            Bitmap newStar = VGA ? Properties.Resources.newstar32 : Properties.Resources.newstar16;
            
            // Visibility
            if(!TTSystem.EmpHasCode(CodeEntry.Code.NEW_TABLE_DATASETS))
            {   // user has no code for creating cli/att 
                // Without the NEW_TABLE_DATASETS code no client or Att can be created here, and
                // without NEW_PROJ_DATASET no project.
                buttNewCli.Visible = false; 
                buttNewAtt.Visible = false;
            }
            if(!TTSystem.EmpHasCode(CodeEntry.Code.NEW_PROJ_DATASET))
            {   // user has no code for projs
                buttNewProj.Visible = false;
            }

            // Edit/New/Other
            buttPropCli.Text2 = "E";
            // The property buttons show "E" and the rename button "T" as their text.
            buttPropAtt.Text2 = "E";
            buttPropProj.Text2 = "E";
            buttPropSer.Text2 = "E";
            buttTextSer.Text2 = "T";

            txtResult.BackColor = Color.Gainsboro;

            // image buttWork
            if(VGA)
            {
                // VGA screens get the 32-pixel images, others the 16-pixel ones.
                buttWork.Image = Properties.Resources.work32;
                buttWork.DisabledImage = Properties.Resources.work32_dis;
                buttPause.Image = Properties.Resources.pause32;
                buttPause.DisabledImage = Properties.Resources.pause32_dis;
            }
            else
            {
                buttWork.Image = Properties.Resources.work16;
                buttWork.DisabledImage = Properties.Resources.work16_dis;
                buttPause.Image = Properties.Resources.pause16;
                buttPause.DisabledImage = Properties.Resources.pause16_dis;
            }
            TTSystem.ListSetColors(fldChildTrans);
        }


        private void InitGUI()
        {
            // A child form drops the tabs at index 1 twice (the child and notes tabs) when all
            // four are present. A parent form puts them back when two or fewer remain.
            if (m_IsChildForm)
            {   // remove statistical tabs from tabctrl
                if (tabCtrl.TabPages.Count >= 4)
                {
                    tabCtrl.TabPages.RemoveAt(1);
                    tabCtrl.TabPages.RemoveAt(1);
                }
                // resize the form once at start
                if (!m_ChildFormMoved)
                {
                    // The border and geometry change only on the first switch into child mode;
                    // m_ChildFormMoved blocks repeats.
                    SetChildFormVis();
                    FormBorderStyle = FormBorderStyle.None;
                    Size = m_ChildFormSize;
                    Location = m_ChildFormPos;
                    m_ChildFormMoved = true;
                }
            }
            else
            {   // reinsert statistical tabs
                if (tabCtrl.TabPages.Count <= 2)
                {
                    tabCtrl.TabPages.Insert(1, tabPage2);
                    tabCtrl.TabPages.Insert(2, tabPage3);
                }
                // rest the form once at start
                if (m_ChildFormMoved)
                {
                    SetChildFormVis();
                    FormBorderStyle = FormBorderStyle.FixedSingle;
                    m_ChildFormMoved = false;
                }
            }
            int IDX = m_IsChildForm ? 1 : 3;
            // Tabs from index 3 (parent) or 1 (child) onward are handed to
            // HideTabsFromIndexGotoPrevFocus, with fldComment as the focus control.
            HideTabsFromIndexGotoPrevFocus(IDX, fldComment);
        }

        private void SetChildFormVis()
        {
            // Buttons
            ControlBox = !m_IsChildForm; 
            // Controls
            pnlTop.Visible = !m_IsChildForm;        
            // A child form swaps the header panel for the caption label, hides new-service and all
            // status boxes, and moves the rename button into the new-service slot.
            lblEditTransCap.Visible = m_IsChildForm;
            buttNewSer.Visible = !m_IsChildForm;
            buttTextSer.Location = m_IsChildForm ? buttNewSer.Location : m_ButtTextSerPos;
            // CheckBoxes
            fldPlanDone.Visible = !m_IsChildForm;
            fldNormNoInvoice.Visible = !m_IsChildForm;
            fldInvoiced.Visible = !m_IsChildForm;
            fldIsTemplate.Visible = !m_IsChildForm;
            fldChecked.Visible = !m_IsChildForm;
        }

        private void MoveCtrls(char SerType)
        {
            // Both panels are set visible first, then stacked under pnlReal. Adding
            // tabPage1.AutoScrollPosition.Y keeps the layout right when the page is scrolled.
            pnlDeb.Visible = true;
            pnlPricing.Visible = true;
            pnlReal.Top = (m_IsChildForm ? 0 : m_pnlRealTopSave) + tabPage1.AutoScrollPosition.Y;
            if (m_IsChildForm)
            {
                switch (SerType)
                {
                    case TableSer.TYPE_COUNT:
                        // Count rows have no stop, pause or real lines, so pnlDeb moves up to just
                        // below the service line (child form) or the start line (parent form).
                        pnlDeb.Top = (pnlReal.Top + lblSer.Bottom + (2*SystemInformation.BorderSize.Height));
                        break;
                    case TableSer.TYPE_DISTANCE: 
                        pnlDeb.Top = (pnlReal.Top + pnlUserFields.Bottom); 
                        break;
                    default:
                        pnlDeb.Top = pnlReal.Bottom;
                        break;
                }
            }
            else
            {
                switch (SerType)
                {
                    case TableSer.TYPE_COUNT:
                        pnlDeb.Top = (pnlReal.Top + lblStart.Bottom + (2*SystemInformation.BorderSize.Height));
                        break;
                    case TableSer.TYPE_DISTANCE: 
                        pnlDeb.Top = (pnlReal.Top + pnlUserFields.Bottom); 
                        break;
                    case TableSer.TYPE_ABSENCE:
                        pnlDeb.Visible = false;
                        pnlPricing.Visible = false;
                        pnlStatus.Top = (pnlReal.Bottom);
                        // Absence rows on a parent form have no billing or pricing, so status sits
                        // straight under pnlReal and the stacking below is skipped.
                        return;
                    default:
                        pnlDeb.Top = pnlReal.Bottom;
                        break;
                }
            }
            // Pricing follows billing and status follows pricing, whatever heights the panels
            // have.
            pnlPricing.Top = pnlDeb.Bottom;
            pnlStatus.Top = pnlPricing.Bottom;
        }
        #endregion GUI     



        //
        #region StartStopPauseTimes
        public DateTime Start
        {
            // Every time change marks the children dirty, since they depend on the parent's start.
            set { m_Start = value; ChildTransDepChange = true; }
        }

        public DateTime Stop
        {
            set { m_Stop = value; ChildTransDepChange = true;}
        }

        private void AssignPauseTime(long Seconds)
        {
            // Sets only the field; the pause label text comes from the binding.
            m_Pause = TTSystem.Seconds2TimeSpan(Seconds);
        }

        private void SetPauseTimeInGUI(long Seconds, bool CallEvent)
        {
            // convert seconds to string and assign it to time as timespan
            m_Pause = TTSystem.Seconds2TimeSpan(Seconds);
            // The label text is rebuilt from m_Pause, so it shows exactly what the computations
            // use.
            fldPause.Text = TTSystem.Seconds2String(TTSystem.TimeSpan2Seconds(m_Pause));
            if (CallEvent)
            {
                OnStartStopPauseChanged();
            }
        }

        private void OnStartStopPauseChanged()
        {
            // A minimum absence time may rewrite real time, and that path has already redrawn it;
            // otherwise real time is redrawn here.
            if (!CheckAbsenceTime())
            {
                ShowRealTime();
            }
            ShowResult();
            if (m_RS.Updatable)
            {
                // Marks overnight work when stop falls on a later date than start, for example
                // start 22:00 on one day and stop 02:00 the next.
                m_RS.SetBoolean(TableTrans.COL.OvernightWork, (m_Stop.Date > m_Start.Date));
            }
            // New rows and running timers take the real time as billed quantity; edits of saved,
            // stopped rows keep their billed value.
            if (IsNew || fldTimerRunning.Checked)
            {
                AssignRealToDeb();
            }
        }

        private void SetStartTimeInGUI(DateTime dtStart, bool CallEvent)
        {
            // assign it to time as datetime
            Start = dtStart;
            fldStart.Text = TTSystem.DateTimeNoSeconds2String(m_Start);
            if (CallEvent)
            {
                OnStartStopPauseChanged();
            }
        }

        private void fldStart_Click(object sender, System.EventArgs e)
        {
            bool TimerWasTicking;
            if (IsPaused(out TimerWasTicking))
            {
                try
                {
                    // The service type is read before the dialog, so m_RSSer must hold a row.
                    bool serHasRealTime = TableSer.TypeHasRealTime(m_RSSer.GetString(TableSer.COL.Type)[0]);
                    if (FormSelectDateTime.ShowSingleInstance(this, fldStart.Text,
                                                              TTSystem.MinDateTime, TTSystem.MaxDateTime))
                    {
                        FormSelectDateTime frmDT = FormSelectDateTime.GetSingleInstance();
                        Start = frmDT.DateTime;
                        // With children present the main list is flagged, since their shown data
                        // may change.
                        if (fldChildTrans.Items.Count > 0)
                        {
                            ms_TransListNeedsUpdate = true;
                        }

                        if (serHasRealTime)
                        {
                            // gui real time change to keep the network period above 0
                            DateTime end = m_Start + m_Pause;
                            // The stop is moved only when start plus pause passes it: first to the
                            // new start's date with the old stop's clock time, and if that is
                            // still too early, to start plus pause. Example: new start day 2 at
                            // 09:00, pause 30 min, old stop day 1 at 17:00 gives day 2 at 17:00.
                            if (end > m_Stop)
                            {
                                end = m_Start.Date + new TimeSpan(m_Stop.Hour, m_Stop.Minute, m_Stop.Second);
                                if (end < (m_Start + m_Pause))
                                {
                                    end = m_Start + m_Pause;
                                }
                                SetStopTimeInGUI(end, false);
                            }
                        }
                        else
                        {
                            // Types without real time collapse to one instant: stop equals start
                            // and pause is 0.
                            SetStopTimeInGUI(m_Start, false);
                            SetPauseTimeInGUI(0, false);
                        }
                        // The start is shown last, with the event, so real time, absence minimum,
                        // overnight flag and billed quantity are recomputed once for the final
                        // values.
                        SetStartTimeInGUI(m_Start, true);
                        // then restart timer
                        if (TimerWasTicking)
                        {
                            ButtWorkPause_Click(buttWork, EventArgs.Empty);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CleanUp();
                    throw ex;
                }
            }
        }

        private void SetStopTimeInGUI(DateTime dtStop, bool CallEvent)
        {
            // assign it to time as datetime
            Stop = dtStop;
            fldStop.Text = TTSystem.DateTimeNoSeconds2String(m_Stop);
            if (CallEvent)
            {
                OnStartStopPauseChanged();
            }       
        }

        private void fldStop_Click(object sender, System.EventArgs e)
        {
            bool TimerWasTicking;
            if (IsPaused(out TimerWasTicking))
            {
                try
                {
                    bool serHasRealTime = TableSer.TypeHasRealTime(m_RSSer.GetString(TableSer.COL.Type)[0]);
                    if (FormSelectDateTime.ShowSingleInstance(this, fldStop.Text,
                                                              TTSystem.MinDateTime, TTSystem.MaxDateTime))
                    {
                        FormSelectDateTime frmDT = FormSelectDateTime.GetSingleInstance();
                        Stop = frmDT.DateTime;
                        if (fldChildTrans.Items.Count > 0)
                        {
                            ms_TransListNeedsUpdate = true;
                        }

                        if (serHasRealTime)
                        {
                            // gui real time change to keep the network period above 0
                            DateTime beg = m_Stop - m_Pause;
                            // Mirror of fldStart_Click: the start is moved only when it passes
                            // stop minus pause, first to the stop's date with the old start's
                            // clock time, then clamped to stop minus pause.
                            if (m_Start > beg)
                            {
                                beg = m_Stop.Date + new TimeSpan(m_Start.Hour, m_Start.Minute, m_Start.Second);
                                if (beg > (m_Stop - m_Pause))
                                {
                                    beg = m_Stop - m_Pause;
                                }
                                SetStartTimeInGUI(beg, false);
                            }
                        }
                        else
                        {
                            SetStartTimeInGUI(m_Stop, false);
                            SetPauseTimeInGUI(0, false);
                        }
                        // During this update an enforced minimum moves the start, so the stop the
                        // user chose stays.
                        m_SetStartInSetRealTimeInGUI = true;
                        SetStopTimeInGUI(m_Stop, true);
                        m_SetStartInSetRealTimeInGUI = false;
                        // then restart timer
                        if (TimerWasTicking)
                        {
                            ButtWorkPause_Click(buttWork, EventArgs.Empty);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CleanUp();
                    throw ex;
                }
            }
        }

        private void fldPause_Click(object sender, System.EventArgs e)
        {
            bool TimerWasTicking;
            if (IsPaused(out TimerWasTicking))
            {
                try
                {
                    // The pause picker is capped at stop minus start in seconds, so the pause
                    // cannot exceed the whole span.
                    if (FormSelectElapsedTime.ShowSingleInstance(this, fldPause.Text,
                                                             false, TTSystem.TimeSpan2Seconds(m_Stop - m_Start), 0))
                    {
                        FormSelectElapsedTime frmDT = FormSelectElapsedTime.GetSingleInstance();
                        SetPauseTimeInGUI(frmDT.ElapsedTimeAsSeconds, true);
                        // then restart timer
                        if (TimerWasTicking)
                        {
                            ButtWorkPause_Click(buttWork, EventArgs.Empty);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CleanUp();
                    throw ex;
                }
            }
        }
        #endregion StartStopPauseTimes

        #region BillDebStuff
        private void ResultRelatedChange(object sender, System.EventArgs e)
        {
            if (!m_IsInitializing)
            {
                // Cost field edits recompute only the result; the net amount stays cached.
                ShowResult();
            }
        }

        private void DebRelatedChange(object sender, EventArgs e)
        {
            if (!m_IsInitializing)
            {
                // Price and discount edits recompute the net amount, which also redraws the
                // result.
                ShowNetAmount();
            }
        }

        private void fldDebQuantity_Click(object sender, EventArgs e)
        {
            bool TimerWasTicking;
            if (IsPaused(out TimerWasTicking))
            {
                try
                {
                    string SerType = GetSerTypeFromGUI();
                    long nTime = 0;
                    bool Success = false;
                    switch (SerType[0])
                    {
                        case TableSer.TYPE_REALTIME:
                            // Real-time services pick a duration of at most 30 days, with the
                            // current real time passed as a reference value.
                            Success = FormSelectElapsedTime.ShowSingleInstance(
                                                            this, GetDebQuantityFromGUI(),
                                                            true, TIMING.SECONDS_IN_30DAYS, GetRealTimeFromGUI() );
                            if (Success)
                            {
                                FormSelectElapsedTime frmDT = FormSelectElapsedTime.GetSingleInstance();
                                nTime = frmDT.ElapsedTimeAsSeconds;
                            }
                            break;
                        case TableSer.TYPE_COUNT:
                        case TableSer.TYPE_DISTANCE:
                            bool useDistance = (TableSer.TYPE_DISTANCE == SerType[0]);
                            // Distance offers the meter difference as default, count offers 100.
                            Success = FormSelectDistanceCount.ShowSingleInstance(
                                                            this, GetDebQuantityFromGUI(), 
                                                            useDistance ? GetUserFieldsDiff() : 100, // default: 100 count
                                                            useDistance, fldUnit.Text );
                            if (Success)
                            {
                                nTime = FormSelectDistanceCount.GetSingleInstance().DebQValue;
                            }                            
                            break;
                    }
                    if (Success)
                    {
                        // The new value is applied only when a picker returned OK; the timer
                        // restart happens either way.
                        SetDebQuantityInGUI(nTime);
                    }
                    // then restart timer
                    if (TimerWasTicking)
                    {
                        ButtWorkPause_Click(buttWork, EventArgs.Empty);
                    }
                }
                catch (Exception ex)
                {
                    CleanUp();
                    throw ex;
                }
            }
        }

        private void fldIsTemplate_CheckStateChanged(object sender, System.EventArgs e)
        {
            // A running timer must be paused first. If the user declines, the box is flipped back,
            // and the guard keeps that flip from re-entering this handler. The timer restarts only
            // if the row is not a template, since templates hide the work button.
            if (!m_HandlingfldIsTemplate && !m_IsInitializing)
            {
                m_HandlingfldIsTemplate = true;
                ChildTransDepChange = true;
                bool TimerWasTicking;
                if (IsPaused(out TimerWasTicking))
                {
                    CheckStateCBs();
                }
                else
                {
                    fldIsTemplate.Checked = !fldIsTemplate.Checked;
                }

                SetButtWorkPauseState();

                m_HandlingfldIsTemplate = false;
                if (TimerWasTicking && !fldIsTemplate.Checked)
                {
                    ButtWorkPause_Click(buttWork, EventArgs.Empty);
                }
            }
        }

        private void fldInvoiced_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Same pattern as the template box: the change is reverted if the timer stays running,
            // and the timer restarts only on a row that is not invoiced.
            if (!m_HandlingfldInvoiced && !m_IsInitializing)
            {
                m_HandlingfldInvoiced = true;
                ChildTransDepChange = true;
                bool TimerWasTicking;
                if (!IsPaused(out TimerWasTicking))
                {
                    fldInvoiced.Checked = !fldInvoiced.Checked;
                }
                SetButtWorkPauseState();
                m_HandlingfldInvoiced = false;
                if (TimerWasTicking && !fldInvoiced.Checked)
                {
                    ButtWorkPause_Click(buttWork, EventArgs.Empty);
                }
            }
        }

        private void fldIsDeb_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Same pattern, but the billing change needs the minimum-time update and the timer
            // always restarts when it was running.
            if (!m_HandlingfldIsDeb && !m_IsInitializing)
            {
                m_HandlingfldIsDeb = true;
                bool TimerWasTicking;
                if (IsPaused(out TimerWasTicking))
                {
                    UpdateDebQuantity(true, false, true); // initialize with bigger value and not only increase if bill checked
                }
                else // reset state because timer was ticking
                {
                    fldIsDeb.Checked = !fldIsDeb.Checked;
                }
                m_HandlingfldIsDeb = false;
                // reset after restoring old values at exception occurance
                if (TimerWasTicking)
                { 
                    ButtWorkPause_Click(buttWork, EventArgs.Empty);
                }
            }
        }

        private void UpdateDebQuantity(bool UseMinDTime, bool SetDebTimeToRealTime, bool SetDebTimeToDebTime)
        {
            // Only billed rows change their value. The new quantity is taken from real time or
            // from the current quantity, then lifted to the service minimum when UseMinDTime is
            // set. Example: minimum 900 s and 600 s gives 900 s. A new row also gets that real
            // time.
            if (fldIsDeb.Checked)
            {
                if (SetDebTimeToRealTime || SetDebTimeToDebTime)
                {
                    long newDebTime = 0;
                    if (SetDebTimeToRealTime)
                    {
                        newDebTime = GetRealTimeFromGUI();
                    }
                    else if (SetDebTimeToDebTime)
                    {
                        newDebTime = GetDebQuantityFromGUI();
                    }
                    long minDTimeSecs = m_TblSer.GetMinDTimeSecs(m_RSSer);
                    if (UseMinDTime && minDTimeSecs != 0 && newDebTime < minDTimeSecs)
                    {
                        newDebTime = minDTimeSecs;
                        // change real time of a new item if debtime exceeds it
                        if (IsNew)
                        {
                            SetRealTimeInGUI(minDTimeSecs);
                        }
                    }
                    SetDebQuantityInGUI(newDebTime);
                }
            }
            // first apply changes and then as last step affect visibilitys
            string SerType = GetSerTypeFromGUI();
            // Visibility is set after the value changes, then the net amount follows the new
            // quantity and billing state.
            ChangeVisibilityForDeb(SerType[0]);
            ShowNetAmount(); // display new amount if debquantity or deb/nodeb changed
        }

        private void fldDebQuantity_TagChanged(object sender, EventArgs e)
        {
            // every change of the DBQuantity-tag must be shown here
            // so check for it every time it is changed
            if (!m_IsInitializing)
            {
                // Every change of the quantity Tag redraws its text and the net amount.
                ShowDebQuantity();
                DebRelatedChange(sender, e);
            }
        }
       
        private void fldUser_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the digits of the main row and number pad and Backspace count as allowed;
            // KeyPress, raised after KeyDown, reads this flag.
            m_NonNumberKey = (((int)e.KeyCode < (int)Keys.D0 || (int)e.KeyCode > (int)Keys.D9) 
                           && ((int)e.KeyCode < (int)Keys.NumPad0 || (int)e.KeyCode > (int)Keys.NumPad9)
                           && (e.KeyCode != Keys.Back));
        }

        private void fldUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows the character the preceding KeyDown marked as disallowed.
            e.Handled = m_NonNumberKey;
        }

        private void fldUser1_TextChanged(object sender, EventArgs e)
        {
            if (!m_IsInitializing)
            {
                try
                {
                    // Reading 2 is raised to reading 1 when it is lower or empty. Example:
                    // readings 500 and 400 make reading 2 500. Non-numeric reading 1 leaves both
                    // as they are.
                    long val1 = Convert.ToInt64(fldUser1.Text);
                    long val2 = FieldBase.HasData(fldUser2.Text) ? Convert.ToInt64(fldUser2.Text) : 0;
                    if (val2 < val1)
                    {
                        fldUser2.Text = fldUser1.Text;
                    }
                }
                catch (FormatException) { }
                ShowMeterDiff();
            }
        }

        private void fldUser2_TextChanged(object sender, EventArgs e)
        {
            if (!m_IsInitializing)
            {
                ShowMeterDiff();
            }
        }

        #endregion DebStuff

        #region Statics

        /// <summary>
        /// Static, so a change in any edit form tells the main list to refresh after the form
        /// closes.
        /// </summary>
        public static bool TransListNeedsUpdate
        {
            get { return FormEditTrans.ms_TransListNeedsUpdate; }
            set { FormEditTrans.ms_TransListNeedsUpdate = value; }
        }

        internal static int FormCount
        {
            get { return FormEditTrans.m_FormCount; }
        }
        #endregion Statics

        #region ConnhandlingStuff
        internal static void ConnClose()
        {
            // Closes the connection of the DBTask shared by all instances.
            FormEditTrans.m_DBTask.ConnClose();
        }
        #endregion ConnhandlingStuff


        #region Paint handlers

        private void FormEditTrans_Paint(object sender, PaintEventArgs e)
        {
        }

        private void pnlReal_Paint(object sender, PaintEventArgs e)
        {
        }

        private void pnlStatus_Paint(object sender, PaintEventArgs e)
        {
            // the framing of the other pnl created a mess of lines, so leave this, but not for child form
            if (!m_IsChildForm)
            {
                // Only the status panel's top edge is framed, and only on parent forms.
                FrameControl(e.Graphics, pnlStatus, FrameControlSides.Top);
            }
        }

        private void pnlDeb_Paint(object sender, PaintEventArgs e)
        {
            // Draws a line above the billing panel.
            FrameControl(e.Graphics, pnlDeb, FrameControlSides.Top);
        }

        private void pnlPricing_Paint(object sender, PaintEventArgs e)
        {
        }

        #endregion Paint handlers


        #region DrawStuff

        private void buttClear_Click(object sender, System.EventArgs e)
        {
            // clear drawing
            fldImage.Clear();
        }
        #endregion DrawStuff


        #region ChildTransHandling

        // this member shows, if the childtrans needs updating
        // if event was fired in changehandler from another controls than fldChildTrans grid it must be set to true
        public bool ChildTransDepChange
        {
            get { return m_ChildTransDepChange; }
            // Marks both the need to update children and the dirty state;
            // tabCtrl_SelectedIndexChanged_1 later clears only the dirty state.
            set { m_ChildTransDepChange = value; m_ChildTransDBDirty = value; } 
        }

        private void tabCtrl_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (!m_IsInitializing)
            {
                // service touchhandling replacement for hover effect
                FormBase.InputPanelShowFromField(sender);

                // Child-list handling runs only on a parent form when the tab at index 1 opens.
                // Pending changes are first written to the children, then the grid is reloaded.
                if (tabCtrl.SelectedIndex == 1 && !m_IsChildForm)
                {
                    try
                    {
                        // Change to Wait Cursor
                        if (!ProgressForm.Visible)
                        {
                        Cursor.Current = Cursors.WaitCursor;
                        }
                        // Update()
                        if (m_ChildTransDBDirty)
                        {
                            // Pushes the current GUI values to the children and forces a reload to
                            // show them.
                            UpdateChildTrans(false);
                            m_ChildTransDBDirty = false;
                            m_ChildTransLoaded = false; // cause we know it has changed
                        }
                        // Load()
                        if (!m_ChildTransLoaded)
                        {   // cause grid seems to be invisible after the second (from third) loading
                            // The grid keeps its connection open and loads the children of this
                            // record number, selecting the first row if any.
                            fldChildTrans.KeepConnOpen = true;
                            fldChildTrans.Load(m_RS.GetInt64(TableTrans.COL.Nr), false);
                            if (fldChildTrans.Items.Count > 0)
                            {
                                fldChildTrans.SelectedIndex = 0;
                            }
                            m_ChildTransLoaded = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        TTSystem.ShowException(ex);
                    }                    
                    finally
                    {
                        // Reset Mouse-Cursor
                        if (!ProgressForm.Visible)
                        {
                        Cursor.Current = Cursors.Default;
                        }
                    }
                }
            }
        }

        private void buttEdit_Click(object sender, System.EventArgs e)
        {
            // Child forms do nothing here; the main list is flagged only when the child edit was
            // saved.
            if (!m_IsChildForm && fldChildTrans.RecordEditSelected(true))
            {
                ms_TransListNeedsUpdate = true; // child trans sync fields need to be shown in parent list
                fldChildTrans.Update(); // update fldChildTrans
            }
        }

        private void buttNew_Click(object sender, System.EventArgs e)
        {
            if (!m_IsChildForm)
            {
                try
                {
                    long NewSerNr = -1;
                    bool ForgetSerTransable = false;
                    if (TTSystem.GetMainForm().OnShowListSer(true, ref NewSerNr, ref ForgetSerTransable) == DialogResult.OK)
                    {
                        long curAttNr = GetAttNr(); // no Touch-Problem - listbox.SelectedValue is dummy
                        // dont let children inherit from parents directly
                        DateTime DTNow = TTSystem.GetNowAsDTRoundedDown(TTSystem.EmpRoundSeconds);
                        // The new child starts at now rounded down to the employee's rounding
                        // step, and its second time value is now cut to whole minutes.
                        DateTime dtNoSec = TTSystem.TruncateDT2WholeMinutes(DateTime.Now);
                        // Defaults copy the parent's planning flag, client, project, Att, status
                        // boxes and record number, with the chosen service and the current
                        // employee; pause and unit are left empty.
                        object[] defVals = new object[]
                        {
                            m_IsPlanTrans ? '1' : '0',//TransParams.COL.planningTrans
                            fldCli.DBKey,//TransParams.COL.CliNr
                            fldProj.DBKey,//TransParams.COL.ProjNr
                            NewSerNr,//TransParams.COL.SerNr
                            TTSystem.EmpNr,//TransParams.COL.EmpNr
                            TTSystem.DateTime2SqlString(DTNow),//TransParams.COL.Start
                            TTSystem.DateTime2SqlString(dtNoSec),
                            string.Empty,//TransParams.COL.PauseTime
                            string.Empty,//TransParams.COL.Unit
                            curAttNr,
                            m_RS.GetInt64(TableTrans.COL.Nr),//TransParams.COL.ParentNr
                            fldPlanDone.Checked ? '1' : '0',
                            fldNormNoInvoice.Checked ? '1' : '0',
                            fldIsTemplate.Checked ? '1' : '0',
                            fldChecked.Checked ? '1' : '0',
                        };
                        // The list is refreshed only when the new child was saved, since the main
                        // list shows child data.
                        if (fldChildTrans.RecordNew(defVals, true))
                        {
                            ms_TransListNeedsUpdate = true; // tags are shown in list, so refresh it if new trans was added
                            fldChildTrans.Update(); // update fldChildTrans
                        }
                    }
                }
                catch (Exception ex)
                {
                    TTSystem.ShowException(ex);
                }
            }
        }

        private void buttDelete_Click(object sender, System.EventArgs e)
        {
            // Only a confirmed delete flags the main list.
            if (!m_IsChildForm && fldChildTrans.RecordDeleteSelected())
            {
                ms_TransListNeedsUpdate = true; // tags are shown in list, so refresh it if new trans was added
            }
        }

        private void UpdateChildTrans(bool fromRS)
        {   // Child trans must not have child trans, so in child form dont update
            if (!m_IsChildForm)
            {
                if (fromRS)
                {
                    // With fromRS the children are rewritten from the record's stored values.
                    // Otherwise the current client, Att, project, start and status boxes from the
                    // GUI are passed.
                    m_TblChildTrans.UpdateChildTrans(m_DBTask, m_RS);
                }
                else
                {
                    object attVal = TableAtt.GetAttNrDBValue(fldAtt.SelectedValue);
                    
                    m_TblChildTrans.UpdateChildTrans(m_DBTask, m_RS.GetInt64(TableTrans.COL.Nr), fldCli.DBKey, attVal, 
                                                     fldProj.DBKey, m_Start, fldPlanDone.Checked, fldNormNoInvoice.Checked,
                                                     fldIsTemplate.Checked, fldChecked.Checked, fldInvoiced.Checked);
                }
            }
        }

        private void fldChecked_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Status box changes mark the children as needing an update.
            ChildTransDepChange = true;
        }

        private void fldNormNoInvoice_CheckStateChanged(object sender, System.EventArgs e)
        {
            ChildTransDepChange = true;
        }

        private void fldPlanDone_CheckStateChanged(object sender, System.EventArgs e)
        {
            ChildTransDepChange = true;
        }
        #endregion ChildTransHandling

        private void SomeCtrlGotFocus(object sender, EventArgs e)
        {
            // Passes focus events of the property and new buttons to the shared FormBase handler.
            FormBase.Ctrl_GotFocus(sender, e);
        }

        #region Designer
        /// <summary>
        /// Creates and places every control of the four tab pages and wires their events;
        /// m_IsInitializing, set before this runs in the main constructor, keeps the wired handlers
        /// quiet while properties are assigned.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditTrans));
            pnlPricing = new Panel();
            lblSumAmount = new Label();
            fldSerDiscount = new TextBox();
            lblUnitPrice = new Label();
            lblDiscount = new Label();
            txtSumAmount = new Label();
            fldSerPrice = new TextBox();
            pnlUserFields = new Panel();
            label1 = new Label();
            lblMeterDiff = new Label();
            fldUser2 = new TextBox();
            fldUser1 = new TextBox();
            lblMeter = new Label();
            pnlReal = new Panel();
            pnlEditTransCap = new Panel();
            lblEditTransCap = new Label();
            buttPause = new ImageButton();
            buttTextSer = new ImageButton();
            buttWork = new ImageButton();
            lblStart = new Label();
            buttPropSer = new ImageButton();
            fldStart = new LinkLabel();
            lblStop = new Label();
            fldStop = new LinkLabel();
            fldSer = new LinkLabel();
            lblPause = new Label();
            fldPause = new LinkLabel();
            buttNewSer = new ImageButton();
            lblReal = new Label();
            txtReal = new Label();
            lblSer = new Label();
            pnlDeb = new Panel();
            buttRealToDeb = new ImageButton();
            fldSerType = new ComboList();
            fldUnit = new TextBox();
            fldDebQuantity = new LinkLabel();
            fldIsDeb = new CheckBox();
            pnlStatus = new Panel();
            fldIsTemplate = new CheckBox();
            fldInvoiced = new CheckBox();
            fldNormNoInvoice = new CheckBox();
            fldChecked = new CheckBox();
            fldPlanDone = new CheckBox();
            pnlTop = new Panel();
            fldComment = new TextBox();
            buttPropAtt = new ImageButton();
            buttNewAtt = new ImageButton();
            buttPropProj = new ImageButton();
            buttPropCli = new ImageButton();
            fldProj = new ComboList();
            fldCli = new ComboList();
            fldAtt = new ComboList();
            buttNewProj = new ImageButton();
            buttNewCli = new ImageButton();
            lblProj = new Label();
            lblCli = new Label();
            lblPerson = new Label();
            pnlNoteCmds = new Panel();
            lblLongPressHlp = new Label();
            cmbPen = new ComboClone();
            cmbPenWidth = new ComboClone();
            buttClear = new ImageButton();
            fldImage = new Signature();
            pnlImage = new Panel();
            lblSumAmount2 = new Label();
            txtSumAmount2 = new Label();
            lblUserCostPerHour = new Label();
            lblSerCostPerUnit = new Label();
            txtUserCostTotal = new Label();
            txtSerCostTotal = new Label();
            fldUserCostPerHour = new TextBox();
            fldSerCostPerUnit = new TextBox();
            fldSerFixCost = new TextBox();
            lblSerFixCost = new Label();
            lblResult = new Label();
            txtResult = new Label();
            fldCostsPayedByUser = new CheckBox();
            lblUserCostTotal = new Label();
            lblSerCostTotal = new Label();
            fldAlwaysSameTime = new CheckBox();
            fldTimerRunning = new CheckBox();
            pnlChildTrans = new Panel();
            fldChildTrans = new TransRecordList();
            pnlChildButts = new Panel();
            buttEdit = new ImageButton();
            buttNew = new ImageButton();
            buttDel = new ImageButton();
            tabCtrl.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage4.SuspendLayout();
            pnlPricing.SuspendLayout();
            pnlUserFields.SuspendLayout();
            pnlReal.SuspendLayout();
            pnlEditTransCap.SuspendLayout();
            pnlDeb.SuspendLayout();
            pnlStatus.SuspendLayout();
            pnlTop.SuspendLayout();
            pnlNoteCmds.SuspendLayout();
            pnlImage.SuspendLayout();
            pnlChildTrans.SuspendLayout();
            pnlChildButts.SuspendLayout();
            SuspendLayout();
            // 
            // tabCtrl
            // 
            tabCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabCtrl.Dock = DockStyle.None;
            tabCtrl.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            tabCtrl.Size = new Size(240, 268);
            tabCtrl.SelectedIndexChanged += new EventHandler(tabCtrl_SelectedIndexChanged_1);
            // 
            // tabPage1
            // 
            tabPage1.AutoScroll = true;
            tabPage1.BackColor = SystemColors.Window;
            tabPage1.Controls.Add(pnlTop);
            tabPage1.Controls.Add(pnlDeb);
            tabPage1.Controls.Add(pnlPricing);
            tabPage1.Controls.Add(pnlStatus);
            tabPage1.Controls.Add(pnlReal);
            tabPage1.Size = new Size(240, 245);
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(pnlChildTrans);
            tabPage2.Size = new Size(240, 245);
            // 
            // tabPage3
            // 
            tabPage3.BackColor = SystemColors.Window;
            tabPage3.Controls.Add(pnlImage);
            tabPage3.Controls.Add(pnlNoteCmds);
            tabPage3.Size = new Size(240, 245);
            // 
            // tabPage4
            // 
            tabPage4.AutoScroll = true;
            tabPage4.BackColor = SystemColors.Window;
            tabPage4.Controls.Add(fldTimerRunning);
            tabPage4.Controls.Add(fldAlwaysSameTime);
            tabPage4.Controls.Add(lblSerCostTotal);
            tabPage4.Controls.Add(lblUserCostTotal);
            tabPage4.Controls.Add(fldCostsPayedByUser);
            tabPage4.Controls.Add(txtResult);
            tabPage4.Controls.Add(lblResult);
            tabPage4.Controls.Add(lblSerFixCost);
            tabPage4.Controls.Add(fldSerFixCost);
            tabPage4.Controls.Add(fldSerCostPerUnit);
            tabPage4.Controls.Add(fldUserCostPerHour);
            tabPage4.Controls.Add(txtSerCostTotal);
            tabPage4.Controls.Add(txtUserCostTotal);
            tabPage4.Controls.Add(lblSerCostPerUnit);
            tabPage4.Controls.Add(lblUserCostPerHour);
            tabPage4.Controls.Add(txtSumAmount2);
            tabPage4.Controls.Add(lblSumAmount2);
            tabPage4.Size = new Size(232, 242);
            // 
            // tabPage5
            // 
            tabPage5.Size = new Size(232, 242);
            // 
            // buttCancel
            // 
            buttCancel.Text = "";
            // 
            // pnlPricing
            // 
            pnlPricing.Controls.Add(lblSumAmount);
            pnlPricing.Controls.Add(fldSerDiscount);
            pnlPricing.Controls.Add(lblUnitPrice);
            pnlPricing.Controls.Add(lblDiscount);
            pnlPricing.Controls.Add(txtSumAmount);
            pnlPricing.Controls.Add(fldSerPrice);
            pnlPricing.Location = new Point(0, 228);
            pnlPricing.Name = "pnlPricing";
            pnlPricing.Size = new Size(227, 65);
            pnlPricing.Paint += new PaintEventHandler(pnlPricing_Paint);
            // 
            // lblSumAmount
            // 
            lblSumAmount.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblSumAmount.Location = new Point(6, 45);
            lblSumAmount.Name = "lblSumAmount";
            lblSumAmount.Size = new Size(66, 16);
            lblSumAmount.Text = "Amount";
            lblSumAmount.TextAlign = ContentAlignment.TopRight;
            // 
            // fldSerDiscount
            // 
            fldSerDiscount.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldSerDiscount.Location = new Point(109, 23);
            fldSerDiscount.Multiline = true;
            fldSerDiscount.Name = "fldSerDiscount";
            fldSerDiscount.Size = new Size(52, 19);
            fldSerDiscount.TabIndex = 1;
            fldSerDiscount.TextAlign = HorizontalAlignment.Right;
            fldSerDiscount.WordWrap = false;
            fldSerDiscount.TextChanged += new EventHandler(DebRelatedChange);
            // 
            // lblUnitPrice
            // 
            lblUnitPrice.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblUnitPrice.Location = new Point(6, 5);
            lblUnitPrice.Name = "lblUnitPrice";
            lblUnitPrice.Size = new Size(66, 16);
            lblUnitPrice.Text = "Unit price";
            lblUnitPrice.TextAlign = ContentAlignment.TopRight;
            // 
            // lblDiscount
            // 
            lblDiscount.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblDiscount.Location = new Point(6, 25);
            lblDiscount.Name = "lblDiscount";
            lblDiscount.Size = new Size(66, 16);
            lblDiscount.Text = "Discount %";
            lblDiscount.TextAlign = ContentAlignment.TopRight;
            // 
            // txtSumAmount
            // 
            txtSumAmount.BackColor = Color.Gainsboro;
            txtSumAmount.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            txtSumAmount.Location = new Point(76, 45);
            txtSumAmount.Name = "txtSumAmount";
            txtSumAmount.Size = new Size(85, 16);
            txtSumAmount.Text = "0";
            txtSumAmount.TextAlign = ContentAlignment.TopRight;
            // 
            // fldSerPrice
            // 
            fldSerPrice.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldSerPrice.Location = new Point(76, 3);
            fldSerPrice.Multiline = true;
            fldSerPrice.Name = "fldSerPrice";
            fldSerPrice.Size = new Size(85, 19);
            fldSerPrice.TabIndex = 0;
            fldSerPrice.TextAlign = HorizontalAlignment.Right;
            fldSerPrice.WordWrap = false;
            fldSerPrice.TextChanged += new EventHandler(DebRelatedChange);
            // 
            // pnlUserFields
            // 
            pnlUserFields.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlUserFields.Controls.Add(label1);
            pnlUserFields.Controls.Add(lblMeterDiff);
            pnlUserFields.Controls.Add(fldUser2);
            pnlUserFields.Controls.Add(fldUser1);
            pnlUserFields.Controls.Add(lblMeter);
            pnlUserFields.Location = new Point(0, 64);
            pnlUserFields.Name = "pnlUserFields";
            pnlUserFields.Size = new Size(227, 46);
            pnlUserFields.Visible = false;
            // 
            // label1
            // 
            label1.Location = new Point(138, 25);
            label1.Name = "label1";
            label1.Size = new Size(13, 20);
            label1.Text = "=";
            // 
            // lblMeterDiff
            // 
            lblMeterDiff.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            lblMeterDiff.Location = new Point(154, 24);
            lblMeterDiff.Name = "lblMeterDiff";
            lblMeterDiff.Size = new Size(61, 16);
            // 
            // fldUser2
            // 
            fldUser2.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldUser2.Location = new Point(76, 22);
            fldUser2.Name = "fldUser2";
            fldUser2.Size = new Size(58, 19);
            fldUser2.TabIndex = 1;
            fldUser2.TextChanged += new EventHandler(fldUser2_TextChanged);
            fldUser2.KeyDown += new KeyEventHandler(fldUser_KeyDown);
            fldUser2.KeyPress += new KeyPressEventHandler(fldUser_KeyPress);
            // 
            // fldUser1
            // 
            fldUser1.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldUser1.Location = new Point(76, 1);
            fldUser1.Name = "fldUser1";
            fldUser1.Size = new Size(58, 19);
            fldUser1.TabIndex = 0;
            fldUser1.TextChanged += new EventHandler(fldUser1_TextChanged);
            fldUser1.KeyDown += new KeyEventHandler(fldUser_KeyDown);
            fldUser1.KeyPress += new KeyPressEventHandler(fldUser_KeyPress);
            // 
            // lblMeter
            // 
            lblMeter.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblMeter.Location = new Point(2, 3);
            lblMeter.Name = "lblMeter";
            lblMeter.Size = new Size(70, 16);
            lblMeter.Text = "Meter";
            lblMeter.TextAlign = ContentAlignment.TopRight;
            // 
            // pnlReal
            // 
            pnlReal.Controls.Add(pnlEditTransCap);
            pnlReal.Controls.Add(buttPause);
            pnlReal.Controls.Add(buttTextSer);
            pnlReal.Controls.Add(buttWork);
            pnlReal.Controls.Add(pnlUserFields);
            pnlReal.Controls.Add(lblStart);
            pnlReal.Controls.Add(buttPropSer);
            pnlReal.Controls.Add(fldStart);
            pnlReal.Controls.Add(lblStop);
            pnlReal.Controls.Add(fldStop);
            pnlReal.Controls.Add(fldSer);
            pnlReal.Controls.Add(lblPause);
            pnlReal.Controls.Add(fldPause);
            pnlReal.Controls.Add(buttNewSer);
            pnlReal.Controls.Add(lblReal);
            pnlReal.Controls.Add(txtReal);
            pnlReal.Controls.Add(lblSer);
            pnlReal.Location = new Point(0, 74);
            pnlReal.Name = "pnlReal";
            pnlReal.Size = new Size(227, 131);
            pnlReal.Paint += new PaintEventHandler(pnlReal_Paint);
            // 
            // pnlEditTransCap
            // 
            pnlEditTransCap.Controls.Add(lblEditTransCap);
            pnlEditTransCap.Dock = DockStyle.Top;
            pnlEditTransCap.Location = new Point(0, 0);
            pnlEditTransCap.Name = "pnlEditTransCap";
            pnlEditTransCap.Size = new Size(227, 21);
            // 
            // lblEditTransCap
            // 
            lblEditTransCap.Location = new Point(3, 4);
            lblEditTransCap.Name = "lblEditTransCap";
            lblEditTransCap.Size = new Size(195, 17);
            lblEditTransCap.Visible = false;
            // 
            // buttPause
            // 
            buttPause.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttPause.AutoValidate = AutoValidate.Disable;
            buttPause.BeginColor = Color.FromArgb(232, 232, 232);
            buttPause.Checked = false;
            buttPause.DisabledImage = null;
            buttPause.EndColor = Color.FromArgb(154, 154, 154);
            buttPause.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttPause.ForeColor = Color.Black;
            buttPause.HostedInContainer = false;
            buttPause.Image = (Image)resources.GetObject("buttPause.Image");
            buttPause.IsToggle = true;
            buttPause.Location = new Point(194, 109);
            buttPause.Name = "buttPause";
            buttPause.NoBorder = true;
            buttPause.Size = new Size(30, 16);
            buttPause.TabIndex = 4;
            buttPause.Text2 = "";
            buttPause.Transparent = true;
            buttPause.Click += new EventHandler(ButtWorkPause_Click);
            // 
            // buttTextSer
            // 
            buttTextSer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttTextSer.AutoValidate = AutoValidate.Disable;
            buttTextSer.BeginColor = Color.FromArgb(232, 232, 232);
            buttTextSer.Checked = false;
            buttTextSer.DisabledImage = null;
            buttTextSer.EndColor = Color.FromArgb(154, 154, 154);
            buttTextSer.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttTextSer.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            buttTextSer.ForeColor = Color.Black;
            buttTextSer.HostedInContainer = false;
            buttTextSer.Image = null;
            buttTextSer.IsToggle = false;
            buttTextSer.Location = new Point(209, 46);
            buttTextSer.Name = "buttTextSer";
            buttTextSer.NoBorder = true;
            buttTextSer.Size = new Size(16, 16);
            buttTextSer.TabIndex = 10;
            buttTextSer.Text2 = "";
            buttTextSer.Transparent = true;
            buttTextSer.Click += new EventHandler(buttTextSer_Click);
            buttTextSer.GotFocus += new EventHandler(SomeCtrlGotFocus);
            // 
            // buttWork
            // 
            buttWork.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttWork.AutoValidate = AutoValidate.Disable;
            buttWork.BeginColor = Color.FromArgb(232, 232, 232);
            buttWork.Checked = false;
            buttWork.DisabledImage = null;
            buttWork.EndColor = Color.FromArgb(154, 154, 154);
            buttWork.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttWork.ForeColor = Color.Black;
            buttWork.HostedInContainer = false;
            buttWork.Image = (Image)resources.GetObject("buttWork.Image");
            buttWork.IsToggle = true;
            buttWork.Location = new Point(163, 109);
            buttWork.Name = "buttWork";
            buttWork.NoBorder = true;
            buttWork.Size = new Size(30, 16);
            buttWork.TabIndex = 3;
            buttWork.Text2 = "";
            buttWork.Transparent = true;
            buttWork.Click += new EventHandler(ButtWorkPause_Click);
            // 
            // lblStart
            // 
            lblStart.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblStart.Location = new Point(0, 47);
            lblStart.Name = "lblStart";
            lblStart.Size = new Size(72, 16);
            lblStart.Text = "Start";
            lblStart.TextAlign = ContentAlignment.TopRight;
            // 
            // buttPropSer
            // 
            buttPropSer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttPropSer.AutoValidate = AutoValidate.Disable;
            buttPropSer.BeginColor = Color.FromArgb(232, 232, 232);
            buttPropSer.Checked = false;
            buttPropSer.DisabledImage = null;
            buttPropSer.EndColor = Color.FromArgb(154, 154, 154);
            buttPropSer.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttPropSer.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            buttPropSer.ForeColor = Color.Black;
            buttPropSer.HostedInContainer = false;
            buttPropSer.Image = null;
            buttPropSer.IsToggle = false;
            buttPropSer.Location = new Point(209, 26);
            buttPropSer.Name = "buttPropSer";
            buttPropSer.NoBorder = true;
            buttPropSer.Size = new Size(16, 16);
            buttPropSer.TabIndex = 12;
            buttPropSer.Text2 = "";
            buttPropSer.Transparent = true;
            buttPropSer.Click += new EventHandler(buttPropSer_Click);
            buttPropSer.GotFocus += new EventHandler(SomeCtrlGotFocus);
            // 
            // fldStart
            // 
            fldStart.Align = StringAlignment.Near;
            fldStart.AutoValidate = AutoValidate.Disable;
            fldStart.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldStart.HostedInContainer = false;
            fldStart.Location = new Point(76, 47);
            fldStart.MaxLength = -1;
            fldStart.Name = "fldStart";
            fldStart.Size = new Size(112, 14);
            fldStart.TabIndex = 0;
            fldStart.Transparent = true;
            fldStart.UnderLine = true;
            fldStart.Click += new EventHandler(fldStart_Click);
            // 
            // lblStop
            // 
            lblStop.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblStop.Location = new Point(0, 67);
            lblStop.Name = "lblStop";
            lblStop.Size = new Size(72, 16);
            lblStop.Text = "Stop";
            lblStop.TextAlign = ContentAlignment.TopRight;
            // 
            // fldStop
            // 
            fldStop.Align = StringAlignment.Near;
            fldStop.AutoValidate = AutoValidate.Disable;
            fldStop.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldStop.HostedInContainer = false;
            fldStop.Location = new Point(76, 67);
            fldStop.MaxLength = -1;
            fldStop.Name = "fldStop";
            fldStop.Size = new Size(112, 14);
            fldStop.TabIndex = 1;
            fldStop.Transparent = true;
            fldStop.UnderLine = true;
            fldStop.Click += new EventHandler(fldStop_Click);
            // 
            // fldSer
            // 
            fldSer.Align = StringAlignment.Near;
            fldSer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            fldSer.AutoValidate = AutoValidate.Disable;
            fldSer.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldSer.HostedInContainer = false;
            fldSer.Location = new Point(76, 27);
            fldSer.MaxLength = -1;
            fldSer.Name = "fldSer";
            fldSer.Size = new Size(114, 14);
            fldSer.TabIndex = 9;
            fldSer.Transparent = true;
            fldSer.UnderLine = true;
            fldSer.Click += new EventHandler(fldSer_Click);
            // 
            // lblPause
            // 
            lblPause.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblPause.Location = new Point(0, 87);
            lblPause.Name = "lblPause";
            lblPause.Size = new Size(72, 16);
            lblPause.Text = "Pause";
            lblPause.TextAlign = ContentAlignment.TopRight;
            // 
            // fldPause
            // 
            fldPause.Align = StringAlignment.Near;
            fldPause.AutoValidate = AutoValidate.Disable;
            fldPause.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldPause.HostedInContainer = false;
            fldPause.Location = new Point(76, 87);
            fldPause.MaxLength = -1;
            fldPause.Name = "fldPause";
            fldPause.Size = new Size(42, 14);
            fldPause.TabIndex = 2;
            fldPause.Transparent = true;
            fldPause.UnderLine = true;
            fldPause.Click += new EventHandler(fldPause_Click);
            // 
            // buttNewSer
            // 
            buttNewSer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttNewSer.AutoValidate = AutoValidate.Disable;
            buttNewSer.BeginColor = Color.FromArgb(232, 232, 232);
            buttNewSer.Checked = false;
            buttNewSer.DisabledImage = null;
            buttNewSer.EndColor = Color.FromArgb(154, 154, 154);
            buttNewSer.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttNewSer.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            buttNewSer.ForeColor = Color.Black;
            buttNewSer.HostedInContainer = false;
            buttNewSer.Image = null;
            buttNewSer.IsToggle = false;
            buttNewSer.Location = new Point(192, 26);
            buttNewSer.Name = "buttNewSer";
            buttNewSer.NoBorder = true;
            buttNewSer.Size = new Size(16, 16);
            buttNewSer.TabIndex = 11;
            buttNewSer.Text2 = "+";
            buttNewSer.Transparent = true;
            buttNewSer.Click += new EventHandler(buttNewSer_Click);
            buttNewSer.GotFocus += new EventHandler(SomeCtrlGotFocus);
            // 
            // lblReal
            // 
            lblReal.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblReal.Location = new Point(0, 107);
            lblReal.Name = "lblReal";
            lblReal.Size = new Size(72, 16);
            lblReal.Text = "Real";
            lblReal.TextAlign = ContentAlignment.TopRight;
            // 
            // txtReal
            // 
            txtReal.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            txtReal.Location = new Point(76, 107);
            txtReal.Name = "txtReal";
            txtReal.Size = new Size(42, 16);
            txtReal.Text = "0:00";
            // 
            // lblSer
            // 
            lblSer.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblSer.Location = new Point(0, 27);
            lblSer.Name = "lblSer";
            lblSer.Size = new Size(72, 16);
            lblSer.Text = "Task/Product:";
            lblSer.TextAlign = ContentAlignment.TopRight;
            // 
            // pnlDeb
            // 
            pnlDeb.Controls.Add(buttRealToDeb);
            pnlDeb.Controls.Add(fldSerType);
            pnlDeb.Controls.Add(fldUnit);
            pnlDeb.Controls.Add(fldDebQuantity);
            pnlDeb.Controls.Add(fldIsDeb);
            pnlDeb.Location = new Point(0, 205);
            pnlDeb.Name = "pnlDeb";
            pnlDeb.Size = new Size(227, 23);
            pnlDeb.Paint += new PaintEventHandler(pnlDeb_Paint);
            // 
            // buttRealToDeb
            // 
            buttRealToDeb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttRealToDeb.AutoValidate = AutoValidate.Disable;
            buttRealToDeb.BeginColor = Color.FromArgb(232, 232, 232);
            buttRealToDeb.Checked = false;
            buttRealToDeb.DisabledImage = null;
            buttRealToDeb.EndColor = Color.FromArgb(154, 154, 154);
            buttRealToDeb.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttRealToDeb.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            buttRealToDeb.ForeColor = Color.Black;
            buttRealToDeb.HostedInContainer = false;
            buttRealToDeb.Image = null;
            buttRealToDeb.IsToggle = false;
            buttRealToDeb.Location = new Point(163, 4);
            buttRealToDeb.Name = "buttRealToDeb";
            buttRealToDeb.NoBorder = true;
            buttRealToDeb.Size = new Size(62, 16);
            buttRealToDeb.TabIndex = 19;
            buttRealToDeb.Text2 = "= Real";
            buttRealToDeb.Transparent = true;
            buttRealToDeb.Click += new EventHandler(buttRealToDeb_Click);
            // 
            // fldSerType
            // 
            fldSerType.AutoValidate = AutoValidate.EnableAllowFocusChange;
            fldSerType.BackColor = SystemColors.Window;
            fldSerType.Border = false;
            fldSerType.DataSource = null;
            fldSerType.DBKey = -1;
            fldSerType.DisplayMember = "";
            fldSerType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
            fldSerType.HideButton = true;
            fldSerType.HostedInContainer = false;
            fldSerType.Location = new Point(50, 4);
            fldSerType.Name = "fldSerType";
            fldSerType.NoClick = true;
            fldSerType.SelectedIndex = -1;
            fldSerType.SelectedItem = null;
            fldSerType.SelectedValue = null;
            fldSerType.Size = new Size(25, 13);
            fldSerType.TabIndex = 18;
            fldSerType.TabStop = false;
            fldSerType.Transparent = true;
            fldSerType.ValueMember = "";
            fldSerType.Visible = false;
            fldSerType.VisibleRowCount = 5;
            // 
            // fldUnit
            // 
            fldUnit.BorderStyle = BorderStyle.None;
            fldUnit.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldUnit.Location = new Point(192, 3);
            fldUnit.Name = "fldUnit";
            fldUnit.Size = new Size(28, 19);
            fldUnit.TabIndex = 2;
            fldUnit.TabStop = false;
            fldUnit.Visible = false;
            // 
            // fldDebQuantity
            // 
            fldDebQuantity.Align = StringAlignment.Near;
            fldDebQuantity.AutoValidate = AutoValidate.Disable;
            fldDebQuantity.BackColor = SystemColors.Window;
            fldDebQuantity.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            fldDebQuantity.HostedInContainer = false;
            fldDebQuantity.Location = new Point(76, 6);
            fldDebQuantity.MaxLength = -1;
            fldDebQuantity.Name = "fldDebQuantity";
            fldDebQuantity.Size = new Size(75, 14);
            fldDebQuantity.TabIndex = 1;
            fldDebQuantity.Transparent = true;
            fldDebQuantity.UnderLine = true;
            fldDebQuantity.Click += new EventHandler(fldDebQuantity_Click);
            fldDebQuantity.TagChanged += new EventHandler(fldDebQuantity_TagChanged);
            // 
            // fldIsDeb
            // 
            fldIsDeb.Checked = true;
            fldIsDeb.CheckState = CheckState.Checked;
            fldIsDeb.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldIsDeb.Location = new Point(2, 5);
            fldIsDeb.Name = "fldIsDeb";
            fldIsDeb.Size = new Size(74, 16);
            fldIsDeb.TabIndex = 0;
            fldIsDeb.Text = "Bill";
            fldIsDeb.CheckStateChanged += new EventHandler(fldIsDeb_CheckStateChanged);
            // 
            // pnlStatus
            // 
            pnlStatus.Controls.Add(fldIsTemplate);
            pnlStatus.Controls.Add(fldInvoiced);
            pnlStatus.Controls.Add(fldNormNoInvoice);
            pnlStatus.Controls.Add(fldChecked);
            pnlStatus.Controls.Add(fldPlanDone);
            pnlStatus.Location = new Point(0, 293);
            pnlStatus.Name = "pnlStatus";
            pnlStatus.Size = new Size(227, 63);
            pnlStatus.Paint += new PaintEventHandler(pnlStatus_Paint);
            // 
            // fldIsTemplate
            // 
            fldIsTemplate.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldIsTemplate.Location = new Point(2, 45);
            fldIsTemplate.Name = "fldIsTemplate";
            fldIsTemplate.Size = new Size(86, 16);
            fldIsTemplate.TabIndex = 3;
            fldIsTemplate.Text = "Template";
            fldIsTemplate.CheckStateChanged += new EventHandler(fldIsTemplate_CheckStateChanged);
            // 
            // fldInvoiced
            // 
            fldInvoiced.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldInvoiced.Location = new Point(2, 25);
            fldInvoiced.Name = "fldInvoiced";
            fldInvoiced.Size = new Size(86, 16);
            fldInvoiced.TabIndex = 1;
            fldInvoiced.Text = "Invoiced";
            fldInvoiced.CheckStateChanged += new EventHandler(fldInvoiced_CheckStateChanged);
            // 
            // fldNormNoInvoice
            // 
            fldNormNoInvoice.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldNormNoInvoice.Location = new Point(2, 5);
            fldNormNoInvoice.Name = "fldNormNoInvoice";
            fldNormNoInvoice.Size = new Size(86, 16);
            fldNormNoInvoice.TabIndex = 0;
            fldNormNoInvoice.Text = "No invoice";
            fldNormNoInvoice.CheckStateChanged += new EventHandler(fldNormNoInvoice_CheckStateChanged);
            // 
            // fldChecked
            // 
            fldChecked.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldChecked.Location = new Point(2, 45);
            fldChecked.Name = "fldChecked";
            fldChecked.Size = new Size(86, 16);
            fldChecked.TabIndex = 2;
            fldChecked.Text = "Sync";
            fldChecked.CheckStateChanged += new EventHandler(fldChecked_CheckStateChanged);
            // 
            // fldPlanDone
            // 
            fldPlanDone.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldPlanDone.Location = new Point(2, 5);
            fldPlanDone.Name = "fldPlanDone";
            fldPlanDone.Size = new Size(87, 16);
            fldPlanDone.TabIndex = 1;
            fldPlanDone.Text = "Done";
            fldPlanDone.CheckStateChanged += new EventHandler(fldPlanDone_CheckStateChanged);
            // 
            // pnlTop
            // 
            pnlTop.Controls.Add(fldComment);
            pnlTop.Controls.Add(buttPropAtt);
            pnlTop.Controls.Add(buttNewAtt);
            pnlTop.Controls.Add(buttPropProj);
            pnlTop.Controls.Add(buttPropCli);
            pnlTop.Controls.Add(fldProj);
            pnlTop.Controls.Add(fldCli);
            pnlTop.Controls.Add(fldAtt);
            pnlTop.Controls.Add(buttNewProj);
            pnlTop.Controls.Add(buttNewCli);
            pnlTop.Controls.Add(lblProj);
            pnlTop.Controls.Add(lblCli);
            pnlTop.Controls.Add(lblPerson);
            pnlTop.Location = new Point(0, 0);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(227, 96);
            // 
            // fldComment
            // 
            fldComment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            fldComment.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldComment.Location = new Point(2, 59);
            fldComment.Multiline = true;
            fldComment.Name = "fldComment";
            fldComment.ScrollBars = ScrollBars.Vertical;
            fldComment.Size = new Size(224, 37);
            fldComment.TabIndex = 13;
            // 
            // buttPropAtt
            // 
            buttPropAtt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttPropAtt.AutoValidate = AutoValidate.Disable;
            buttPropAtt.BeginColor = Color.FromArgb(232, 232, 232);
            buttPropAtt.Checked = false;
            buttPropAtt.DisabledImage = null;
            buttPropAtt.EndColor = Color.FromArgb(154, 154, 154);
            buttPropAtt.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttPropAtt.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            buttPropAtt.ForeColor = Color.Black;
            buttPropAtt.HostedInContainer = false;
            buttPropAtt.Image = null;
            buttPropAtt.IsToggle = false;
            buttPropAtt.Location = new Point(209, 20);
            buttPropAtt.Name = "buttPropAtt";
            buttPropAtt.NoBorder = true;
            buttPropAtt.Size = new Size(16, 16);
            buttPropAtt.TabIndex = 5;
            buttPropAtt.Text2 = "";
            buttPropAtt.Transparent = true;
            buttPropAtt.Click += new EventHandler(buttPropAtt_Click);
            buttPropAtt.GotFocus += new EventHandler(SomeCtrlGotFocus);
            // 
            // buttNewAtt
            // 
            buttNewAtt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttNewAtt.AutoValidate = AutoValidate.Disable;
            buttNewAtt.BeginColor = Color.FromArgb(232, 232, 232);
            buttNewAtt.Checked = false;
            buttNewAtt.DisabledImage = null;
            buttNewAtt.EndColor = Color.FromArgb(154, 154, 154);
            buttNewAtt.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttNewAtt.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            buttNewAtt.ForeColor = Color.Black;
            buttNewAtt.HostedInContainer = false;
            buttNewAtt.Image = null;
            buttNewAtt.IsToggle = false;
            buttNewAtt.Location = new Point(192, 20);
            buttNewAtt.Name = "buttNewAtt";
            buttNewAtt.NoBorder = true;
            buttNewAtt.Size = new Size(16, 16);
            buttNewAtt.TabIndex = 4;
            buttNewAtt.Text2 = "+";
            buttNewAtt.Transparent = true;
            buttNewAtt.Click += new EventHandler(buttNewAtt_Click);
            buttNewAtt.GotFocus += new EventHandler(SomeCtrlGotFocus);
            // 
            // buttPropProj
            // 
            buttPropProj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttPropProj.AutoValidate = AutoValidate.Disable;
            buttPropProj.BeginColor = Color.FromArgb(232, 232, 232);
            buttPropProj.Checked = false;
            buttPropProj.DisabledImage = null;
            buttPropProj.EndColor = Color.FromArgb(154, 154, 154);
            buttPropProj.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttPropProj.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            buttPropProj.ForeColor = Color.Black;
            buttPropProj.HostedInContainer = false;
            buttPropProj.Image = null;
            buttPropProj.IsToggle = false;
            buttPropProj.Location = new Point(209, 39);
            buttPropProj.Name = "buttPropProj";
            buttPropProj.NoBorder = true;
            buttPropProj.Size = new Size(16, 16);
            buttPropProj.TabIndex = 8;
            buttPropProj.Text2 = "";
            buttPropProj.Transparent = true;
            buttPropProj.Click += new EventHandler(buttPropProj_Click);
            buttPropProj.GotFocus += new EventHandler(SomeCtrlGotFocus);
            // 
            // buttPropCli
            // 
            buttPropCli.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttPropCli.AutoValidate = AutoValidate.Disable;
            buttPropCli.BeginColor = Color.FromArgb(232, 232, 232);
            buttPropCli.Checked = false;
            buttPropCli.DisabledImage = null;
            buttPropCli.EndColor = Color.FromArgb(154, 154, 154);
            buttPropCli.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttPropCli.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            buttPropCli.ForeColor = Color.Black;
            buttPropCli.HostedInContainer = false;
            buttPropCli.Image = null;
            buttPropCli.IsToggle = false;
            buttPropCli.Location = new Point(209, 1);
            buttPropCli.Name = "buttPropCli";
            buttPropCli.NoBorder = true;
            buttPropCli.Size = new Size(16, 16);
            buttPropCli.TabIndex = 2;
            buttPropCli.Text2 = "";
            buttPropCli.Transparent = true;
            buttPropCli.Click += new EventHandler(buttPropCli_Click);
            buttPropCli.GotFocus += new EventHandler(SomeCtrlGotFocus);
            // 
            // fldProj
            // 
            fldProj.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            fldProj.AutoValidate = AutoValidate.EnableAllowFocusChange;
            fldProj.BackColor = SystemColors.Window;
            fldProj.Border = false;
            fldProj.DataSource = null;
            fldProj.DBKey = -1;
            fldProj.DisplayMember = "";
            fldProj.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldProj.HideButton = true;
            fldProj.HostedInContainer = true;
            fldProj.Location = new Point(76, 39);
            fldProj.Name = "fldProj";
            fldProj.NoClick = false;
            fldProj.SelectedIndex = -1;
            fldProj.SelectedItem = null;
            fldProj.SelectedValue = null;
            fldProj.Size = new Size(114, 14);
            fldProj.TabIndex = 6;
            fldProj.Tag = "";
            fldProj.Transparent = true;
            fldProj.ValueMember = "";
            fldProj.VisibleRowCount = 9;
            fldProj.ClickHandled += new ComboList.ClickHandledEventHandler(fldProj_ClickHandled);
            fldProj.DBKeyChanged += new EventHandler(fldProj_DBKeyChanged);
            fldProj.SelectedIndexChanged += new EventHandler(fldProj_SelectedIndexChanged);
            // 
            // fldCli
            // 
            fldCli.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            fldCli.AutoValidate = AutoValidate.EnableAllowFocusChange;
            fldCli.BackColor = SystemColors.Window;
            fldCli.Border = false;
            fldCli.DataSource = null;
            fldCli.DBKey = -1;
            fldCli.DisplayMember = "";
            fldCli.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldCli.HideButton = true;
            fldCli.HostedInContainer = false;
            fldCli.Location = new Point(76, 1);
            fldCli.Name = "fldCli";
            fldCli.NoClick = false;
            fldCli.SelectedIndex = -1;
            fldCli.SelectedItem = null;
            fldCli.SelectedValue = null;
            fldCli.Size = new Size(114, 14);
            fldCli.TabIndex = 0;
            fldCli.Tag = "";
            fldCli.Transparent = true;
            fldCli.ValueMember = "";
            fldCli.VisibleRowCount = 7;
            fldCli.ClickHandled += new ComboList.ClickHandledEventHandler(fldCli_ClickHandled);
            fldCli.DBKeyChanged += new EventHandler(fldCli_DBKeyChanged);
            fldCli.SelectedIndexChanged += new EventHandler(fldCli_SelectedIndexChanged);
            // 
            // fldAtt
            // 
            fldAtt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            fldAtt.AutoValidate = AutoValidate.EnableAllowFocusChange;
            fldAtt.BackColor = SystemColors.Window;
            fldAtt.Border = false;
            fldAtt.DataSource = null;
            fldAtt.DBKey = -1;
            fldAtt.DisplayMember = "";
            fldAtt.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldAtt.HideButton = true;
            fldAtt.HostedInContainer = true;
            fldAtt.Location = new Point(76, 20);
            fldAtt.Name = "fldAtt";
            fldAtt.NoClick = false;
            fldAtt.SelectedIndex = -1;
            fldAtt.SelectedItem = null;
            fldAtt.SelectedValue = null;
            fldAtt.Size = new Size(114, 14);
            fldAtt.TabIndex = 3;
            fldAtt.Tag = "";
            fldAtt.Transparent = true;
            fldAtt.ValueMember = "";
            fldAtt.VisibleRowCount = 10;
            fldAtt.SelectedIndexChanged += new EventHandler(fldAtt_SelectedIndexChanged);
            // 
            // buttNewProj
            // 
            buttNewProj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttNewProj.AutoValidate = AutoValidate.Disable;
            buttNewProj.BeginColor = Color.FromArgb(232, 232, 232);
            buttNewProj.Checked = false;
            buttNewProj.DisabledImage = null;
            buttNewProj.EndColor = Color.FromArgb(154, 154, 154);
            buttNewProj.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttNewProj.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            buttNewProj.ForeColor = Color.Black;
            buttNewProj.HostedInContainer = false;
            buttNewProj.Image = null;
            buttNewProj.IsToggle = false;
            buttNewProj.Location = new Point(192, 39);
            buttNewProj.Name = "buttNewProj";
            buttNewProj.NoBorder = true;
            buttNewProj.Size = new Size(16, 16);
            buttNewProj.TabIndex = 7;
            buttNewProj.Text2 = "+";
            buttNewProj.Transparent = true;
            buttNewProj.Click += new EventHandler(buttNewProj_Click);
            buttNewProj.GotFocus += new EventHandler(SomeCtrlGotFocus);
            // 
            // buttNewCli
            // 
            buttNewCli.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttNewCli.AutoValidate = AutoValidate.Disable;
            buttNewCli.BeginColor = Color.FromArgb(232, 232, 232);
            buttNewCli.Checked = false;
            buttNewCli.DisabledImage = null;
            buttNewCli.EndColor = Color.FromArgb(154, 154, 154);
            buttNewCli.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttNewCli.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            buttNewCli.ForeColor = Color.Black;
            buttNewCli.HostedInContainer = false;
            buttNewCli.Image = null;
            buttNewCli.IsToggle = false;
            buttNewCli.Location = new Point(192, 1);
            buttNewCli.Name = "buttNewCli";
            buttNewCli.NoBorder = true;
            buttNewCli.Size = new Size(16, 16);
            buttNewCli.TabIndex = 1;
            buttNewCli.Text2 = "+";
            buttNewCli.Transparent = true;
            buttNewCli.Click += new EventHandler(buttNewCli_Click);
            buttNewCli.GotFocus += new EventHandler(SomeCtrlGotFocus);
            // 
            // lblProj
            // 
            lblProj.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblProj.Location = new Point(0, 39);
            lblProj.Name = "lblProj";
            lblProj.Size = new Size(72, 16);
            lblProj.Text = "Project";
            lblProj.TextAlign = ContentAlignment.TopRight;
            // 
            // lblCli
            // 
            lblCli.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblCli.Location = new Point(0, 1);
            lblCli.Name = "lblCli";
            lblCli.Size = new Size(72, 16);
            lblCli.Text = "Contact";
            lblCli.TextAlign = ContentAlignment.TopRight;
            // 
            // lblPerson
            // 
            lblPerson.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblPerson.Location = new Point(0, 20);
            lblPerson.Name = "lblPerson";
            lblPerson.Size = new Size(72, 16);
            lblPerson.Text = "Object";
            lblPerson.TextAlign = ContentAlignment.TopRight;
            // 
            // pnlNoteCmds
            // 
            pnlNoteCmds.Controls.Add(lblLongPressHlp);
            pnlNoteCmds.Controls.Add(cmbPen);
            pnlNoteCmds.Controls.Add(cmbPenWidth);
            pnlNoteCmds.Controls.Add(buttClear);
            pnlNoteCmds.Location = new Point(0, 208);
            pnlNoteCmds.Name = "pnlNoteCmds";
            pnlNoteCmds.Size = new Size(237, 40);
            // 
            // lblLongPressHlp
            // 
            lblLongPressHlp.Location = new Point(2, 22);
            lblLongPressHlp.Name = "lblLongPressHlp";
            lblLongPressHlp.Size = new Size(234, 17);
            lblLongPressHlp.Text = "Long-press for a while before drawing";
            // 
            // cmbPen
            // 
            cmbPen.BackColor = SystemColors.Window;
            cmbPen.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            cmbPen.Location = new Point(81, 0);
            cmbPen.Name = "cmbPen";
            cmbPen.SelectedIndex = -1;
            cmbPen.SelectedItem = null;
            cmbPen.ShowButton = false;
            cmbPen.ShowScrollbar = false;
            cmbPen.Size = new Size(84, 22);
            cmbPen.TabIndex = 1;
            cmbPen.TextAlign = StringAlignment.Center;
            cmbPen.VisibleRowCount = 4;
            cmbPen.SelectedIndexChanged += new EventHandler(ImageCombo_SelectedIndexChanged);
            // 
            // cmbPenWidth
            // 
            cmbPenWidth.BackColor = SystemColors.Window;
            cmbPenWidth.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            cmbPenWidth.Location = new Point(0, 0);
            cmbPenWidth.Name = "cmbPenWidth";
            cmbPenWidth.SelectedIndex = -1;
            cmbPenWidth.SelectedItem = null;
            cmbPenWidth.ShowButton = false;
            cmbPenWidth.ShowScrollbar = false;
            cmbPenWidth.Size = new Size(82, 22);
            cmbPenWidth.TabIndex = 0;
            cmbPenWidth.TextAlign = StringAlignment.Center;
            cmbPenWidth.VisibleRowCount = 4;
            cmbPenWidth.SelectedIndexChanged += new EventHandler(ImageCombo_SelectedIndexChanged);
            // 
            // buttClear
            // 
            buttClear.AutoValidate = AutoValidate.Disable;
            buttClear.BeginColor = Color.FromArgb(232, 232, 232);
            buttClear.Checked = false;
            buttClear.DisabledImage = null;
            buttClear.EndColor = Color.FromArgb(154, 154, 154);
            buttClear.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttClear.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            buttClear.ForeColor = Color.Black;
            buttClear.HostedInContainer = false;
            buttClear.Image = null;
            buttClear.IsToggle = false;
            buttClear.Location = new Point(164, 0);
            buttClear.Name = "buttClear";
            buttClear.NoBorder = false;
            buttClear.Size = new Size(76, 22);
            buttClear.TabIndex = 2;
            buttClear.Text2 = "Clear all";
            buttClear.Transparent = false;
            buttClear.Click += new EventHandler(buttClear_Click);
            // 
            // fldImage
            // 
            fldImage.AutoValidate = AutoValidate.Disable;
            fldImage.BackColor = Color.White;
            fldImage.ImageBytesAsPNG = new byte[0];
            fldImage.Location = new Point(0, 0);
            fldImage.Name = "fldImage";
            fldImage.Size = new Size(320, 320);
            fldImage.TabIndex = 0;
            // 
            // pnlImage
            // 
            pnlImage.AutoScroll = true;
            pnlImage.Controls.Add(fldImage);
            pnlImage.Location = new Point(0, 0);
            pnlImage.Name = "pnlImage";
            pnlImage.Size = new Size(240, 208);
            // 
            // lblSumAmount2
            // 
            lblSumAmount2.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblSumAmount2.Location = new Point(1, 87);
            lblSumAmount2.Name = "lblSumAmount2";
            lblSumAmount2.Size = new Size(142, 16);
            lblSumAmount2.Text = "Sum amount:";
            lblSumAmount2.TextAlign = ContentAlignment.TopRight;
            // 
            // txtSumAmount2
            // 
            txtSumAmount2.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            txtSumAmount2.Location = new Point(143, 87);
            txtSumAmount2.Name = "txtSumAmount2";
            txtSumAmount2.Size = new Size(90, 16);
            txtSumAmount2.Text = "0";
            txtSumAmount2.TextAlign = ContentAlignment.TopRight;
            // 
            // lblUserCostPerHour
            // 
            lblUserCostPerHour.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblUserCostPerHour.Location = new Point(1, 24);
            lblUserCostPerHour.Name = "lblUserCostPerHour";
            lblUserCostPerHour.Size = new Size(157, 16);
            lblUserCostPerHour.Text = "User cost per hour:";
            lblUserCostPerHour.TextAlign = ContentAlignment.TopRight;
            // 
            // lblSerCostPerUnit
            // 
            lblSerCostPerUnit.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblSerCostPerUnit.Location = new Point(1, 44);
            lblSerCostPerUnit.Name = "lblSerCostPerUnit";
            lblSerCostPerUnit.Size = new Size(157, 16);
            lblSerCostPerUnit.Text = "|SERSING| cost per unit:";
            lblSerCostPerUnit.TextAlign = ContentAlignment.TopRight;
            // 
            // txtUserCostTotal
            // 
            txtUserCostTotal.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            txtUserCostTotal.Location = new Point(143, 107);
            txtUserCostTotal.Name = "txtUserCostTotal";
            txtUserCostTotal.Size = new Size(90, 16);
            txtUserCostTotal.Text = "0";
            txtUserCostTotal.TextAlign = ContentAlignment.TopRight;
            // 
            // txtSerCostTotal
            // 
            txtSerCostTotal.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            txtSerCostTotal.Location = new Point(143, 127);
            txtSerCostTotal.Name = "txtSerCostTotal";
            txtSerCostTotal.Size = new Size(90, 16);
            txtSerCostTotal.Text = "0";
            txtSerCostTotal.TextAlign = ContentAlignment.TopRight;
            // 
            // fldUserCostPerHour
            // 
            fldUserCostPerHour.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldUserCostPerHour.Location = new Point(161, 23);
            fldUserCostPerHour.Multiline = true;
            fldUserCostPerHour.Name = "fldUserCostPerHour";
            fldUserCostPerHour.Size = new Size(72, 19);
            fldUserCostPerHour.TabIndex = 1;
            fldUserCostPerHour.TextAlign = HorizontalAlignment.Right;
            fldUserCostPerHour.WordWrap = false;
            fldUserCostPerHour.TextChanged += new EventHandler(ResultRelatedChange);
            // 
            // fldSerCostPerUnit
            // 
            fldSerCostPerUnit.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldSerCostPerUnit.Location = new Point(161, 43);
            fldSerCostPerUnit.Multiline = true;
            fldSerCostPerUnit.Name = "fldSerCostPerUnit";
            fldSerCostPerUnit.Size = new Size(72, 19);
            fldSerCostPerUnit.TabIndex = 2;
            fldSerCostPerUnit.TextAlign = HorizontalAlignment.Right;
            fldSerCostPerUnit.WordWrap = false;
            fldSerCostPerUnit.TextChanged += new EventHandler(ResultRelatedChange);
            // 
            // fldSerFixCost
            // 
            fldSerFixCost.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            fldSerFixCost.Location = new Point(161, 63);
            fldSerFixCost.Multiline = true;
            fldSerFixCost.Name = "fldSerFixCost";
            fldSerFixCost.Size = new Size(72, 19);
            fldSerFixCost.TabIndex = 3;
            fldSerFixCost.TextAlign = HorizontalAlignment.Right;
            fldSerFixCost.WordWrap = false;
            fldSerFixCost.TextChanged += new EventHandler(ResultRelatedChange);
            // 
            // lblSerFixCost
            // 
            lblSerFixCost.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblSerFixCost.Location = new Point(1, 64);
            lblSerFixCost.Name = "lblSerFixCost";
            lblSerFixCost.Size = new Size(157, 16);
            lblSerFixCost.Text = "|SERSING| fixed cost (-):";
            lblSerFixCost.TextAlign = ContentAlignment.TopRight;
            // 
            // lblResult
            // 
            lblResult.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            lblResult.Location = new Point(1, 147);
            lblResult.Name = "lblResult";
            lblResult.Size = new Size(142, 16);
            lblResult.Text = "Result:";
            lblResult.TextAlign = ContentAlignment.TopRight;
            // 
            // txtResult
            // 
            txtResult.BackColor = Color.Gainsboro;
            txtResult.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            txtResult.Location = new Point(143, 147);
            txtResult.Name = "txtResult";
            txtResult.Size = new Size(90, 16);
            txtResult.Text = "0";
            txtResult.TextAlign = ContentAlignment.TopRight;
            // 
            // fldCostsPayedByUser
            // 
            fldCostsPayedByUser.Location = new Point(5, 1);
            fldCostsPayedByUser.Name = "fldCostsPayedByUser";
            fldCostsPayedByUser.Size = new Size(227, 20);
            fldCostsPayedByUser.TabIndex = 0;
            fldCostsPayedByUser.Text = "|SERSING| costs payed by user";
            // 
            // lblUserCostTotal
            // 
            lblUserCostTotal.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblUserCostTotal.Location = new Point(1, 107);
            lblUserCostTotal.Name = "lblUserCostTotal";
            lblUserCostTotal.Size = new Size(142, 16);
            lblUserCostTotal.Text = "Total user cost:";
            lblUserCostTotal.TextAlign = ContentAlignment.TopRight;
            // 
            // lblSerCostTotal
            // 
            lblSerCostTotal.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblSerCostTotal.Location = new Point(1, 127);
            lblSerCostTotal.Name = "lblSerCostTotal";
            lblSerCostTotal.Size = new Size(142, 16);
            lblSerCostTotal.Text = "Total |SERSING| cost:";
            lblSerCostTotal.TextAlign = ContentAlignment.TopRight;
            // 
            // fldAlwaysSameTime
            // 
            fldAlwaysSameTime.Location = new Point(166, 225);
            fldAlwaysSameTime.Name = "fldAlwaysSameTime";
            fldAlwaysSameTime.Size = new Size(43, 20);
            fldAlwaysSameTime.TabIndex = 5;
            fldAlwaysSameTime.Visible = false;
            // 
            // fldTimerRunning
            // 
            fldTimerRunning.Location = new Point(117, 225);
            fldTimerRunning.Name = "fldTimerRunning";
            fldTimerRunning.Size = new Size(43, 20);
            fldTimerRunning.TabIndex = 4;
            fldTimerRunning.Visible = false;
            // 
            // pnlChildTrans
            // 
            pnlChildTrans.Controls.Add(fldChildTrans);
            pnlChildTrans.Controls.Add(pnlChildButts);
            pnlChildTrans.Dock = DockStyle.Fill;
            pnlChildTrans.Location = new Point(0, 0);
            pnlChildTrans.Name = "pnlChildTrans";
            pnlChildTrans.Size = new Size(240, 245);
            // 
            // fldChildTrans
            // 
            fldChildTrans.Dock = DockStyle.Fill;
            fldChildTrans.EvenColor = Color.White;
            fldChildTrans.ItemRowCount = 2;
            fldChildTrans.KeepConnOpen = false;
            fldChildTrans.LineSeparator = true;
            fldChildTrans.LineSeparatorStart = 0;
            fldChildTrans.Location = new Point(0, 0);
            fldChildTrans.Name = "fldChildTrans";
            fldChildTrans.SelBackBeginColor = Color.Empty;
            fldChildTrans.SelBackEndColor = Color.Empty;
            fldChildTrans.SelectedIndex = -1;
            fldChildTrans.SelectedItem = null;
            fldChildTrans.SelItemRowCount = 2;
            fldChildTrans.SelTextColor = Color.Empty;
            fldChildTrans.ShowScrollbar = true;
            fldChildTrans.Size = new Size(240, 223);
            fldChildTrans.TabIndex = 3;
            fldChildTrans.SecondClick += new EventHandler(buttEdit_Click);
            // 
            // pnlChildButts
            // 
            pnlChildButts.Controls.Add(buttEdit);
            pnlChildButts.Controls.Add(buttNew);
            pnlChildButts.Controls.Add(buttDel);
            pnlChildButts.Dock = DockStyle.Bottom;
            pnlChildButts.Location = new Point(0, 223);
            pnlChildButts.Name = "pnlChildButts";
            pnlChildButts.Size = new Size(240, 22);
            // 
            // buttEdit
            // 
            buttEdit.AutoValidate = AutoValidate.Disable;
            buttEdit.BeginColor = Color.FromArgb(232, 232, 232);
            buttEdit.Checked = false;
            buttEdit.DisabledImage = null;
            buttEdit.EndColor = Color.FromArgb(154, 154, 154);
            buttEdit.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttEdit.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            buttEdit.ForeColor = Color.Black;
            buttEdit.HostedInContainer = false;
            buttEdit.Image = null;
            buttEdit.IsToggle = false;
            buttEdit.Location = new Point(158, 0);
            buttEdit.Name = "buttEdit";
            buttEdit.NoBorder = false;
            buttEdit.Size = new Size(82, 22);
            buttEdit.TabIndex = 2;
            buttEdit.Text2 = "Edit";
            buttEdit.Transparent = false;
            buttEdit.Click += new EventHandler(buttEdit_Click);
            // 
            // buttNew
            // 
            buttNew.AutoValidate = AutoValidate.Disable;
            buttNew.BeginColor = Color.FromArgb(232, 232, 232);
            buttNew.Checked = false;
            buttNew.DisabledImage = null;
            buttNew.EndColor = Color.FromArgb(154, 154, 154);
            buttNew.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttNew.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            buttNew.ForeColor = Color.Black;
            buttNew.HostedInContainer = false;
            buttNew.Image = null;
            buttNew.IsToggle = false;
            buttNew.Location = new Point(79, 0);
            buttNew.Name = "buttNew";
            buttNew.NoBorder = false;
            buttNew.Size = new Size(80, 22);
            buttNew.TabIndex = 1;
            buttNew.Text2 = "New";
            buttNew.Transparent = false;
            buttNew.Click += new EventHandler(buttNew_Click);
            // 
            // buttDel
            // 
            buttDel.AutoValidate = AutoValidate.Disable;
            buttDel.BeginColor = Color.FromArgb(232, 232, 232);
            buttDel.Checked = false;
            buttDel.DisabledImage = null;
            buttDel.EndColor = Color.FromArgb(154, 154, 154);
            buttDel.FillDirection = GradientFill.FillDirection.TopToBottom;
            buttDel.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            buttDel.ForeColor = Color.Black;
            buttDel.HostedInContainer = false;
            buttDel.Image = null;
            buttDel.IsToggle = false;
            buttDel.Location = new Point(0, 0);
            buttDel.Name = "buttDel";
            buttDel.NoBorder = false;
            buttDel.Size = new Size(80, 22);
            buttDel.TabIndex = 0;
            buttDel.Text2 = "Del";
            buttDel.Transparent = false;
            buttDel.Click += new EventHandler(buttDelete_Click);
            // 
            // FormEditTrans
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(240, 268);
            Font = new Font("Tahoma", 8F, FontStyle.Regular);
            Name = "FormEditTrans";
            Text = "";
            Load += new EventHandler(FormEditTrans_Load);
            Paint += new PaintEventHandler(FormEditTrans_Paint);
            Closed += new EventHandler(FormEditTrans_Closed);
            tabCtrl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            pnlPricing.ResumeLayout(false);
            pnlUserFields.ResumeLayout(false);
            pnlReal.ResumeLayout(false);
            pnlEditTransCap.ResumeLayout(false);
            pnlDeb.ResumeLayout(false);
            pnlStatus.ResumeLayout(false);
            pnlTop.ResumeLayout(false);
            pnlNoteCmds.ResumeLayout(false);
            pnlImage.ResumeLayout(false);
            pnlChildTrans.ResumeLayout(false);
            pnlChildButts.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion Designer
        #endregion Construction
    }
}
