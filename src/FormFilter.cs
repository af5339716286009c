/*
 * Runs a dialog where the user builds a transaction-list filter from 18 checkboxes, client,
 * project and service pickers, and two drop-down lists. The checkbox states travel as one int
 * bitmask, with bit i standing for m_CBs[i], and FilterDef joins that mask with the ids held in
 * the link labels' Tag values and the list selections. On load the lists are bound, a
 * business-area result set is opened, the mask is saved for undo and any default filter is
 * applied. Closing with OK raises FilterChanged, while any other close restores the saved mask,
 * and both paths then call CleanUp. While m_SetByGUI is false, the rules that keep at least one
 * checkbox of a group checked do not fire, so code can set the boxes directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Runtime.CompilerServices;
using TimeTrackMobile.Properties;

namespace TimeTrackMobile
{
	/// <summary>
	/// Filter selection for the transaction list.
	/// </summary>
	internal class FormFilter : FormBase
	{
	    /// <summary>
	    /// Signature of FilterChanged handlers; the handler receives this form so it can read
	    /// FilterDef.
	    /// </summary>
	    internal delegate void OnFilterChangedEvent(FormFilter formFilter);

	    /// <summary>
	    /// Applied by SetDefaultFilterIfAny on each load when it is not null.
	    /// </summary>
	    private TransFilterDefinition m_DefaultFilterDef;
	    /// <summary>
	    /// When true, checking cbCli, cbProj or cbSer starts the name lookup from the id already in
	    /// the link's Tag instead of from -1.
	    /// </summary>
	    private bool m_UseTagValues;
	    private event OnFilterChangedEvent OnFilterChangedCB;

        /// <summary>
        /// If set by GUI is true. 
        /// </summary>
        private bool m_SetByGUI = true;

		private System.ComponentModel.IContainer components;

		private MainMenu mainMenu1;
		protected internal MenuItem buttOK;
		protected internal MenuItem buttCancel;

		private System.Windows.Forms.CheckBox cbIsDeb;
		private System.Windows.Forms.CheckBox cbNoInvoice;
		private System.Windows.Forms.CheckBox cbInvoiced;
		private System.Windows.Forms.CheckBox cbSerBusarea;
		private System.Windows.Forms.CheckBox cbSerType;
		private System.Windows.Forms.CheckBox cbCostsPayedByUser;
		private ImageButton buttNormTrans;
		private ImageButton buttTypeT;
		private ImageButton buttPlanTrans;
		private ImageButton buttTemplates;
		private ImageButton buttTypeA;
		private ImageButton buttTypeC;
		private ImageButton buttTypeD;
		private ImageButton buttTypeF;
		private ImageButton buttNoFilter;
		private System.Windows.Forms.Label lblQuick;
		private ComboList lstSerType;
		private System.Windows.Forms.CheckBox cbIsNoDeb;
		private System.Windows.Forms.CheckBox cbNotInvoiced;
		private System.Windows.Forms.CheckBox cbInvoice;
		private ComboList lstSerBusarea;
		private System.Windows.Forms.CheckBox cbDone;
		private System.Windows.Forms.CheckBox cbNotDone;
		private LinkLabel lnkProj;
		private LinkLabel lnkCli;
		private System.Windows.Forms.CheckBox cbProj;
		private System.Windows.Forms.CheckBox cbCli;
		private LinkLabel lnkSer;
		private System.Windows.Forms.CheckBox cbSer;
		private System.Windows.Forms.CheckBox cbNormTransTempl;
		private System.Windows.Forms.CheckBox cbPlanTransTempl;
		private System.Windows.Forms.CheckBox cbPlanTrans;
		private System.Windows.Forms.CheckBox cbNormTrans;

		/// <summary>
		/// Order fixes the bit positions: cbNormTrans is bit 0 (0x1) and cbSerBusarea is bit 17, so
		/// any reorder changes the meaning of every stored mask.
		/// </summary>
		private System.Windows.Forms.CheckBox[] m_CBs;

        /// <summary>
        /// Mask captured on load and put back by SetCBState when the dialog closes without OK.
        /// </summary>
        private int m_UndoCode;
        /// <summary>
        /// Kept across showings because CleanUp resets the list's index to -1.
        /// </summary>
        private int m_PrevSerTypeIndex;       
		private TableBusarea m_TableBusarea;
		private SqlCeResultSet m_BusAreaResultSet;
		private short m_PrevBusareaNr;
		private DBTask m_DBTask;

		internal FormFilter()
		{
			InitializeComponent();

			// The Tags are boxed as long because FilterDef and the handlers unbox them with
			// (long), and unboxing a boxed int as long throws; -1 stands for no selection.
			lnkCli.Tag = (long) -1;
			lnkProj.Tag = (long) -1;
			lnkSer.Tag = (long) -1;

			m_TableBusarea = new TableBusarea();
			m_BusAreaResultSet = null;
			m_PrevBusareaNr = 0;
			m_DBTask = new DBTask();

			m_CBs = new CheckBox[] {cbNormTrans, cbNormTransTempl,
				cbPlanTrans, cbPlanTransTempl,
				cbIsDeb, cbIsNoDeb,
				cbInvoiced, cbNotInvoiced,
				cbInvoice, cbNoInvoice,
				cbDone, cbNotDone,
				cbCostsPayedByUser,
				cbCli, cbProj, cbSer, cbSerType, cbSerBusarea};

			// Replaces the designer's initial check states with the mask for no filter.
			SetCBState(TableTrans.NoFilterSelection);

			SetLookAndFeel();
		}

		private void SetLookAndFeel()
		{
			HideSIP = true;
			TabOnUpDown = true;
		}

		private void FormFilter_Load(object sender, EventArgs e)
		{
            try
            {
			    // Translate menu items
			    TranslateMenuItem(buttOK, Resources.buttOK);
			    TranslateMenuItem(buttCancel, Resources.buttCancel);

			lstSerType.DisplayMember = "Caption";
			lstSerType.ValueMember = "Type";

			lstSerType.DataSource = TTSerType.SerTypes;

			// Puts back the service type chosen when the dialog was last closed with OK.
			lstSerType.SelectedIndex = m_PrevSerTypeIndex;

			// CleanUp disposes the result set and sets it to null, so it is reopened on every
			// showing.
			if (m_BusAreaResultSet == null)
			{
				lstSerBusarea.DisplayMember = m_TableBusarea.ListDisplayMember();
				lstSerBusarea.ValueMember = m_TableBusarea.ListValueMember();

				m_BusAreaResultSet = m_DBTask.ExecuteResultSet(m_TableBusarea.ListSelTextCmd(-1), DBTask.DBTASK_RS_TYPE.NORM, true);
				lstSerBusarea.DataSource = m_BusAreaResultSet;
				lstSerBusarea.SelectedValue = m_PrevBusareaNr;
			}

			// Taken before the default filter is applied, so cancelling goes back to the mask from
			// before the default.
			m_UndoCode = GetCBState();

			SetDefaultFilterIfAny();

            SIPEnabled = false;
            TTSystem.SIPButtonHide(Handle);
            }
            catch (Exception e2)
            {
                // On failure, releases the result set and connection before passing the exception
                // on.
                CleanUp();
                throw (e2);
            }
            finally
            {
                m_IsInitializing = false;
                Cursor.Current = Cursors.Default;
            }
		}

		private void FormFilter_Closed(object sender, System.EventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				// Read before CleanUp clears the DataSource, which would lose the selection.
				if (lstSerBusarea.DataSource != null)
					m_PrevBusareaNr = (short) lstSerBusarea.SelectedValue;

				// Handlers run while the lists are still bound, so FilterDef reads live
				// selections; CleanUp runs after them.
				OnFilterChanged();
				m_PrevSerTypeIndex = lstSerType.SelectedIndex;
			}
			else
			{
				// Only the checkbox mask is undone; link Tags and list selections keep whatever
				// the user changed.
				SetCBState(m_UndoCode);
			}
			CleanUp();
		}

		/// <summary>
		/// Clean allocated memory
		/// </summary>
		protected internal override void CleanUp()
		{
			// Clears the selection so the next load starts from m_PrevSerTypeIndex.
			lstSerType.SelectedIndex = -1;

			if (m_BusAreaResultSet != null)
			{
				lstSerBusarea.DataSource = null;
				m_BusAreaResultSet.Dispose();
				m_BusAreaResultSet = null;
			}
			if (m_DBTask != null)
				m_DBTask.ConnClose();
		}

        /// <summary>
        /// Sets only the four transaction-type boxes, bits 0x1 to 0x8 of the mask; for example, 0x5
        /// checks cbNormTrans and cbPlanTrans. With m_SetByGUI false, a value of 0 leaves all four
        /// unchecked instead of forcing cbNormTrans back on. If the form is showing, no event is
        /// raised here; it is raised when the form closes with OK.
        /// </summary>
        internal void SetNewBaseState(int NewBaseState) 
        {
            m_SetByGUI = false;
            cbNormTrans.Checked = (NewBaseState & 0x1) != 0;
            cbNormTransTempl.Checked = (NewBaseState & 0x2) != 0;
            cbPlanTrans.Checked = (NewBaseState & 0x4) != 0;
            cbPlanTransTempl.Checked = (NewBaseState & 0x8) != 0;           
            if (!Visible)
                OnFilterChanged();
            m_SetByGUI = true;            
        }

        /// <summary>
        /// Called from the No filter button while the form is visible, this only resets the boxes
        /// and the dialog stays open.
        /// </summary>
        internal void SetNoFilter()
        {
            SetCBState(TableTrans.NoFilterSelection);
            if (!Visible)
                OnFilterChanged();
        }
	
        void OnFilterChanged()
		{
			if (OnFilterChangedCB != null)
			{
				OnFilterChangedCB(this);
			}
		}

        /// <summary>
        /// Builds a new definition on each read; the business area is passed as the list index, not
        /// as its value.
        /// </summary>
        internal TransFilterDefinition FilterDef
        {
            get
            {
                return new TransFilterDefinition(GetCBState(),
			        (long) lnkCli.Tag, (long) lnkProj.Tag, (long) lnkSer.Tag,
                    (string) lstSerType.SelectedValue, lstSerBusarea.SelectedIndex);
            }
        }

        internal TransFilterDefinition DefaultFilterDef
        {
            set
            {
                m_DefaultFilterDef = value;
            }
        }

        /// <summary>
        /// Resetting to the no-filter mask before the Tags change means that boxes the reset
        /// cleared and the default mask sets again change state, so their check handlers look up
        /// names for the new ids. If CBCode equals the no-filter mask, the second SetCBState call
        /// is skipped.
        /// </summary>
        void SetDefaultFilterIfAny()
        {
            if (m_DefaultFilterDef != null)
            {
                m_UseTagValues = true;
                SetCBState(TableTrans.NoFilterSelection);

                if (m_DefaultFilterDef.CliNr != (long) lnkCli.Tag)
                    lnkCli.Tag = m_DefaultFilterDef.CliNr;
                if (m_DefaultFilterDef.ProjNr != (long) lnkProj.Tag)
                    lnkProj.Tag = m_DefaultFilterDef.ProjNr;
                if (m_DefaultFilterDef.SerNr != (long) lnkSer.Tag)
                    lnkSer.Tag = m_DefaultFilterDef.SerNr;

                if (m_DefaultFilterDef.SerBusareaNr != lstSerBusarea.SelectedIndex)
                    lstSerBusarea.SelectedIndex = m_DefaultFilterDef.SerBusareaNr;
                if (m_DefaultFilterDef.SerType != (string) lstSerType.SelectedValue)
                    lstSerType.SelectedValue = m_DefaultFilterDef.SerType;

                if (TableTrans.NoFilterSelection != m_DefaultFilterDef.CBCode)
                    SetCBState(m_DefaultFilterDef.CBCode);
            }
            else
                m_UseTagValues =false;
        }

		/// <summary>
		/// The accessors lock on the form instance while the handler list changes.
		/// </summary>
		internal event OnFilterChangedEvent FilterChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { OnFilterChangedCB += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { OnFilterChangedCB -= value; }
		}

		private void buttOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void buttCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Unchecking only hides the link, and the Tag keeps its id.
		/// </summary>
		private void cbCli_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (cbCli.Checked)
			{
				ShowCli(m_UseTagValues ? (long) lnkCli.Tag : -1);
			}

			lnkCli.Visible = cbCli.Checked;
		}

		private void ShowCli(long CliNr)
		{
			// FindSelCli may replace CliNr through ref; a null name leaves the link's text and Tag
			// unchanged.
			string CliName = TTSystem.GetMainForm().FindSelCli(ref CliNr, 1);
			if (CliName != null)
			{
				lnkCli.Text = CliName;
				lnkCli.Tag = CliNr;
			}
		}

		private void lnkCli_Click(object sender, System.EventArgs e)
		{
			long CliNr = -1;
			bool IsNewValue = false;
			// The picker starts at -1, and the link is updated only if the user confirms with OK.
			if (TTSystem.GetMainForm().OnShowListCli(true, ref CliNr, ref IsNewValue) == DialogResult.OK)
				ShowCli(CliNr);
		}

		private void cbProj_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (cbProj.Checked)
			{
				ShowProj(m_UseTagValues ? (long) lnkProj.Tag : -1);
			}

			lnkProj.Visible = cbProj.Checked;
		}

		private void ShowProj(long ProjNr)
		{
			string ProjName = TTSystem.GetMainForm().FindSelProj(ref ProjNr, 4);
			if (ProjName != null)
			{
				lnkProj.Text = ProjName;
				lnkProj.Tag = ProjNr;
			}
		}

		private void lnkProj_Click(object sender, System.EventArgs e)
		{
			long ProjNr = -1;
			bool IsNewValue = false;
			if (TTSystem.GetMainForm().OnShowListProj(true, ref ProjNr, ref IsNewValue) == DialogResult.OK)
				ShowProj(ProjNr);
		}

		private void cbSer_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (cbSer.Checked)
			{
			    ShowSer(m_UseTagValues ? (long) lnkSer.Tag : -1);
			}

			lnkSer.Visible = cbSer.Checked;
		}

		/// <returns> return serviceId. </returns>
		private long ShowSer(long SerNr)
		{
			string Ser = TTSystem.GetMainForm().FindSelSer(ref SerNr, 1);
			if (Ser != null)
			{
				lnkSer.Text = Ser;
				lnkSer.Tag = SerNr;
			}
		    return SerNr;
		}

		private void lnkSer_Click(object sender, System.EventArgs e)
		{
			long SerNr = -1;
			bool IsNewValue = false;
			if (TTSystem.GetMainForm().OnShowListSer(true, ref SerNr, ref IsNewValue) == DialogResult.OK)
				ShowSer(SerNr);
		}

		private void cbSerType_CheckStateChanged(object sender, System.EventArgs e)
		{
			lstSerType.Visible = cbSerType.Checked;
		}

		private void cbSerBusarea_CheckStateChanged(object sender, System.EventArgs e)
		{
			lstSerBusarea.Visible = cbSerBusarea.Checked;
		}

		/// <summary>
		/// Backs the quick buttons. With the guard off, the intermediate state with all four boxes
		/// unchecked does not make TransType_CheckStateChanged re-check cbNormTrans. Setting
		/// DialogResult to OK closes the dialog through the OK branch of FormFilter_Closed, which
		/// raises FilterChanged.
		/// </summary>
		private void SetOneBaseType(bool NormTrans, bool NormTransTempl, bool PlanTrans, bool PlanTransTempl)
		{
			m_SetByGUI = false;
			cbNormTrans.Checked = NormTrans;
			cbNormTransTempl.Checked = NormTransTempl;
			cbPlanTrans.Checked = PlanTrans;
			cbPlanTransTempl.Checked = PlanTransTempl;
			m_SetByGUI = true;

			DialogResult = DialogResult.OK;
		}

		private void buttNormTrans_Click(object sender, System.EventArgs e)
		{
			SetOneBaseType(true, false, false, false);
		}

		private void buttPlanTrans_Click(object sender, System.EventArgs e)
		{
			SetOneBaseType(false, false, true, false);
		}

		private void buttTemplates_Click(object sender, System.EventArgs e)
		{
			SetOneBaseType(false, true, false, true);
		}

		/// <summary>
		/// Checking cbSerType makes the list visible; setting DialogResult to OK then closes the
		/// dialog and raises FilterChanged.
		/// </summary>
		private void SelectSerType(string serType)
		{
			cbSerType.Checked = true;
			lstSerType.SelectedValue = serType;
	      
			DialogResult = DialogResult.OK;
		}

		private void buttTypeT_Click(object sender, System.EventArgs e)
		{
			SelectSerType("T");
		}

		private void buttTypeF_Click(object sender, System.EventArgs e)
		{
			SelectSerType("F");
		}

		private void buttTypeA_Click(object sender, System.EventArgs e)
		{
			SelectSerType("A");
		}

		private void buttTypeC_Click(object sender, System.EventArgs e)
		{
			SelectSerType("C");
		}

		private void buttTypeD_Click(object sender, System.EventArgs e)
		{
			SelectSerType("D");
		}

		private void buttNoFilter_Click(object sender, System.EventArgs e)
		{
			SetNoFilter();
		}

		/// <summary>
		/// Bit i of CBState sets m_CBs[i]; for example, 0x13 (bits 0, 1 and 4) checks cbNormTrans,
		/// cbNormTransTempl and cbIsDeb and unchecks the rest. Bits above 17 are ignored.
		/// </summary>
		void SetCBState(int CBState)
		{
			m_SetByGUI = false;
			for(int i = 0; i < m_CBs.Length; i++)
				m_CBs[i].Checked = (CBState & (1 << i)) != 0;
			m_SetByGUI = true;
		}

		/// <summary>
		/// Inverse of SetCBState; it gives back the mask that FilterDef and m_UndoCode store.
		/// </summary>
		private int GetCBState()
		{
			int CBState = 0;
			for(int i = 0; i < m_CBs.Length; i++)
				if (m_CBs[i].Checked)
					CBState |= (1 << i);
			return CBState;
		}

		/// <summary>
		/// When the user unchecks the last of the four transaction-type boxes, cbNormTrans is
		/// checked again, so at least one type is always selected.
		/// </summary>
		private void TransType_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (m_SetByGUI && !cbNormTrans.Checked && !cbNormTransTempl.Checked &&
				!cbPlanTrans.Checked && !cbPlanTransTempl.Checked)
				cbNormTrans.Checked = true;	
		}

		/// <summary>
		/// Keeps at least one box of a pair checked. If the user unchecks cbIsDeb while cbIsNoDeb
		/// is already unchecked, cbIsNoDeb is checked. The guard is off during that change because
		/// it fires this handler again.
		/// </summary>
		void CheckCBPair(object sender, CheckBox cb1, CheckBox cb2)
		{
			if (m_SetByGUI)
			{
				m_SetByGUI = false;
				if (!cb1.Checked && !cb2.Checked)
				{
					if (sender == cb1)
						cb2.Checked = true;
					else
						cb1.Checked = true;
				}
				m_SetByGUI = true;
			}
		}

		private void Billable_CheckStateChanged(object sender, System.EventArgs e)
		{
			CheckCBPair(sender, cbIsDeb, cbIsNoDeb);	
		}

		private void Invoiced_CheckStateChanged(object sender, System.EventArgs e)
		{
			CheckCBPair(sender, cbInvoiced, cbNotInvoiced);
		}

		private void Invoice_CheckStateChanged(object sender, System.EventArgs e)
		{
			CheckCBPair(sender, cbInvoice, cbNoInvoice);
		}

		private void Done_CheckStateChanged(object sender, System.EventArgs e)
		{
			CheckCBPair(sender, cbDone, cbNotDone);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Releases designer components, then lets the base form dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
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
			this.cbIsDeb = new System.Windows.Forms.CheckBox();
			this.cbNoInvoice = new System.Windows.Forms.CheckBox();
			this.cbInvoiced = new System.Windows.Forms.CheckBox();
			this.cbSerBusarea = new System.Windows.Forms.CheckBox();
			this.cbSerType = new System.Windows.Forms.CheckBox();
			this.cbCostsPayedByUser = new System.Windows.Forms.CheckBox();
			this.buttNormTrans = new ImageButton();
			this.buttTypeT = new ImageButton();
			this.buttPlanTrans = new ImageButton();
			this.buttTemplates = new ImageButton();
			this.buttTypeA = new ImageButton();
			this.buttTypeC = new ImageButton();
			this.buttTypeD = new ImageButton();
			this.buttTypeF = new ImageButton();
			this.buttNoFilter = new ImageButton();
			this.lblQuick = new System.Windows.Forms.Label();
			this.lstSerType = new ComboList();
			this.cbIsNoDeb = new System.Windows.Forms.CheckBox();
			this.cbNotInvoiced = new System.Windows.Forms.CheckBox();
			this.cbInvoice = new System.Windows.Forms.CheckBox();
			this.lstSerBusarea = new ComboList();
			this.cbDone = new System.Windows.Forms.CheckBox();
			this.cbNotDone = new System.Windows.Forms.CheckBox();
			this.lnkProj = new LinkLabel();
			this.lnkCli = new LinkLabel();
			this.cbProj = new System.Windows.Forms.CheckBox();
			this.cbCli = new System.Windows.Forms.CheckBox();
			this.lnkSer = new LinkLabel();
			this.cbSer = new System.Windows.Forms.CheckBox();
			this.cbNormTransTempl = new System.Windows.Forms.CheckBox();
			this.cbPlanTransTempl = new System.Windows.Forms.CheckBox();
			this.cbPlanTrans = new System.Windows.Forms.CheckBox();
			this.cbNormTrans = new System.Windows.Forms.CheckBox();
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
			// cbIsDeb
			// 
			this.cbIsDeb.Checked = true;
			this.cbIsDeb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbIsDeb.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbIsDeb.Location = new System.Drawing.Point(1, 84);
			this.cbIsDeb.Name = "cbIsDeb";
			this.cbIsDeb.Size = new System.Drawing.Size(72, 20);
			this.cbIsDeb.TabIndex = 4;
			this.cbIsDeb.Text = "Billable";
			this.cbIsDeb.CheckStateChanged += new System.EventHandler(this.Billable_CheckStateChanged);
			// 
			// cbNoInvoice
			// 
			this.cbNoInvoice.Checked = true;
			this.cbNoInvoice.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbNoInvoice.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbNoInvoice.Location = new System.Drawing.Point(73, 122);
			this.cbNoInvoice.Name = "cbNoInvoice";
			this.cbNoInvoice.Size = new System.Drawing.Size(85, 20);
			this.cbNoInvoice.TabIndex = 9;
			this.cbNoInvoice.Text = "No invoice";
			this.cbNoInvoice.CheckStateChanged += new System.EventHandler(this.Invoice_CheckStateChanged);
			// 
			// cbInvoiced
			// 
			this.cbInvoiced.Checked = true;
			this.cbInvoiced.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbInvoiced.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbInvoiced.Location = new System.Drawing.Point(1, 103);
			this.cbInvoiced.Name = "cbInvoiced";
			this.cbInvoiced.Size = new System.Drawing.Size(72, 20);
			this.cbInvoiced.TabIndex = 6;
			this.cbInvoiced.Text = "Invoiced";
			this.cbInvoiced.Click += new System.EventHandler(this.Invoiced_CheckStateChanged);
			// 
			// cbSerBusarea
			// 
			this.cbSerBusarea.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbSerBusarea.Location = new System.Drawing.Point(1, 194);
			this.cbSerBusarea.Name = "cbSerBusarea";
			this.cbSerBusarea.Size = new System.Drawing.Size(124, 20);
			this.cbSerBusarea.TabIndex = 15;
			this.cbSerBusarea.Text = "|SERSING| group:";
			this.cbSerBusarea.CheckStateChanged += new System.EventHandler(this.cbSerBusarea_CheckStateChanged);
			// 
			// cbSerType
			// 
			this.cbSerType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbSerType.Location = new System.Drawing.Point(1, 176);
			this.cbSerType.Name = "cbSerType";
			this.cbSerType.Size = new System.Drawing.Size(124, 20);
			this.cbSerType.TabIndex = 13;
			this.cbSerType.Text = "|SERSING| type:";
			this.cbSerType.CheckStateChanged += new System.EventHandler(this.cbSerType_CheckStateChanged);
			// 
			// cbCostsPayedByUser
			// 
			this.cbCostsPayedByUser.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbCostsPayedByUser.Location = new System.Drawing.Point(1, 158);
			this.cbCostsPayedByUser.Name = "cbCostsPayedByUser";
			this.cbCostsPayedByUser.Size = new System.Drawing.Size(156, 19);
			this.cbCostsPayedByUser.TabIndex = 12;
			this.cbCostsPayedByUser.Text = "Costs payed by user (only)";
			// 
			// buttNormTrans
			// 
			this.buttNormTrans.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttNormTrans.Location = new System.Drawing.Point(159, 19);
			this.buttNormTrans.Name = "buttNormTrans";
			this.buttNormTrans.Size = new System.Drawing.Size(68, 18);
			this.buttNormTrans.TabIndex = 24;
			this.buttNormTrans.Text = "|TRANSPLUR|";
			this.buttNormTrans.Click += new System.EventHandler(this.buttNormTrans_Click);
			// 
			// buttTypeT
			// 
			this.buttTypeT.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttTypeT.Location = new System.Drawing.Point(159, 79);
			this.buttTypeT.Name = "buttTypeT";
			this.buttTypeT.Size = new System.Drawing.Size(68, 18);
			this.buttTypeT.TabIndex = 27;
			this.buttTypeT.Text = "Hourly";
			this.buttTypeT.Click += new System.EventHandler(this.buttTypeT_Click);
			// 
			// buttPlanTrans
			// 
			this.buttPlanTrans.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttPlanTrans.Location = new System.Drawing.Point(159, 39);
			this.buttPlanTrans.Name = "buttPlanTrans";
			this.buttPlanTrans.Size = new System.Drawing.Size(68, 18);
			this.buttPlanTrans.TabIndex = 25;
			this.buttPlanTrans.Text = "|PLANTRANSPLUR|";
			this.buttPlanTrans.Click += new System.EventHandler(this.buttPlanTrans_Click);
			// 
			// buttTemplates
			// 
			this.buttTemplates.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttTemplates.Location = new System.Drawing.Point(159, 59);
			this.buttTemplates.Name = "buttTemplates";
			this.buttTemplates.Size = new System.Drawing.Size(68, 18);
			this.buttTemplates.TabIndex = 26;
			this.buttTemplates.Text = "Templates";
			this.buttTemplates.Click += new System.EventHandler(this.buttTemplates_Click);
			// 
			// buttTypeA
			// 
			this.buttTypeA.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttTypeA.Location = new System.Drawing.Point(159, 119);
			this.buttTypeA.Name = "buttTypeA";
			this.buttTypeA.Size = new System.Drawing.Size(68, 18);
			this.buttTypeA.TabIndex = 29;
			this.buttTypeA.Text = "Absence";
			this.buttTypeA.Click += new System.EventHandler(this.buttTypeA_Click);
			// 
			// buttTypeC
			// 
			this.buttTypeC.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttTypeC.Location = new System.Drawing.Point(159, 139);
			this.buttTypeC.Name = "buttTypeC";
			this.buttTypeC.Size = new System.Drawing.Size(68, 18);
			this.buttTypeC.TabIndex = 30;
			this.buttTypeC.Text = "Quantity";
			this.buttTypeC.Click += new System.EventHandler(this.buttTypeC_Click);
			// 
			// buttTypeD
			// 
			this.buttTypeD.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttTypeD.Location = new System.Drawing.Point(159, 159);
			this.buttTypeD.Name = "buttTypeD";
			this.buttTypeD.Size = new System.Drawing.Size(68, 18);
			this.buttTypeD.TabIndex = 31;
			this.buttTypeD.Text = "Distance";
			this.buttTypeD.Click += new System.EventHandler(this.buttTypeD_Click);
			// 
			// buttTypeF
			// 
			this.buttTypeF.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttTypeF.Location = new System.Drawing.Point(159, 99);
			this.buttTypeF.Name = "buttTypeF";
			this.buttTypeF.Size = new System.Drawing.Size(68, 18);
			this.buttTypeF.TabIndex = 28;
			this.buttTypeF.Text = "Fixed";
			this.buttTypeF.Click += new System.EventHandler(this.buttTypeF_Click);
			// 
			// buttNoFilter
			// 
			this.buttNoFilter.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.buttNoFilter.Location = new System.Drawing.Point(159, 0);
			this.buttNoFilter.Name = "buttNoFilter";
			this.buttNoFilter.Size = new System.Drawing.Size(68, 18);
			this.buttNoFilter.TabIndex = 23;
			this.buttNoFilter.Text = "No filter";
			this.buttNoFilter.Click += new System.EventHandler(this.buttNoFilter_Click);
			// 
			// lblQuick
			// 
			this.lblQuick.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.lblQuick.Location = new System.Drawing.Point(119, 2);
			this.lblQuick.Name = "lblQuick";
			this.lblQuick.Size = new System.Drawing.Size(39, 16);
			this.lblQuick.Text = "Quick:";
			// 
			// lstSerType
			// 
			this.lstSerType.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.lstSerType.Border = false;
			this.lstSerType.DataSource = null;
			this.lstSerType.DBKey = (long)-1;
			this.lstSerType.DisplayMember = "";
			this.lstSerType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lstSerType.HideButton = true;
			this.lstSerType.Location = new System.Drawing.Point(125, 179);
			this.lstSerType.Name = "lstSerType";
			this.lstSerType.NoClick = false;
			this.lstSerType.SelectedIndex = -1;
			this.lstSerType.SelectedItem = null;
			this.lstSerType.SelectedValue = null;
			this.lstSerType.Size = new System.Drawing.Size(108, 14);
			this.lstSerType.TabIndex = 14;
			this.lstSerType.Transparent = true;
			this.lstSerType.ValueMember = "";
			this.lstSerType.Visible = false;
			this.lstSerType.VisibleRowCount = 5;
			// 
			// cbIsNoDeb
			// 
			this.cbIsNoDeb.Checked = true;
			this.cbIsNoDeb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbIsNoDeb.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbIsNoDeb.Location = new System.Drawing.Point(73, 84);
			this.cbIsNoDeb.Name = "cbIsNoDeb";
			this.cbIsNoDeb.Size = new System.Drawing.Size(85, 20);
			this.cbIsNoDeb.TabIndex = 5;
			this.cbIsNoDeb.Text = "Not billable";
			this.cbIsNoDeb.CheckStateChanged += new System.EventHandler(this.Billable_CheckStateChanged);
			// 
			// cbNotInvoiced
			// 
			this.cbNotInvoiced.Checked = true;
			this.cbNotInvoiced.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbNotInvoiced.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbNotInvoiced.Location = new System.Drawing.Point(73, 103);
			this.cbNotInvoiced.Name = "cbNotInvoiced";
			this.cbNotInvoiced.Size = new System.Drawing.Size(85, 20);
			this.cbNotInvoiced.TabIndex = 7;
			this.cbNotInvoiced.Text = "Not invoiced";
			this.cbNotInvoiced.CheckStateChanged += new System.EventHandler(this.Invoiced_CheckStateChanged);
			// 
			// cbInvoice
			// 
			this.cbInvoice.Checked = true;
			this.cbInvoice.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbInvoice.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbInvoice.Location = new System.Drawing.Point(1, 122);
			this.cbInvoice.Name = "cbInvoice";
			this.cbInvoice.Size = new System.Drawing.Size(72, 20);
			this.cbInvoice.TabIndex = 8;
			this.cbInvoice.Text = "Invoice";
			this.cbInvoice.CheckStateChanged += new System.EventHandler(this.Invoice_CheckStateChanged);
			// 
			// lstSerBusarea
			// 
			this.lstSerBusarea.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.lstSerBusarea.Border = false;
			this.lstSerBusarea.DataSource = null;
			this.lstSerBusarea.DBKey = (long)-1;
			this.lstSerBusarea.DisplayMember = "";
			this.lstSerBusarea.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lstSerBusarea.HideButton = true;
			this.lstSerBusarea.Location = new System.Drawing.Point(125, 197);
			this.lstSerBusarea.Name = "lstSerBusarea";
			this.lstSerBusarea.NoClick = false;
			this.lstSerBusarea.SelectedIndex = -1;
			this.lstSerBusarea.SelectedItem = null;
			this.lstSerBusarea.SelectedValue = null;
			this.lstSerBusarea.Size = new System.Drawing.Size(108, 14);
			this.lstSerBusarea.TabIndex = 16;
			this.lstSerBusarea.Transparent = true;
			this.lstSerBusarea.ValueMember = "";
			this.lstSerBusarea.Visible = false;
			this.lstSerBusarea.VisibleRowCount = 4;
			// 
			// cbDone
			// 
			this.cbDone.Checked = true;
			this.cbDone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbDone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbDone.Location = new System.Drawing.Point(1, 140);
			this.cbDone.Name = "cbDone";
			this.cbDone.Size = new System.Drawing.Size(72, 20);
			this.cbDone.TabIndex = 10;
			this.cbDone.Text = "Done";
			this.cbDone.CheckStateChanged += new System.EventHandler(this.Done_CheckStateChanged);
			// 
			// cbNotDone
			// 
			this.cbNotDone.Checked = true;
			this.cbNotDone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbNotDone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbNotDone.Location = new System.Drawing.Point(73, 140);
			this.cbNotDone.Name = "cbNotDone";
			this.cbNotDone.Size = new System.Drawing.Size(85, 20);
			this.cbNotDone.TabIndex = 11;
			this.cbNotDone.Text = "Not done";
			this.cbNotDone.CheckStateChanged += new System.EventHandler(this.Done_CheckStateChanged);
			// 
			// lnkProj
			// 
			this.lnkProj.Align = System.Drawing.StringAlignment.Near;
			this.lnkProj.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.lnkProj.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lnkProj.HostedInContainer = false;
			this.lnkProj.Location = new System.Drawing.Point(125, 251);
			this.lnkProj.MaxLength = -1;
			this.lnkProj.Name = "lnkProj";
			this.lnkProj.Size = new System.Drawing.Size(108, 15);
			this.lnkProj.TabIndex = 22;
			this.lnkProj.Transparent = true;
			this.lnkProj.UnderLine = true;
			this.lnkProj.Visible = false;
			this.lnkProj.Click += new System.EventHandler(this.lnkProj_Click);
			// 
			// lnkCli
			// 
			this.lnkCli.Align = System.Drawing.StringAlignment.Near;
			this.lnkCli.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.lnkCli.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lnkCli.HostedInContainer = false;
			this.lnkCli.Location = new System.Drawing.Point(125, 234);
			this.lnkCli.MaxLength = -1;
			this.lnkCli.Name = "lnkCli";
			this.lnkCli.Size = new System.Drawing.Size(108, 15);
			this.lnkCli.TabIndex = 20;
			this.lnkCli.Transparent = true;
			this.lnkCli.UnderLine = true;
			this.lnkCli.Visible = false;
			this.lnkCli.Click += new System.EventHandler(this.lnkCli_Click);
			// 
			// cbProj
			// 
			this.cbProj.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbProj.Location = new System.Drawing.Point(1, 248);
			this.cbProj.Name = "cbProj";
			this.cbProj.Size = new System.Drawing.Size(124, 20);
			this.cbProj.TabIndex = 21;
			this.cbProj.Text = "|PROJSING|:";
			this.cbProj.CheckStateChanged += new System.EventHandler(this.cbProj_CheckStateChanged);
			// 
			// cbCli
			// 
			this.cbCli.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbCli.Location = new System.Drawing.Point(1, 230);
			this.cbCli.Name = "cbCli";
			this.cbCli.Size = new System.Drawing.Size(124, 20);
			this.cbCli.TabIndex = 19;
			this.cbCli.Text = "|CLISING|:";
			this.cbCli.CheckStateChanged += new System.EventHandler(this.cbCli_CheckStateChanged);
			// 
			// lnkSer
			// 
			this.lnkSer.Align = System.Drawing.StringAlignment.Near;
			this.lnkSer.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.lnkSer.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lnkSer.HostedInContainer = false;
			this.lnkSer.Location = new System.Drawing.Point(125, 215);
			this.lnkSer.MaxLength = -1;
			this.lnkSer.Name = "lnkSer";
			this.lnkSer.Size = new System.Drawing.Size(108, 15);
			this.lnkSer.TabIndex = 18;
			this.lnkSer.Transparent = true;
			this.lnkSer.UnderLine = true;
			this.lnkSer.Visible = false;
			this.lnkSer.Click += new System.EventHandler(this.lnkSer_Click);
			// 
			// cbSer
			// 
			this.cbSer.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbSer.Location = new System.Drawing.Point(1, 212);
			this.cbSer.Name = "cbSer";
			this.cbSer.Size = new System.Drawing.Size(124, 20);
			this.cbSer.TabIndex = 17;
			this.cbSer.Text = "|SERSING|:";
			this.cbSer.CheckStateChanged += new System.EventHandler(this.cbSer_CheckStateChanged);
			// 
			// cbNormTransTempl
			// 
			this.cbNormTransTempl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbNormTransTempl.Location = new System.Drawing.Point(1, 19);
			this.cbNormTransTempl.Name = "cbNormTransTempl";
			this.cbNormTransTempl.Size = new System.Drawing.Size(157, 20);
			this.cbNormTransTempl.TabIndex = 1;
			this.cbNormTransTempl.Text = "|TRANSPLUR|, templates";
			this.cbNormTransTempl.CheckStateChanged += new System.EventHandler(this.TransType_CheckStateChanged);
			// 
			// cbPlanTransTempl
			// 
			this.cbPlanTransTempl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbPlanTransTempl.Location = new System.Drawing.Point(1, 55);
			this.cbPlanTransTempl.Name = "cbPlanTransTempl";
			this.cbPlanTransTempl.Size = new System.Drawing.Size(157, 20);
			this.cbPlanTransTempl.TabIndex = 3;
			this.cbPlanTransTempl.Text = "|PLANTRANSPLUR|,  templates";
			this.cbPlanTransTempl.CheckStateChanged += new System.EventHandler(this.TransType_CheckStateChanged);
			// 
			// cbPlanTrans
			// 
			this.cbPlanTrans.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbPlanTrans.Location = new System.Drawing.Point(1, 37);
			this.cbPlanTrans.Name = "cbPlanTrans";
			this.cbPlanTrans.Size = new System.Drawing.Size(157, 20);
			this.cbPlanTrans.TabIndex = 2;
			this.cbPlanTrans.Text = "|PLANTRANSPLUR|";
			this.cbPlanTrans.CheckStateChanged += new System.EventHandler(this.TransType_CheckStateChanged);
			// 
			// cbNormTrans
			// 
			this.cbNormTrans.Checked = true;
			this.cbNormTrans.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbNormTrans.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbNormTrans.Location = new System.Drawing.Point(1, 1);
			this.cbNormTrans.Name = "cbNormTrans";
			this.cbNormTrans.Size = new System.Drawing.Size(119, 20);
			this.cbNormTrans.TabIndex = 0;
			this.cbNormTrans.Text = "|TRANSPLUR|";
			this.cbNormTrans.CheckStateChanged += new System.EventHandler(this.TransType_CheckStateChanged);
			// 
			// FormFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.cbNormTransTempl);
			this.Controls.Add(this.cbPlanTransTempl);
			this.Controls.Add(this.cbPlanTrans);
			this.Controls.Add(this.cbNormTrans);
			this.Controls.Add(this.lnkSer);
			this.Controls.Add(this.cbSer);
			this.Controls.Add(this.lnkProj);
			this.Controls.Add(this.lnkCli);
			this.Controls.Add(this.cbProj);
			this.Controls.Add(this.cbCli);
			this.Controls.Add(this.cbDone);
			this.Controls.Add(this.cbNotDone);
			this.Controls.Add(this.lstSerBusarea);
			this.Controls.Add(this.cbInvoice);
			this.Controls.Add(this.cbNotInvoiced);
			this.Controls.Add(this.cbIsNoDeb);
			this.Controls.Add(this.lstSerType);
			this.Controls.Add(this.lblQuick);
			this.Controls.Add(this.buttNoFilter);
			this.Controls.Add(this.buttTypeA);
			this.Controls.Add(this.buttTypeC);
			this.Controls.Add(this.buttTypeD);
			this.Controls.Add(this.buttTypeF);
			this.Controls.Add(this.buttPlanTrans);
			this.Controls.Add(this.buttTemplates);
			this.Controls.Add(this.buttTypeT);
			this.Controls.Add(this.buttNormTrans);
			this.Controls.Add(this.cbCostsPayedByUser);
			this.Controls.Add(this.cbSerBusarea);
			this.Controls.Add(this.cbSerType);
			this.Controls.Add(this.cbNoInvoice);
			this.Controls.Add(this.cbInvoiced);
			this.Controls.Add(this.cbIsDeb);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "FormFilter";
			this.Text = "";
			this.Load += new System.EventHandler(this.FormFilter_Load);
			this.Closed += new System.EventHandler(this.FormFilter_Closed);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
