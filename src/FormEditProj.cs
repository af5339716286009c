/*
 * Edits one project record held in the result set m_RS: the constructor pairs column ordinals with
 * controls in m_TblCols, and the Load handler fills them. Load resolves the main client and
 * responsible employee, binds the lookup combos and user field lists, binds all columns, then
 * adjusts visibility and tabs. The project's contact list in fldClis is edited directly, and
 * m_ProjClientsModified records those edits alongside the base FormModified. Closing with OK hands
 * m_RS to Cache.ProjUpdate, and CleanUp closes the DBTask connection and releases the result sets
 * bound to the combos.
 */
using System;
using System.Text ;
using System.Drawing ;
using System.ComponentModel ;
using System.Windows.Forms ;
using System.Data ;
using System.Data.SqlServerCe ;
using Microsoft.WindowsCE.Forms ;
using Microsoft.WindowsMobile.PocketOutlook ;
using TimeTrackMobile.Properties ;
namespace TimeTrackMobile
{
	internal class FormEditProj : FormEditBase
	{
		/// <summary>
		/// Set when a contact row is added or deleted, or when an existing project is accepted with
		/// a changed all-contacts or done value. Cleared at load and when a new project is
		/// cancelled.
		/// </summary>
		private bool m_ProjClientsModified ;
		/// <summary>
		/// Main client number read from ordinal 32 at load. Together with m_NewCliNr, which stays
		/// -1 until a client is picked here, it marks rows that buttDel_Click refuses to delete.
		/// </summary>
		private long m_OldCliNr ;
		private long m_NewCliNr ;
		private DBTask m_DBTask ;
		private TableCli m_TableCli ;
		private TableAtt m_TableAtt ;
		private TableProjCon m_TableProjCon ;
		private TableProjType m_TableProjType ;
		private TableTrans m_TableTrans ;
		private TableEmp m_TableEmp ;
		private TableColName m_TableColName ;
		/// <summary>
		/// These result sets are bound as DataSource of fldProjType and fldAtt and are kept so
		/// CleanUp can unbind and dispose them.
		/// </summary>
		private SqlCeResultSet m_ProjTypeResultSet ;
		private SqlCeResultSet m_AttResultSet ;
		private System.ComponentModel.IContainer components;
		private NoDatePicker fldStarted;
		private NoDatePicker fldEnded;
		private System.Windows.Forms.Label lblNr;
		private System.Windows.Forms.TextBox fldProjNr;
		private System.Windows.Forms.Label lblPerson;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox fldName;
		private System.Windows.Forms.Label lblMainCli;
		private System.Windows.Forms.Label lblGroup;
		private ComboList fldProjType;
		private System.Windows.Forms.Label lblCommentWithSemi;
		private System.Windows.Forms.TextBox fldComment;
		private System.Windows.Forms.Panel pnlNewHistory;
		private ImageButton buttNowNew;
		private System.Windows.Forms.Label lblNewHistory;
		private System.Windows.Forms.TextBox fldNewHistory;
		private System.Windows.Forms.Panel pnlHistory;
		private ImageButton buttNow;
		private System.Windows.Forms.Label lblHistoryWithSemi;
		private System.Windows.Forms.TextBox fldHistory;
		private System.Windows.Forms.Label lblResponsible;
		private System.Windows.Forms.NumericUpDown fldDiscount;
		private System.Windows.Forms.NumericUpDown fldPricelist;
		private System.Windows.Forms.Label lblDiscount;
		private System.Windows.Forms.Label lblHourlyRate;
		private System.Windows.Forms.TextBox fldHourlyRate;
		private System.Windows.Forms.CheckBox fldDone;
		private System.Windows.Forms.CheckBox fldIntern;
		private System.Windows.Forms.RadioButton fldAllContacts;
		private System.Windows.Forms.RadioButton fldSomeContacts;
		private System.Windows.Forms.TextBox fldUrl;
		private System.Windows.Forms.Label lblUrl;
		private System.Windows.Forms.CheckBox fldUsePricelist;
		private LinkLabel fldMainCli;
		private ComboList fldAtt;
		private System.Windows.Forms.Panel pnlClis;
		private ImageButton buttDel;
		private ImageButton buttNew;
		private RecordList fldClis;
		private LinkLabel fldResponsible;
		private System.Windows.Forms.Panel panel1;
		private CheckListBox fldUserCode;
		private System.Windows.Forms.Splitter splitter1;
		private LabelFieldListBox fldUserFields;
		private ImageButton buttUrl;
		
		internal FormEditProj(SqlCeResultSet resultSet)
		{
			try
			{
				// Each field wrapper links a column ordinal of resultSet to a control. The same
				// ordinals are read directly from m_RS elsewhere: 23 is the title, 28 the
				// employee, 32 the main client and 33 the type.
				FormEditBase.ProgressForm.Step();
				InitializeComponent();
				m_DBTask = new DBTask();
				m_TableCli = new TableCli();
				m_TableAtt = new TableAtt();
				m_TableProjCon = new TableProjCon();
				fldClis.SetTable(m_TableProjCon);
				m_TableProjType = new TableProjType();
				m_TableTrans = new TableTrans(false, null);
				m_TableEmp = new TableEmp();
				m_TableColName = new TableColName();
				m_TblCols.Add(new FieldTextBox(22, fldProjNr, resultSet));
				m_TblCols.Add(new FieldLinkLabelInt64Tag(28, fldResponsible, false, resultSet));
				m_TblCols.Add(new FieldTextBox(23, fldName, resultSet));
				m_TblCols.Add(new FieldComboListSelectedIndex(33, fldProjType, resultSet));
				m_TblCols.Add(new FieldLinkLabelInt64Tag(32, fldMainCli, false, resultSet));
				m_TblCols.Add(new FieldComboListSelectedValue(41, fldAtt, resultSet));
				m_TblCols.Add(new FieldTextBox(34, fldUrl, resultSet)); 
				m_TblCols.Add(new FieldTextBox(27, fldComment, resultSet));
				m_TblCols.Add(new FieldNoDatePicker(24, fldStarted, resultSet));
				m_TblCols.Add(new FieldNoDatePicker(25, fldEnded, resultSet));
				m_TblCols.Add(new FieldCheckBox(29, fldDone, false, resultSet));
				m_TblCols.Add(new FieldCheckBox(30, fldIntern, false, resultSet));
				m_TblCols.Add(new FieldRadioButton(5, fldAllContacts, resultSet));
				FormEditBase.ProgressForm.Step();
				m_TblCols.Add(new FieldTextBox(36, fldNewHistory, resultSet));
				m_TblCols.Add(new FieldTextBox(35, fldHistory, resultSet));
				m_TblCols.Add(new FieldCheckListBox(4, fldUserCode, resultSet));
				// User text fields take consecutive ordinals from 43, limited by both the list's
				// item count and 5. With the designer's ItemCount of 5 they are 43 to 47.
				ushort fieldstart = 43 ;
				ushort maxFields = 5 ;
				for (ushort i = 0; i < fldUserFields.ItemCount && i < maxFields; i++)
				{
					FieldTextBox field = new FieldTextBox((ushort)(fieldstart + i), fldUserFields.GetItemTextBox(i), resultSet);
					m_TblCols.Add(field);
				}
				m_TblCols.Add(new FieldCheckBox(10, fldUsePricelist, false, resultSet));
				m_TblCols.Add(new FieldUpDown(39, fldPricelist, resultSet));
				m_TblCols.Add(new FieldUpDown(38, fldDiscount, resultSet));
				m_TblCols.Add(new FieldCurrency(37, fldHourlyRate, resultSet));
				SetLookAndFeel();
			}
			catch (Exception ex)
			{
				// Releases the connection and any bound result sets before the exception leaves
				// the constructor.
				CleanUp();
				throw ex ;
			}

		}
		
		private void SetLookAndFeel()
		{
			// The new-history panel is collapsed to zero height and the history panel moves to the
			// top, stretched to 4 pixels above the bottom of tabPage3.
			pnlNewHistory.Visible = false ;
			pnlNewHistory.Height = 0 ;
			pnlHistory.Location = new Point(0, 0) ;
			pnlHistory.Size = new Size(pnlHistory.Width, tabPage3.Bottom - 4 - pnlHistory.Top);
			TabOnUpDown = true ;
			TTSystem.ListSetColors(fldClis) ;
		}
		
		protected void FormEditProj_Load(object sender, System.EventArgs e)
		{
			try
			{
				// While this is true, fldProjType_SelectedIndexChanged does not write to ordinal
				// 33, so filling and binding the combo leaves the row alone. It is cleared only
				// when loading finishes without an exception.
				m_IsInitializing = true ;
				m_ProjClientsModified = false ;
				FormEditBase.ProgressForm.Step();
				if (IsNew)
				{
					this.Text = TTSystem.ResourceManager.GetString("lblProj");
				}
				else 
				{
					this.Text = m_RS.GetString(23);
				}
				m_OldCliNr = m_RS.GetInt64(32);
				// A new project gets its preset main client as the first contact row, which also
				// sets the modified flag.
				if (IsNew)
				{
					AddCliToProjCon(m_OldCliNr);
				}
				m_NewCliNr = -1 ;
				// Throws if a non-negative client number is not found. A negative number leaves
				// the client link and the att combo empty.
				FindCliAndAtt(m_OldCliNr);
				FindEmp(m_RS.GetInt64(28));
				LoadProjTypes();
				LoadUserCode();
				LoadUserFields();
				m_RSView = m_RS.ResultSetView ;
				BindTableColumns2Controls(m_RSView) ;
				// Runs after binding because it reads fldSomeContacts, which fldAll_CheckedChanged
				// sets from the bound all-contacts value.
				CheckIfStandardProject() ;
				LoadClientsList() ;
				// Called directly so the pricelist spinner's enabled state matches the bound
				// checkbox even if no change event fired.
				fldUsePricelist_CheckStateChanged(null, System.EventArgs.Empty) ;
				// The responsible link stays hidden, and its click handler does nothing.
				lblResponsible.Visible = false ;
				fldResponsible.Visible = false ;
				FormBase.SIPEnabled = true ;
				InitTabs() ;
			}
			catch (System.Exception ex)
			{
				CleanUp();
				throw ex ;
			}
			finally
			{
				FormEditBase.ProgressEnd();
			}
			m_IsInitializing = false ;
		}
		
		protected override void OnClosing(CancelEventArgs e)
		{
			// Cancelling a new project drops any contact edits from the flag. For an existing
			// project accepted with OK, a change to ordinal 5 or 29 against the stored row also
			// counts as a contact-list change.
			if (IsNew && this.DialogResult == DialogResult.Cancel)
			{
				m_ProjClientsModified = false ;
			}
			if (! IsNew && this.DialogResult == DialogResult.OK)
			{
				if (
					m_RS.GetBoolean(5) != fldAllContacts.Checked ||
					m_RS.GetBoolean(29) != fldDone.Checked
					)
				{
					m_ProjClientsModified = true ;
				}
			}
			base.OnClosing(e) ;
		}
		
		private void FormEditProj_Closed(object sender, System.EventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				// The row goes to the cache only on OK, while CleanUp runs on every close.
				Cache.ProjUpdate(m_RS);
			}
			CleanUp();
		}
		
		protected internal override void CleanUp()
		{
			// The null check covers a constructor failure before m_DBTask exists. Each DataSource
			// is cleared before the result set it points to is disposed.
			if (m_DBTask != null)
			{
				m_DBTask.ConnClose();
			}
			fldProjType.DataSource = null ;
			FormBase.DisposeObject(m_ProjTypeResultSet);
			fldAtt.DataSource = null ;
			FormBase.DisposeObject(m_AttResultSet);
		}
		
		private void CheckIfStandardProject()
		{
			// Ordinal 9 marks a standard project. It hides the contact list, contact radios, end
			// date and done box, and forces all contacts and not done. Otherwise the contact panel
			// follows the "some contacts" radio.
			if (m_RS.GetBoolean(9))
			{
				pnlClis.Visible = false ;
				fldAllContacts.Visible = false ;
				fldSomeContacts.Visible = false ;
				fldEnded.Visible = false ;
				fldDone.Visible = false ;
				fldAllContacts.Checked = true ;
				fldDone.Checked = false ;
			}
			else
			{
				bool someClis = fldSomeContacts.Checked ;
				pnlClis.Visible = someClis ;
				fldAllContacts.Visible = true ;
				fldSomeContacts.Visible = true ;
				fldEnded.Visible = true ;
				fldDone.Visible = true ;
			}
		}
		
		private void LoadClientsList()
		{
			fldClis.BackColor = TTSystem.ListBackColor ;
			fldClis.EvenColor = TTSystem.ListEvenColor ;
			// Loads the contact rows for the project number at ordinal 0.
			fldClis.Load(m_RS.GetInt64(0), false) ;
		}
		
		/// <summary>
		/// For a non-negative number, this reads the client row by key, shows column 1 in the link
		/// with the number in Tag, rebinds fldAtt to that client's rows and returns true. An
		/// unknown client throws. A negative number returns false and changes nothing. The reader
		/// is disposed in finally, but the att set stays because fldAtt is bound to it.
		/// </summary>
		private bool FindCliAndAtt(long CliNr)
		{
			bool result = false ;
			SqlCeResultSet Cli = null ;
			try
			{
				if (CliNr >= 0)
				{
					Cli = m_DBTask.ExecuteResultSet(m_TableCli.ListSelectCommandPK(CliNr), DBTask.DBTASK_RS_TYPE.READER, true) ;
					if (Cli.Read())
					{
						fldMainCli.Text = Cli.GetString(1);
						fldMainCli.Tag = CliNr ;
						m_AttResultSet = m_DBTask.ExecuteResultSet(m_TableAtt.ListSelTextCmd(CliNr), DBTask.DBTASK_RS_TYPE.NORM, true) ;
						fldAtt.DisplayMember = m_TableAtt.ListDisplayMember();
						fldAtt.ValueMember = m_TableAtt.ListValueMember();
						fldAtt.DataSource = m_AttResultSet ;
						result = true ;
					}
					else
					{
						throw new Exception(TTSystem.ResourceManager.GetString("strUnknownCliOrAtt")) ;
					}
				}
			}
			finally
			{
				FormBase.DisposeObject(Cli);
			}
			return result ;
		}
		
		private void fldMainCli_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.AllowEdit)
				{
					long CliNr = -1 ;
					bool Chosen = false ;
					// The client is adopted as m_NewCliNr and added to the contacts only if the
					// picker returns OK and the client is found.
					if (TTSystem.GetMainForm().OnShowListCli(true, ref CliNr, ref Chosen) == DialogResult.OK)
					{
						if (FindCliAndAtt(CliNr) == true)
						{
							m_NewCliNr = CliNr ;
							AddCliToProjCon(CliNr) ;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				CleanUp();
				throw ex ;
			}

		}
		
		private void LoadProjTypes()
		{
			fldProjType.DisplayMember = m_TableProjType.ListDisplayMember();
			fldProjType.ValueMember = m_TableProjType.ListValueMember() ;
			SqlCeCommand Cmd = Conn.CreateCommand();
			// Uses the shared Conn and passes -1 as the key. The scrollable set is kept in a field
			// so CleanUp can dispose it.
			Cmd.CommandText = m_TableProjType.ListSelTextCmd(-1) ;
			m_ProjTypeResultSet = Cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
			fldProjType.DataSource = m_ProjTypeResultSet ;
			FormEditBase.ProgressForm.Step();
		}
		
		private void InitTabs()
		{
			tabPage1.Text = Resources.lblCommon ;
			tabPage2.Text = Resources.lblMore ;
			tabPage3.Text = Resources.lblHistory ;
			tabPage4.Text = TTSystem.ResourceManager.GetString("lblUserFields");
			tabPage5.Text = Resources.lblEconomy ;
			HideTabsFromIndexGotoPrevFocus(10, fldName) ;
		}
		
		private void LoadUserFields()
		{
			m_Buff.Length = 0 ;
			m_Buff.Append(m_TableColName.ListSelectProjUserFields()) ;
			SqlCeCommand Cmd = Conn.CreateCommand();
			Cmd.CommandText = m_Buff.ToString() ;
			SqlCeResultSet RS = Cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
			fldUserFields.FieldNameDS = RS ;
			FormEditBase.ProgressForm.Step();
		}
		
		private void LoadUserCode()
		{
			m_Buff.Length = 0 ;
			m_Buff.Append(m_TableColName.ListSelectProjUserCode()) ;
			SqlCeCommand Cmd = Conn.CreateCommand();
			Cmd.CommandText = m_Buff.ToString() ;
			SqlCeResultSet RS = Cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
			// The check list shows column 0 of the user code rows.
			fldUserCode.DisplayOrdinal = 0 ;
			fldUserCode.DataSource2 = RS ;
			FormEditBase.ProgressForm.Step();
		}
		
		private void fldProjType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (! m_IsInitializing)
				{
					int Ind = fldProjType.SelectedIndex ;
					// Column 1 of the selected type row is the type number stored at ordinal 33.
					if (Ind >= 0 && Ind < fldProjType.Items.Count)
					{
						SqlCeUpdatableRecord Record = ((RowView)fldProjType.Items[Ind]).UpdatableRecord ;
						Int16 TypeNr = Record.GetInt16(1) ;
						m_RS.SetInt16(33, TypeNr) ;
					}
				}
			}
			catch (System.Exception ex)
			{
				CleanUp();
				throw ex ;
			}

		}
		
		private void buttNowNew_Click(object sender, System.EventArgs e)
		{
			TTSystem.InsertNow(fldNewHistory) ;
		}
		
		private void buttNow_Click(object sender, System.EventArgs e)
		{
			TTSystem.InsertNow(fldHistory) ;
		}
		
		private void buttNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.AllowEdit)
				{
					long CliNr = -1 ;
					bool Chosen = false ;
					// Adds the picked client as an extra contact without changing the main client.
					if (TTSystem.GetMainForm().OnShowListCli(true, ref CliNr, ref Chosen) == DialogResult.OK)
					{
						AddCliToProjCon(CliNr);
					}
				}
			}
			catch (System.Exception ex)
			{
				CleanUp();
				throw ex ;
			}

		}
		
		private void AddCliToProjCon(long CliNr)
		{
			// The tags are the project number from ordinal 0 and the client number. The flag is
			// set only when RecordNew reports success.
			object[] Tags = new object[] {m_RS.GetInt64(0), CliNr } ;
			if (fldClis.RecordNew(Tags, false))
			{
				m_ProjClientsModified = true ;
			}
		}
		
		private void buttDel_Click(object sender, System.EventArgs e)
		{
			if (this.AllowEdit)
			{
				if (fldClis.HasSelection())
				{
					RecordList.DataRow row = fldClis.GetDataRow(fldClis.SelectedIndex) ;
					// Column 1 of the selected row holds the client number as text. Deletion is
					// refused with a warning for the original main client, the one chosen in this
					// session, or any client with transactions on this project. For example, if
					// the main client is 12, selecting the row for 12 shows the warning.
					long CliNr = Convert.ToInt64(row[1].Str) ;
					long ProjNr = m_RS.GetInt64(0);
					if (CliNr != m_OldCliNr && CliNr != m_NewCliNr && (! m_TableTrans.CliHasTransOnProj(CliNr, ProjNr)))
					{
						if (fldClis.RecordDeleteSelected())
						{
							m_ProjClientsModified = true ;
						}
					}
					else
					{
						TTSystem.WarnBoxOnlyOK(TTSystem.ResourceManager.GetString("strNoProjConDelete")) ;
					}
				}
			}
		}
		
		private void fldAll_CheckedChanged(object sender, System.EventArgs e)
		{
			// For non-standard projects this keeps the two radios opposite and shows the contact
			// panel for "some". Standard projects are handled in CheckIfStandardProject.
			if (! m_RS.GetBoolean(9))
			{
				bool someClis = ! fldAllContacts.Checked ;
				pnlClis.Visible = someClis ;
				fldSomeContacts.Checked = someClis ;
			}
		}
		
		/// <summary>
		/// Follows the same pattern as FindCliAndAtt, using column 4 as the display text. A null
		/// name shows a run of spaces. An unknown employee throws, and a negative number returns
		/// false.
		/// </summary>
		private bool FindEmp(long EmpNr)
		{
			bool result = false ;
			SqlCeResultSet Emp = null ;
			try
			{
				if (EmpNr >= 0)
				{
					Emp = m_DBTask.ExecuteResultSet(m_TableEmp.ListSelectCommandPK(EmpNr), DBTask.DBTASK_RS_TYPE.READER, true) ;
					if (Emp.Read())
					{
						if (Emp.IsDBNull(4))
						{
							fldResponsible.Text = "        ";
						}
						else
						{
						    fldResponsible.Text = Emp.GetString(4);
						}
						fldResponsible.Tag = EmpNr ;
						result = true ;
					}
					else
					{
						throw new Exception(Resources.strUnknownEmp) ;
					}
				}
			}
			finally
			{
				FormBase.DisposeObject(Emp);
			}
			return result ;
		}
		
		private void fldResponsible_Click(object sender, System.EventArgs e)
		{
		}
		
		public override bool FormModified()
		{
			// Contact-list edits count as modifications even when no bound column changed.
			return m_ProjClientsModified || base.FormModified() ;
		}
		
		public bool ProjClientsModified
		{
			get { return m_ProjClientsModified ; }
		}
		
		private void fldUsePricelist_CheckStateChanged(object sender, System.EventArgs e)
		{
			// The pricelist number, 0 to 4 per the designer Maximum, is editable only when editing
			// is allowed and the checkbox is ticked.
			fldPricelist.Enabled = this.AllowEdit && fldUsePricelist.Checked ;
		}
		
		private void buttUrl_Click(object sender, System.EventArgs e)
		{
			// Passes the URL text unchanged to TTSystem.Execute.
			TTSystem.Execute(fldUrl.Text) ;
		}		
		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}		
		/// <summary>
		/// Builds the designer layout and wires the Load, Closed and control event handlers used
		/// above. fldUserFields.ItemCount set here bounds the user field loop in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
            this.fldStarted = new TimeTrackMobile.NoDatePicker();
            this.fldEnded = new TimeTrackMobile.NoDatePicker();
            this.lblNr = new System.Windows.Forms.Label();
            this.fldProjNr = new System.Windows.Forms.TextBox();
            this.lblPerson = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.fldName = new System.Windows.Forms.TextBox();
            this.lblMainCli = new System.Windows.Forms.Label();
            this.lblCommentWithSemi = new System.Windows.Forms.Label();
            this.fldComment = new System.Windows.Forms.TextBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.fldProjType = new TimeTrackMobile.ComboList();
            this.pnlNewHistory = new System.Windows.Forms.Panel();
            this.buttNowNew = new TimeTrackMobile.ImageButton();
            this.lblNewHistory = new System.Windows.Forms.Label();
            this.fldNewHistory = new System.Windows.Forms.TextBox();
            this.pnlHistory = new System.Windows.Forms.Panel();
            this.buttNow = new TimeTrackMobile.ImageButton();
            this.lblHistoryWithSemi = new System.Windows.Forms.Label();
            this.fldHistory = new System.Windows.Forms.TextBox();
            this.lblResponsible = new System.Windows.Forms.Label();
            this.fldDiscount = new System.Windows.Forms.NumericUpDown();
            this.fldPricelist = new System.Windows.Forms.NumericUpDown();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblHourlyRate = new System.Windows.Forms.Label();
            this.fldHourlyRate = new System.Windows.Forms.TextBox();
            this.fldDone = new System.Windows.Forms.CheckBox();
            this.fldIntern = new System.Windows.Forms.CheckBox();
            this.fldAllContacts = new System.Windows.Forms.RadioButton();
            this.fldSomeContacts = new System.Windows.Forms.RadioButton();
            this.fldUrl = new System.Windows.Forms.TextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.fldUsePricelist = new System.Windows.Forms.CheckBox();
            this.fldMainCli = new TimeTrackMobile.LinkLabel();
            this.fldAtt = new TimeTrackMobile.ComboList();
            this.pnlClis = new System.Windows.Forms.Panel();
            this.buttDel = new TimeTrackMobile.ImageButton();
            this.buttNew = new TimeTrackMobile.ImageButton();
            this.fldClis = new TimeTrackMobile.RecordList();
            this.fldResponsible = new TimeTrackMobile.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.fldUserCode = new TimeTrackMobile.CheckListBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.fldUserFields = new TimeTrackMobile.LabelFieldListBox();
            this.buttUrl = new TimeTrackMobile.ImageButton();
            this.tabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.pnlNewHistory.SuspendLayout();
            this.pnlHistory.SuspendLayout();
            this.pnlClis.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            this.tabCtrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tabCtrl.Size = new System.Drawing.Size(240, 248);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage1.Controls.Add(this.buttUrl);
            this.tabPage1.Controls.Add(this.fldResponsible);
            this.tabPage1.Controls.Add(this.fldAtt);
            this.tabPage1.Controls.Add(this.fldMainCli);
            this.tabPage1.Controls.Add(this.fldUrl);
            this.tabPage1.Controls.Add(this.lblUrl);
            this.tabPage1.Controls.Add(this.lblResponsible);
            this.tabPage1.Controls.Add(this.lblGroup);
            this.tabPage1.Controls.Add(this.fldProjType);
            this.tabPage1.Controls.Add(this.lblCommentWithSemi);
            this.tabPage1.Controls.Add(this.fldComment);
            this.tabPage1.Controls.Add(this.lblMainCli);
            this.tabPage1.Controls.Add(this.lblNr);
            this.tabPage1.Controls.Add(this.fldProjNr);
            this.tabPage1.Controls.Add(this.lblPerson);
            this.tabPage1.Controls.Add(this.lblName);
            this.tabPage1.Controls.Add(this.fldName);
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage2.Controls.Add(this.pnlClis);
            this.tabPage2.Controls.Add(this.fldEnded);
            this.tabPage2.Controls.Add(this.fldStarted);
            this.tabPage2.Controls.Add(this.fldSomeContacts);
            this.tabPage2.Controls.Add(this.fldAllContacts);
            this.tabPage2.Controls.Add(this.fldIntern);
            this.tabPage2.Controls.Add(this.fldDone);
            this.tabPage2.Size = new System.Drawing.Size(186, 222);
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage3.Controls.Add(this.pnlNewHistory);
            this.tabPage3.Controls.Add(this.pnlHistory);
            this.tabPage3.Size = new System.Drawing.Size(186, 222);
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.panel1);
            this.tabPage4.Size = new System.Drawing.Size(186, 222);
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage5.Controls.Add(this.fldUsePricelist);
            this.tabPage5.Controls.Add(this.lblHourlyRate);
            this.tabPage5.Controls.Add(this.fldHourlyRate);
            this.tabPage5.Controls.Add(this.fldDiscount);
            this.tabPage5.Controls.Add(this.fldPricelist);
            this.tabPage5.Controls.Add(this.lblDiscount);
            this.tabPage5.Size = new System.Drawing.Size(186, 222);
            // 
            // buttCancel
            // 
            this.buttCancel.Text = "";
            // 
            // fldStarted
            // 
            this.fldStarted.BackColor = System.Drawing.Color.White;
            this.fldStarted.Checked = true;
            this.fldStarted.Date = new System.DateTime(2006, 8, 2, 15, 35, 20, 834);
            this.fldStarted.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldStarted.Location = new System.Drawing.Point(1, 1);
            this.fldStarted.Name = "fldStarted";
            this.fldStarted.Size = new System.Drawing.Size(184, 21);
            this.fldStarted.TabIndex = 0;
            this.fldStarted.TextWidth = 90;
            // 
            // fldEnded
            // 
            this.fldEnded.BackColor = System.Drawing.Color.White;
            this.fldEnded.Checked = true;
            this.fldEnded.Date = new System.DateTime(2006, 8, 2, 15, 35, 21, 319);
            this.fldEnded.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldEnded.Location = new System.Drawing.Point(1, 23);
            this.fldEnded.Name = "fldEnded";
            this.fldEnded.Size = new System.Drawing.Size(184, 21);
            this.fldEnded.TabIndex = 1;
            this.fldEnded.TextWidth = 90;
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
            // fldProjNr
            // 
            this.fldProjNr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldProjNr.Location = new System.Drawing.Point(63, 1);
            this.fldProjNr.Name = "fldProjNr";
            this.fldProjNr.Size = new System.Drawing.Size(80, 19);
            this.fldProjNr.TabIndex = 0;
            // 
            // lblPerson
            // 
            this.lblPerson.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPerson.Location = new System.Drawing.Point(1, 83);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(54, 20);
            this.lblPerson.Text = "Object:";
            this.lblPerson.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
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
            // lblMainCli
            // 
            this.lblMainCli.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblMainCli.Location = new System.Drawing.Point(1, 63);
            this.lblMainCli.Name = "lblMainCli";
            this.lblMainCli.Size = new System.Drawing.Size(54, 20);
            this.lblMainCli.Text = "Contact:";
            this.lblMainCli.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCommentWithSemi
            // 
            this.lblCommentWithSemi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblCommentWithSemi.Location = new System.Drawing.Point(1, 124);
            this.lblCommentWithSemi.Name = "lblCommentWithSemi";
            this.lblCommentWithSemi.Size = new System.Drawing.Size(112, 17);
            this.lblCommentWithSemi.Text = "Comment:";
            // 
            // fldComment
            // 
            this.fldComment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldComment.Location = new System.Drawing.Point(7, 141);
            this.fldComment.Multiline = true;
            this.fldComment.Name = "fldComment";
            this.fldComment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.fldComment.Size = new System.Drawing.Size(214, 153);
            this.fldComment.TabIndex = 8;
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
            // fldProjType
            // 
            this.fldProjType.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.fldProjType.Border = false;
            this.fldProjType.DataSource = null;
            this.fldProjType.DBKey = ((long)(-1));
            this.fldProjType.DisplayMember = "";
            this.fldProjType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldProjType.HideButton = true;
            this.fldProjType.HostedInContainer = false;
            this.fldProjType.Location = new System.Drawing.Point(63, 43);
            this.fldProjType.Name = "fldProjType";
            this.fldProjType.NoClick = false;
            this.fldProjType.SelectedIndex = -1;
            this.fldProjType.SelectedItem = null;
            this.fldProjType.SelectedValue = null;
            this.fldProjType.Size = new System.Drawing.Size(158, 14);
            this.fldProjType.TabIndex = 3;
            this.fldProjType.Transparent = true;
            this.fldProjType.ValueMember = "";
            this.fldProjType.VisibleRowCount = 6;
            this.fldProjType.SelectedIndexChanged += new System.EventHandler(this.fldProjType_SelectedIndexChanged);
            // 
            // pnlNewHistory
            // 
            this.pnlNewHistory.Controls.Add(this.buttNowNew);
            this.pnlNewHistory.Controls.Add(this.lblNewHistory);
            this.pnlNewHistory.Controls.Add(this.fldNewHistory);
            this.pnlNewHistory.Location = new System.Drawing.Point(0, 0);
            this.pnlNewHistory.Name = "pnlNewHistory";
            this.pnlNewHistory.Size = new System.Drawing.Size(228, 84);
            // 
            // buttNowNew
            // 
            this.buttNowNew.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttNowNew.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttNowNew.Checked = false;
            this.buttNowNew.DisabledImage = null;
            this.buttNowNew.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttNowNew.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttNowNew.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttNowNew.ForeColor = System.Drawing.Color.Black;
            this.buttNowNew.HostedInContainer = false;
            this.buttNowNew.Image = null;
            this.buttNowNew.IsToggle = false;
            this.buttNowNew.Location = new System.Drawing.Point(106, 2);
            this.buttNowNew.Name = "buttNowNew";
            this.buttNowNew.NoBorder = false;
            this.buttNowNew.Size = new System.Drawing.Size(40, 22);
            this.buttNowNew.TabIndex = 0;
            this.buttNowNew.Text2 = "Now";
            this.buttNowNew.Transparent = false;
            this.buttNowNew.Click += new System.EventHandler(this.buttNowNew_Click);
            // 
            // lblNewHistory
            // 
            this.lblNewHistory.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblNewHistory.Location = new System.Drawing.Point(1, 5);
            this.lblNewHistory.Name = "lblNewHistory";
            this.lblNewHistory.Size = new System.Drawing.Size(97, 20);
            this.lblNewHistory.Text = "New history:";
            // 
            // fldNewHistory
            // 
            this.fldNewHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldNewHistory.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldNewHistory.Location = new System.Drawing.Point(1, 26);
            this.fldNewHistory.Multiline = true;
            this.fldNewHistory.Name = "fldNewHistory";
            this.fldNewHistory.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.fldNewHistory.Size = new System.Drawing.Size(226, 58);
            this.fldNewHistory.TabIndex = 1;
            // 
            // pnlHistory
            // 
            this.pnlHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHistory.Controls.Add(this.buttNow);
            this.pnlHistory.Controls.Add(this.lblHistoryWithSemi);
            this.pnlHistory.Controls.Add(this.fldHistory);
            this.pnlHistory.Location = new System.Drawing.Point(0, 84);
            this.pnlHistory.Name = "pnlHistory";
            this.pnlHistory.Size = new System.Drawing.Size(228, 142);
            // 
            // buttNow
            // 
            this.buttNow.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttNow.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttNow.Checked = false;
            this.buttNow.DisabledImage = null;
            this.buttNow.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttNow.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttNow.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttNow.ForeColor = System.Drawing.Color.Black;
            this.buttNow.HostedInContainer = false;
            this.buttNow.Image = null;
            this.buttNow.IsToggle = false;
            this.buttNow.Location = new System.Drawing.Point(106, 3);
            this.buttNow.Name = "buttNow";
            this.buttNow.NoBorder = false;
            this.buttNow.Size = new System.Drawing.Size(40, 22);
            this.buttNow.TabIndex = 0;
            this.buttNow.Text2 = "Now";
            this.buttNow.Transparent = false;
            this.buttNow.Click += new System.EventHandler(this.buttNow_Click);
            // 
            // lblHistoryWithSemi
            // 
            this.lblHistoryWithSemi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblHistoryWithSemi.Location = new System.Drawing.Point(2, 5);
            this.lblHistoryWithSemi.Name = "lblHistoryWithSemi";
            this.lblHistoryWithSemi.Size = new System.Drawing.Size(98, 20);
            this.lblHistoryWithSemi.Text = "History:";
            // 
            // fldHistory
            // 
            this.fldHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldHistory.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldHistory.Location = new System.Drawing.Point(1, 27);
            this.fldHistory.Multiline = true;
            this.fldHistory.Name = "fldHistory";
            this.fldHistory.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.fldHistory.Size = new System.Drawing.Size(226, 115);
            this.fldHistory.TabIndex = 1;
            // 
            // lblResponsible
            // 
            this.lblResponsible.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblResponsible.Location = new System.Drawing.Point(143, 3);
            this.lblResponsible.Name = "lblResponsible";
            this.lblResponsible.Size = new System.Drawing.Size(36, 18);
            this.lblResponsible.Text = "Resp:";
            this.lblResponsible.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldDiscount
            // 
            this.fldDiscount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldDiscount.Location = new System.Drawing.Point(99, 22);
            this.fldDiscount.Minimum = new decimal(new int[] {
                                                                 100,
                                                                 0,
                                                                 0,
                                                                 -2147483648});
            this.fldDiscount.Name = "fldDiscount";
            this.fldDiscount.Size = new System.Drawing.Size(56, 20);
            this.fldDiscount.TabIndex = 2;
            // 
            // fldPricelist
            // 
            this.fldPricelist.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldPricelist.Location = new System.Drawing.Point(99, 1);
            this.fldPricelist.Maximum = new decimal(new int[] {
                                                                  4,
                                                                  0,
                                                                  0,
                                                                  0});
            this.fldPricelist.Name = "fldPricelist";
            this.fldPricelist.Size = new System.Drawing.Size(56, 20);
            this.fldPricelist.TabIndex = 1;
            // 
            // lblDiscount
            // 
            this.lblDiscount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblDiscount.Location = new System.Drawing.Point(1, 26);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(90, 20);
            this.lblDiscount.Text = "Discount (%):";
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblHourlyRate
            // 
            this.lblHourlyRate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblHourlyRate.Location = new System.Drawing.Point(1, 48);
            this.lblHourlyRate.Name = "lblHourlyRate";
            this.lblHourlyRate.Size = new System.Drawing.Size(90, 20);
            this.lblHourlyRate.Text = "Hourly rate:";
            this.lblHourlyRate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldHourlyRate
            // 
            this.fldHourlyRate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldHourlyRate.Location = new System.Drawing.Point(99, 46);
            this.fldHourlyRate.Multiline = true;
            this.fldHourlyRate.Name = "fldHourlyRate";
            this.fldHourlyRate.Size = new System.Drawing.Size(80, 19);
            this.fldHourlyRate.TabIndex = 3;
            this.fldHourlyRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // fldDone
            // 
            this.fldDone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldDone.Location = new System.Drawing.Point(1, 64);
            this.fldDone.Name = "fldDone";
            this.fldDone.Size = new System.Drawing.Size(91, 20);
            this.fldDone.TabIndex = 3;
            this.fldDone.Text = "Done";
            // 
            // fldIntern
            // 
            this.fldIntern.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldIntern.Location = new System.Drawing.Point(1, 44);
            this.fldIntern.Name = "fldIntern";
            this.fldIntern.Size = new System.Drawing.Size(100, 20);
            this.fldIntern.TabIndex = 2;
            this.fldIntern.Text = "Internal";
            // 
            // fldAllContacts
            // 
            this.fldAllContacts.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldAllContacts.Location = new System.Drawing.Point(3, 85);
            this.fldAllContacts.Name = "fldAllContacts";
            this.fldAllContacts.Size = new System.Drawing.Size(97, 20);
            this.fldAllContacts.TabIndex = 4;
            this.fldAllContacts.TabStop = false;
            this.fldAllContacts.Text = "All contacts";
            this.fldAllContacts.CheckedChanged += new System.EventHandler(this.fldAll_CheckedChanged);
            // 
            // fldSomeContacts
            // 
            this.fldSomeContacts.Checked = true;
            this.fldSomeContacts.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldSomeContacts.Location = new System.Drawing.Point(101, 85);
            this.fldSomeContacts.Name = "fldSomeContacts";
            this.fldSomeContacts.Size = new System.Drawing.Size(100, 20);
            this.fldSomeContacts.TabIndex = 5;
            this.fldSomeContacts.Text = "Contacts:";
            // 
            // fldUrl
            // 
            this.fldUrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldUrl.Location = new System.Drawing.Point(63, 101);
            this.fldUrl.Name = "fldUrl";
            this.fldUrl.Size = new System.Drawing.Size(140, 19);
            this.fldUrl.TabIndex = 6;
            // 
            // lblUrl
            // 
            this.lblUrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblUrl.Location = new System.Drawing.Point(1, 103);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(54, 20);
            this.lblUrl.Text = "URL:";
            this.lblUrl.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // fldUsePricelist
            // 
            this.fldUsePricelist.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldUsePricelist.Location = new System.Drawing.Point(1, 1);
            this.fldUsePricelist.Name = "fldUsePricelist";
            this.fldUsePricelist.Size = new System.Drawing.Size(80, 20);
            this.fldUsePricelist.TabIndex = 0;
            this.fldUsePricelist.Text = "Pricelist:";
            this.fldUsePricelist.CheckStateChanged += new System.EventHandler(this.fldUsePricelist_CheckStateChanged);
            // 
            // fldMainCli
            // 
            this.fldMainCli.Align = System.Drawing.StringAlignment.Near;
            this.fldMainCli.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.fldMainCli.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldMainCli.HostedInContainer = false;
            this.fldMainCli.Location = new System.Drawing.Point(63, 63);
            this.fldMainCli.MaxLength = -1;
            this.fldMainCli.Name = "fldMainCli";
            this.fldMainCli.Size = new System.Drawing.Size(158, 14);
            this.fldMainCli.TabIndex = 4;
            this.fldMainCli.Transparent = true;
            this.fldMainCli.UnderLine = true;
            this.fldMainCli.Click += new System.EventHandler(this.fldMainCli_Click);
            // 
            // fldAtt
            // 
            this.fldAtt.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.fldAtt.Border = false;
            this.fldAtt.DataSource = null;
            this.fldAtt.DBKey = ((long)(-1));
            this.fldAtt.DisplayMember = "";
            this.fldAtt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldAtt.HideButton = true;
            this.fldAtt.HostedInContainer = false;
            this.fldAtt.Location = new System.Drawing.Point(63, 83);
            this.fldAtt.Name = "fldAtt";
            this.fldAtt.NoClick = false;
            this.fldAtt.SelectedIndex = -1;
            this.fldAtt.SelectedItem = null;
            this.fldAtt.SelectedValue = null;
            this.fldAtt.Size = new System.Drawing.Size(158, 14);
            this.fldAtt.TabIndex = 5;
            this.fldAtt.Transparent = true;
            this.fldAtt.ValueMember = "";
            this.fldAtt.VisibleRowCount = 4;
            // 
            // pnlClis
            // 
            this.pnlClis.Controls.Add(this.buttDel);
            this.pnlClis.Controls.Add(this.buttNew);
            this.pnlClis.Controls.Add(this.fldClis);
            this.pnlClis.Location = new System.Drawing.Point(0, 107);
            this.pnlClis.Name = "pnlClis";
            this.pnlClis.Size = new System.Drawing.Size(240, 138);
            // 
            // buttDel
            // 
            this.buttDel.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttDel.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttDel.Checked = false;
            this.buttDel.DisabledImage = null;
            this.buttDel.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttDel.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttDel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttDel.ForeColor = System.Drawing.Color.Black;
            this.buttDel.HostedInContainer = false;
            this.buttDel.Image = null;
            this.buttDel.IsToggle = false;
            this.buttDel.Location = new System.Drawing.Point(173, 26);
            this.buttDel.Name = "buttDel";
            this.buttDel.NoBorder = false;
            this.buttDel.Size = new System.Drawing.Size(51, 22);
            this.buttDel.TabIndex = 2;
            this.buttDel.Text2 = "Del";
            this.buttDel.Transparent = false;
            this.buttDel.Click += new System.EventHandler(this.buttDel_Click);
            // 
            // buttNew
            // 
            this.buttNew.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttNew.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttNew.Checked = false;
            this.buttNew.DisabledImage = null;
            this.buttNew.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttNew.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttNew.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.buttNew.ForeColor = System.Drawing.Color.Black;
            this.buttNew.HostedInContainer = false;
            this.buttNew.Image = null;
            this.buttNew.IsToggle = false;
            this.buttNew.Location = new System.Drawing.Point(173, 2);
            this.buttNew.Name = "buttNew";
            this.buttNew.NoBorder = false;
            this.buttNew.Size = new System.Drawing.Size(51, 22);
            this.buttNew.TabIndex = 1;
            this.buttNew.Text2 = "New";
            this.buttNew.Transparent = false;
            this.buttNew.Click += new System.EventHandler(this.buttNew_Click);
            // 
            // fldClis
            // 
            this.fldClis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.fldClis.EvenColor = System.Drawing.Color.White;
            this.fldClis.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldClis.ItemRowCount = 1;
            this.fldClis.KeepConnOpen = false;
            this.fldClis.LineSeparator = false;
            this.fldClis.LineSeparatorStart = 0;
            this.fldClis.Location = new System.Drawing.Point(1, 2);
            this.fldClis.Name = "fldClis";
            this.fldClis.SelBackBeginColor = System.Drawing.Color.Empty;
            this.fldClis.SelBackEndColor = System.Drawing.Color.Empty;
            this.fldClis.SelectedIndex = -1;
            this.fldClis.SelectedItem = null;
            this.fldClis.SelItemRowCount = 1;
            this.fldClis.SelTextColor = System.Drawing.Color.Empty;
            this.fldClis.ShowScrollbar = true;
            this.fldClis.Size = new System.Drawing.Size(171, 135);
            this.fldClis.TabIndex = 0;
            // 
            // fldResponsible
            // 
            this.fldResponsible.Align = System.Drawing.StringAlignment.Near;
            this.fldResponsible.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.fldResponsible.BackColor = System.Drawing.Color.White;
            this.fldResponsible.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldResponsible.HostedInContainer = false;
            this.fldResponsible.Location = new System.Drawing.Point(185, 2);
            this.fldResponsible.MaxLength = -1;
            this.fldResponsible.Name = "fldResponsible";
            this.fldResponsible.Size = new System.Drawing.Size(36, 14);
            this.fldResponsible.TabIndex = 1;
            this.fldResponsible.Transparent = false;
            this.fldResponsible.UnderLine = true;
            this.fldResponsible.Click += new System.EventHandler(this.fldResponsible_Click);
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
            this.panel1.Size = new System.Drawing.Size(240, 225);
            // 
            // fldUserCode
            // 
            this.fldUserCode.BackColor = System.Drawing.Color.White;
            this.fldUserCode.Code = ((ulong)(0));
            this.fldUserCode.Code2 = ((ulong)(0));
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
            this.fldUserCode.Size = new System.Drawing.Size(240, 138);
            this.fldUserCode.Spacing = 6;
            this.fldUserCode.TabIndex = 1;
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
            this.fldUserFields.BackColor = System.Drawing.Color.White;
            this.fldUserFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldUserFields.FieldNameDS = null;
            this.fldUserFields.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.fldUserFields.ItemCount = 5;
            this.fldUserFields.LabelWidthPercent = 30;
            this.fldUserFields.Location = new System.Drawing.Point(0, 0);
            this.fldUserFields.Name = "fldUserFields";
            this.fldUserFields.Size = new System.Drawing.Size(240, 81);
            this.fldUserFields.TabIndex = 0;
            // 
            // buttUrl
            // 
            this.buttUrl.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttUrl.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttUrl.Checked = false;
            this.buttUrl.DisabledImage = null;
            this.buttUrl.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttUrl.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttUrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttUrl.ForeColor = System.Drawing.Color.Black;
            this.buttUrl.HostedInContainer = false;
            this.buttUrl.Image = null;
            this.buttUrl.IsToggle = false;
            this.buttUrl.Location = new System.Drawing.Point(202, 101);
            this.buttUrl.Name = "buttUrl";
            this.buttUrl.NoBorder = false;
            this.buttUrl.Size = new System.Drawing.Size(19, 19);
            this.buttUrl.TabIndex = 7;
            this.buttUrl.Text2 = "...";
            this.buttUrl.Transparent = false;
            this.buttUrl.Click += new System.EventHandler(this.buttUrl_Click);
            // 
            // FormEditProj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Name = "FormEditProj";
            this.Text = "";
            this.Load += new System.EventHandler(this.FormEditProj_Load);
            this.Closed += new System.EventHandler(this.FormEditProj_Closed);
            this.tabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.pnlNewHistory.ResumeLayout(false);
            this.pnlHistory.ResumeLayout(false);
            this.pnlClis.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
