/*
 * Shows database records from a SQL Server CE table in an owner-drawn list, one list item per
 * record, each item painted as several stacked text rows. A TableBase object supplies the SQL,
 * builds each DataRow from a result set and declares the DrawRow/DrawCell layout, while DBTask
 * runs the queries, edits, inserts and deletes. Loading, deleting, editing, creating and batch
 * commands all follow the same pattern: query, change the list items, then close the connection
 * unless KeepConnOpen is set. All instances share one static progress dialog. Virtual On* hooks
 * let subclasses react around loads, edits and deletes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.SqlServerCe;
using System.Collections;

namespace TimeTrackMobile
{
	/// <summary>
	/// Each list item is a RecordList.DataRow keyed by its PrimaryKey. m_DrawRows defines how every
	/// item is painted.
	/// </summary>
	internal class RecordList : OwnerDrawList
	{
		#region delegates
		/// <summary>
		/// Receives a record's primary key (or -1 for the whole table in IterateAll) and returns
		/// the SQL text that Command-driven operations run.
		/// </summary>
		internal delegate string CommandSelectDelegate(long PrimaryKey);
		public delegate void OnRecordEditEvent(SqlCeResultSet RS);
		public delegate void  OnRecordNewEvent(SqlCeResultSet RS, ref DataRow newDataRow);
		internal  delegate void AfterRecordNewDelegate(SqlCeResultSet rs, bool isListRS);
		internal delegate void AfterDrawItemDelegate(DataRow row, DrawItemEventArgs EventArgs, Brush TextBrush);
		#endregion

		/// <summary>
		/// DrawRow layouts that are painted top to bottom inside each item. They are created on the
		/// first Load through m_Table.ListCreateDrawRows.
		/// </summary>
		private ArrayList m_DrawRows = null;
		/// <summary>
		/// Blocks a nested Load from running while one is already in progress.
		/// </summary>
		private bool      m_Loading = false;
		/// <summary>
		/// Static, so every RecordList shares this one progress dialog; each operation that shows
		/// it also hides it in its finally block.
		/// </summary>
		private static FormProgress m_ModelessDlg = new FormProgress(Properties.Resources.ttctrlLoading);
		protected internal TableBase m_Table = null;
		private Brush    m_HighlightBrush = null;
		private Brush    m_ForeColorBrush = null;
		private Form     m_ParentForm = null;
		protected internal DBTask m_DBTask = null;
		/// <summary>
		/// -1 means no row was inserted by RecordNewCB. -2 is the "insert at end" request passed to
		/// ItemInsertAt.
		/// </summary>
		private int      m_LastNewIndex = -1; //used by recordNewCB
		/// <summary>
		/// When true, ConnClose(false) leaves the DBTask connection open between operations.
		/// </summary>
		private bool     m_KeepConnOpen = false;
		#region public members
		public bool KeepConnOpen
		{
			get {return m_KeepConnOpen;}
			// Applies the change at once: setting true opens the connection now and setting false
			// closes it now.
			set 
			{
				m_KeepConnOpen = value;
				if (m_DBTask!=null)
				{
					if (m_KeepConnOpen)
						m_DBTask.ConnOpen();
					else
						m_DBTask.ConnClose();
				}
			}
		}

		#endregion
		#region internal events
		internal event AfterRecordNewDelegate AfterRecordNew;
		#endregion

		protected event AfterDrawItemDelegate AfterDrawItem;

		#region build & destroy
		public RecordList(int InitialCapacity):
			base (InitialCapacity)
		{
			Create();
		}
		public RecordList():
			base (100)
		{
			Create();
		}
		/// <summary>
		/// Shared by both constructors. It wires the selection and owner-draw handlers, so drawing
		/// depends on m_DrawRows being filled later by the table.
		/// </summary>
		private void Create()
		{
			m_DrawRows = new ArrayList(5);
			m_HighlightBrush = new SolidBrush(TTSystem.ListSelTextColor);
			m_ForeColorBrush = new SolidBrush(ForeColor);
			m_DBTask = new DBTask();
			this.SelectedIndexChanged += new EventHandler(this.RecordList_SelectedIndexChanged);
			this.DrawItem += new OwnerDrawList.DrawItemEventHandler(this.RecordList_DrawItem);
		}
		#endregion

		#region properties
		public override Font Font
		{
			get {return base.Font;}
			// Cached bold fonts were built from the old font, so clearing them makes each DrawRow
			// rebuild its bold font on the next paint.
			set 
			{
				base.Font = value;
				for (int i=0, lim=m_DrawRows.Count; i<lim; i++)
				{
					DrawRow row = (DrawRow)m_DrawRows[i];
					row.ClearBoldFont();
				}
			}
		}
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set 
			{ 
				base.ForeColor = value; 
				// The null check lets the first assignment go through before any brush exists.
				if (m_ForeColorBrush!=null) m_ForeColorBrush.Dispose();
				m_ForeColorBrush = new SolidBrush(value);
			}
		}
		public Form ParentForm
		{
			// Walks up the Parent chain to the first Form and caches it. The walk runs again when
			// nothing is cached or the cached form has been disposed, and returns null if there is
			// no Form ancestor.
			get
			{
				if (m_ParentForm == null || m_ParentForm.IsDisposed)
				{
					Control ctrl = Parent;
					while (ctrl!=null)
					{
						if (ctrl is Form)
						{
							m_ParentForm = (Form)ctrl;
							break;
						}
						ctrl = ctrl.Parent;
					}
				}
				return m_ParentForm;
			}
		}
		#endregion

		#region public methods
		
		/// <summary>
		/// With force false, the connection stays open while KeepConnOpen is set. Every operation
		/// in this class calls it that way in its cleanup.
		/// </summary>
		public void ConnClose(bool force)
		{
			if (force || !m_KeepConnOpen)
				m_DBTask.ConnClose();
		}
		
		internal bool ConnectionIsOpen()
		{
			return m_DBTask!=null && m_DBTask.ConnectionIsOpen();
		}

		long m_SelRecPK = -1;
		/// <summary>
		/// The setter does a linear search of the items for a matching key. On a match it selects
		/// and scrolls to that item; if no item matches, the stored key becomes -1 and the
		/// selection is left as it was.
		/// </summary>
		internal long SelRecPK
		{
			get { return m_SelRecPK; }
			set 
			{
				int cnt = Items.Count;
				int i = 0;
				for (; i<cnt; i++)
				{
					DataRow dataRow = GetDataRow(i);
					if (value == dataRow.PrimaryKey)
					{
						m_SelRecPK = dataRow.PrimaryKey;
						SelectedIndex = i;
						if (SelectedIndex>=0)
						{
							EnsureVisible(SelectedIndex);
						}
						break;
					}
				}
				if (i == cnt)
				{
					m_SelRecPK = -1;
				}
			}
		}
		
		internal DataRow GetDataRow(int Index)
		{
			// Returns null for an index outside the item range, so callers such as Find depend on
			// passing valid indices.
			if (!this.ItemValidIndex(Index))
				return null;
			return (DataRow)this[Index];
		}

		#endregion

		#region grid events 
		internal void RecordList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Keeps m_SelRecPK in step with the UI selection so the selected record can be found
			// again by key after a reload.
			if (HasSelection())
			{
				DataRow dataRow = GetDataRow(SelectedIndex);
				m_SelRecPK = dataRow.PrimaryKey;
			}
			else
			{
				m_SelRecPK = -1;
			}
		}
		#endregion

		#region load methods
		internal void SetTable(TableBase Table)
		{
			m_Table = Table;
		}

		internal TableBase GetTable()
		{
			return m_Table;
		}

		internal bool Load(long GroupPK, bool ShowLoadMsg)
		{
			// Returns false right away for a nested call. Otherwise it clears the selected key,
			// fills the list from the group's query, and returns true only if the result set
			// opened and no exception occurred.
			if (m_Loading)
				return false;
			
			m_Loading = true;
			m_SelRecPK = -1;
			bool result = false; 
			SqlCeResultSet ListRS = null;
			try
			{
				// Draw rows are built once, before the first load, and kept for later loads.
				if (m_DrawRows.Count==0)
					m_Table.ListCreateDrawRows(this);
				// The table can supply a prepared SqlCeCommand. When it returns null, the
				// plain-text command for the same group is used instead.
				SqlCeCommand CEcmd = m_Table.ListSelSqlCmd(GroupPK);
				if (CEcmd!=null)
					ListRS = m_DBTask.ExecuteResultSet(CEcmd, DBTask.DBTASK_RS_TYPE.READER, true);
				else
					ListRS = m_DBTask.ExecuteResultSet(m_Table.ListSelTextCmd(GroupPK), DBTask.DBTASK_RS_TYPE.READER, true);
				if (ListRS!=null)
				{
					SuspendLayout2();
					// Old items are removed only after the query succeeded, so a failed query
					// leaves the previous contents visible.
					ItemDeleteAll();
					OnLoadBegin();
					result = true;
					bool visiblemodeless = false;
					int  i = 0;
					while (result && ListRS.Read())
					{
						if (OnLoadInsertRecord(m_Table.ListCreateDataRow(this, ListRS)))
						{
							if (AfterRecordNew!=null)
								AfterRecordNew(ListRS, true);
							// Progress appears only when ShowLoadMsg is set, and only after the
							// 30th inserted record; it then steps every 30 records. For example,
							// with 95 records it steps at 30, 60 and 90, and a list under 30
							// records never shows the dialog.
							if (ShowLoadMsg && (i+1)>= 30 && ((i+1)%30)==0)
							{
								if (!visiblemodeless)
								{
									visiblemodeless = true;
									ShowProgress(-1);
								}
								m_ModelessDlg.Step();
							}						
							i++;
						}
					}
					OnLoadEnd();
				}
			}
			catch (Exception e)
			{
				result = false;
				TTSystem.ShowException(e);
			}
			finally
			{
				// Hides the dialog whenever ShowLoadMsg is set, even if fewer than 30 records
				// meant it was never shown.
				if (ShowLoadMsg)
				{
					m_ModelessDlg.SetMax();
					m_ModelessDlg.Hide();
				}
				ResumeLayout2();
				ConnClose(false);
				if (ListRS!=null)
					ListRS.Dispose();
				m_Loading = false;
			}
			return result;
		}

		//retun true if record should be added to the gui thread
		internal virtual bool OnLoadInsertRecord(RecordList.DataRow dataRow)
		{
			// A null row from the table is skipped. The -2 index asks ItemInsertAt to append the
			// row at the end.
			if (dataRow!=null)
			{
				int idxToInsertAt = -2;//insert at end
				return ItemInsertAt(ref idxToInsertAt, dataRow);
			}
			return false;
		}

	
		/// <summary>
		/// Fills the group filter combo with an "all" entry (key -1) followed by one entry per row
		/// of the table's groups query, which is read as a 16-bit key in column 0 and a name in
		/// column 1. The combo is hidden when the table has no groups query.
		/// </summary>
		internal bool LoadGroupsCombo(ComboClone cmbGroups, bool CloseDBConnection)
		{
			bool result = false;
			m_Loading = true;
			string groupsCmd = m_Table.GroupsSelectCommand();
			// A null or empty groups command means the table has no groups, which still counts as
			// success.
			bool groupsmShow = groupsCmd!=null && groupsCmd!=string.Empty;
			try
			{
				cmbGroups.SuspendLayout();
				cmbGroups.Items.Clear();
				cmbGroups.Visible = groupsmShow;
				if (groupsmShow)
				{
					cmbGroups.Items.Add(new DBTask.DBListItem(-1, Properties.Resources.ttctrlstrAll));
					SqlCeResultSet rs = m_DBTask.ExecuteResultSet(m_Table.GroupsSelectCommand(), DBTask.DBTASK_RS_TYPE.READER, true);
					if (rs!=null)
					{
						while (rs.Read())
						{
							cmbGroups.Items.Add(new DBTask.DBListItem(rs.GetInt16(0), rs.GetString(1)));
						}
						rs.Dispose();
						result = true;
					}
				}
				else
				{
					result = true;
				}
			}
			catch (Exception e)
			{
				ConnClose(false);
				TTSystem.ShowException(e);
			}
			finally
			{
				cmbGroups.ResumeLayout();
				// Selects the "all" entry after filling, even when the query failed, so the combo
				// never stays without a selection.
				if (groupsmShow)
					cmbGroups.SelectedIndex = 0;
				if (CloseDBConnection)
					ConnClose(false);
				m_Loading = false;
			}
			return result;
		}
		#endregion

		#region drawing methods
		
		/// <summary>
		/// Paints one item. It draws a two-colour background (the selection colours, or white to
		/// EvenColor), then each DrawRow in its own band of ItemHeight pixels, and finally lets
		/// AfterDrawItem subscribers paint on top.
		/// </summary>
		private void RecordList_DrawItem(object sender, DrawItemEventArgs DrawArgs)
		{
			DataRow dataRow = (DataRow)this[DrawArgs.Index];
			if (dataRow!=null)
			{
				Brush TextBrush;
				// Compares the whole State value, so only the plain Selected state uses the
				// highlight colours and brush.
				if (DrawArgs.State==DrawItemState.Selected)
				{
					if (this.m_SelBackBeginColor!=Color.Empty)
						DrawArgs.DrawBackground(this.m_SelBackBeginColor, this.m_SelBackEndColor);
					else
						DrawArgs.DrawBackground();
					TextBrush = m_HighlightBrush;
				}
				else
				{
					DrawArgs.DrawBackground(Color.White, this.EvenColor);
					TextBrush = m_ForeColorBrush;
				}
				Rectangle bounds = DrawArgs.Bounds;
				int yEnd = bounds.Y + bounds.Height;
				int rowHeight = this.ItemHeight;
				for (int i=0, lim=m_DrawRows.Count; i<lim; i++)
				{
					// Band i starts i*ItemHeight below the item top. With bounds 40 px high and
					// ItemHeight 20, bands start at 0 and 20, and a third DrawRow would start at
					// 40 and be skipped.
					Rectangle rowsBounds = new Rectangle(bounds.X, bounds.Y+(i*rowHeight), bounds.Width, rowHeight);
					if (rowsBounds.Y >= yEnd) break;
					DrawRow row = (DrawRow)m_DrawRows[i];
					row.Draw(dataRow, DrawArgs.Graphics, TextBrush, DrawArgs.Font, rowsBounds);
				}
				if (this.AfterDrawItem!=null)
					AfterDrawItem(dataRow, DrawArgs, TextBrush);
			}
		}

		/// <summary>
		/// Called by the table while building the layout. The returned row is used to add its
		/// cells.
		/// </summary>
		internal DrawRow AddDrawRow(bool Bold, int CellCount)
		{
			DrawRow row = new DrawRow(Bold, CellCount);
			m_DrawRows.Add(row);
			return row;
		}
		#endregion

		#region record methods
		/// <summary>
		/// Asks for confirmation and then deletes the selected record through DBTask; it returns
		/// false when nothing is selected, the user declines, or the delete fails.
		/// </summary>
		internal bool RecordDeleteSelected()
		{
			bool result = false;
			int idx = -1;
			if (HasSelection(ref idx))
			{
				if (MessageBox.Show(Properties.Resources.ttctrlQDelete, Properties.Resources.ttctrlDeleteString, 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1)==DialogResult.Yes)
				{
					try
					{
						DataRow row = (DataRow)this[idx];
						OnBeforeRecordDelete(row.PrimaryKey);
						// The count of deleted records decides the UI update. Exactly 1 removes
						// just this item; more than 1 means other records went too, so the whole
						// list reloads with group -1. A count of 0 leaves the list alone and skips
						// the after-delete hook.
						int count = m_DBTask.RecordDelete(m_Table, row.PrimaryKey, row.IsChild());
						if (count == 1)
							result = ItemDeleteAt(idx);
						else if (count > 1)
							result = Load(-1, true);
						if (result)
							OnAfterRecordDelete();
					}
					catch(Exception e) 
					{
						TTSystem.ShowException(e);
					}
					finally
					{
						ConnClose(false);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes every listed record one at a time, always taking the current first item. It
		/// stops at the first record whose delete count is not exactly 1 or whose item cannot be
		/// removed, so later records remain listed.
		/// </summary>
		internal void RecordDeleteListed(bool ShowWarning)
		{
			if (this.Items.Count>0)
			{
				if (!ShowWarning || (ShowWarning && TTSystem.QBoxYesNo(Properties.Resources.strQDeleteItems)) )
				{
					ShowProgress(-1);
					SuspendLayout2();
					try
					{							
						// Index 0 is reused on each pass because the successful delete of item 0
						// shifts the next record into its place.
						while (Items.Count != 0)
						{
							int idx = 0;
							DataRow dataRow = (DataRow)this[idx];
							OnBeforeRecordDelete(dataRow.PrimaryKey);
							// Passes true as the last argument for every record here, whatever
							// each row's IsChild value is.
							if (m_DBTask.RecordDelete(m_Table, dataRow.PrimaryKey, true)==1 && ItemDeleteAt(idx))
							{
								OnAfterRecordDelete();
								m_ModelessDlg.Step();
							}
							else 
							{
								break;
							}
						}
					}
					catch(Exception e) 
					{
						TTSystem.ShowException(e);
					}
					finally
					{
						ResumeLayout2();
						ConnClose(false);
						m_ModelessDlg.Hide();
					}
				}
			}
		}

		/// <summary>
		/// Runs the table's delete-all statement without touching the list items. The caller must
		/// reload to reflect the change.
		/// </summary>
		internal bool RecordDeleteAll(bool ShowWarning)
		{
			bool result = false;
			if (!ShowWarning || (ShowWarning && TTSystem.QBoxYesNo(Properties.Resources.strQDeleteAllItems)) )
			{
				try
				{							
					m_DBTask.ExecuteNonQuery(m_Table.DeleteAll(), m_Table.Name);
				}
				catch(Exception e) 
				{
					TTSystem.ShowException(e);
				}
				finally
				{
					ConnClose(false);
				}
			}
			return result;
		}


		private void ShowProgress(int MaxValue)
		{
			m_ModelessDlg.SetMin();
			// A non-positive maximum falls back to 10 steps, which is how the callers that pass -1
			// get an open-ended bar.
			m_ModelessDlg.Max = (MaxValue>0)?MaxValue:10;
			m_ModelessDlg.Show();
			m_ModelessDlg.Refresh();
		}
		
		//create new every time
		private DataRow ListCreateDataRow(long PrimaryKey, ref SqlCeResultSet listRS)
		{
			// Closes and disposes any result set the caller passed in, then replaces it with a
			// fresh query of the single record by key. The caller must dispose the new result set.
			// Returns null if the query yields no row.
			if (listRS!=null)
			{
				listRS.Close();
				listRS.Dispose();
				listRS = null;
			}
			listRS = m_DBTask.ExecuteResultSet(m_Table.ListSelectCommandPK(PrimaryKey), DBTask.DBTASK_RS_TYPE.READER, true);
			DataRow newDataRow = null;
			if (listRS!=null)
			{
				if (listRS.Read())
					newDataRow = m_Table.ListCreateDataRow(this, listRS);
			}
			return newDataRow;
		}

		/// <summary>
		/// Opens the DBTask edit for the selected record. On success it refreshes that item's cells
		/// from the edit result set in place, without re-querying.
		/// </summary>
		internal bool RecordEditSelected(bool AllowEdit)
		{
			bool result = false;
			int idx = -1;
			if (HasSelection(ref idx))
			{
				SqlCeResultSet EditRS = null;
				try
				{
					DataRow dataRow = (DataRow)this[idx];
					// OnBeforeRecordEdit is passed as a callback, so subclasses can adjust the
					// edit result set before the edit proceeds.
					if (m_DBTask.RecordEdit(ParentForm, m_Table, dataRow.PrimaryKey, ref EditRS, true, false, AllowEdit, false, 
						new RecordList.OnRecordEditEvent(OnBeforeRecordEdit)
						))
					{
						m_Table.ListUpdateDataRow(dataRow, EditRS);
						OnAfterRecordEdit(EditRS);
						result = true;
					}
				}
				catch(Exception e)
				{
					TTSystem.ShowException(e);
				}
				finally
				{
					if (EditRS!=null) EditRS.Dispose();
					ConnClose(false);
				}
			}
			return result;
		}

		/// <summary>
		/// Creates a record through DBTask, with DefaultValues placed on the table only for the
		/// duration of the call. The list row itself is inserted by the RecordNewCB callback, and
		/// this method treats m_LastNewIndex &gt;= 0 as proof that a row was added.
		/// </summary>
		internal bool RecordNew(object[] DefaultValues, bool UseForm)
		{
			bool result = false;
			SqlCeResultSet EditRS = null;
			DataRow newDataRow = null;
			try
			{
				long PrimaryKey = -1;
				m_Table.DefaultValues = DefaultValues;
				m_LastNewIndex = -1;
				if (m_DBTask.RecordNew(ParentForm, m_Table, ref PrimaryKey, ref EditRS, UseForm, 
					new RecordList.OnRecordNewEvent(RecordNewCB), 
					ref newDataRow)
					&& m_LastNewIndex>=0)
				{
					m_Table.ListUpdateDataRow(newDataRow, EditRS);
					if (this.AfterRecordNew!=null)
						AfterRecordNew(EditRS, false);
					result = true;
				}
				else if (m_LastNewIndex>=0)
				{
					// The insert did not complete but the callback had already added a list item,
					// so that item is removed to keep the list matching the database.
					ItemDeleteAt(m_LastNewIndex);
				}
			}
			catch(Exception e)
			{
				TTSystem.ShowException(e);
			}
			finally
			{
				if (EditRS!=null) EditRS.Dispose();
				ConnClose(false);
				m_Table.DefaultValues = null;
			}
			return result;
		}

		internal void RecordNewCB(SqlCeResultSet EditRS, ref DataRow newDataRow)
		{
			// Reads the new record's key by the table's PK column name, then builds the list row
			// from a fresh single-record query rather than from the edit result set.
			long PrimaryKey = EditRS.GetInt64(EditRS.GetOrdinal(m_Table.PKColumnName));
			if (PrimaryKey >= 0) 
			{
				SqlCeResultSet listRS = null;
				newDataRow = this.ListCreateDataRow(PrimaryKey, ref listRS);
				if (listRS!=null) listRS.Dispose();
				if (newDataRow!=null)
				{
					// The -2 "append" value goes in by ref. The resulting index is then selected
					// and scrolled to, and a failed insert resets it to -1 so RecordNew does not
					// treat the row as added.
					m_LastNewIndex = -2;//insert at end
					if (ItemInsertAt(ref m_LastNewIndex, newDataRow))
					{
						SelectedIndex = m_LastNewIndex;
						EnsureVisible(SelectedIndex);
					}
					else
					{
						m_LastNewIndex = -1;
					}
				}
			}
		}
		#endregion

		#region private utils
		private bool HasSelection(ref int SaveSelectedIndex)
		{
			// Copies the current selection out to the caller and warns the user when nothing is
			// selected.
			SaveSelectedIndex = SelectedIndex;
			if (SaveSelectedIndex < 0) 
			{
				TTSystem.WarnBoxOnlyOK(Properties.Resources.ttctrlNothingIsSelected);
				return false;
			}
			return true;
		}
		#endregion
				
		#region find methods
		/// <summary>
		/// Searches the items for a case-insensitive substring, starting after the selection when
		/// fromNextIdx is true, or at the selection otherwise. On a miss it clears the selection
		/// and, if the user agrees, searches again.
		/// </summary>
		internal bool Find(string findString, bool fromNextIdx)
		{
			bool found = false;
			int lim = Items.Count-1;
			if (findString!=string.Empty && lim>=0)
			{
				// No selection, or a selection on the last item, restarts the search at the top.
				// With fromNextIdx the first increment then moves -1 to 0.
				int from = SelectedIndex;
				if (from < 0 || from == lim)
					from = (fromNextIdx?-1:0);
				// The loop tests at least one item, so a list of one item is searched too, and
				// stops at lim, which is Count-1.
				do
				{
					// Without fromNextIdx the first pass tests the starting item itself; the flag
					// is then set so every later pass advances by one. For example, with the
					// selection at 2 and fromNextIdx false, items 2, 3 and so on are tested.
					if (fromNextIdx)
						from++;
					else
						fromNextIdx = true;
					DataRow datarow = GetDataRow(from);
					found = datarow.Find(findString);
				}
				while (!found && from<lim);
				if (found)
				{
					SuspendLayout2();
					SelectedIndex = from;
					EnsureVisible(from);
					ResumeLayout2();
				}
				else
				{
					// Clearing the selection makes the retry start at item 0. The flag is true by
					// now, so the retry searches the whole list from the top.
					SelectedIndex = -1;
					if (TTSystem.QBoxYesNo(Properties.Resources.ttctrlQNotFound))
						found = Find(findString, fromNextIdx);
				}
			}
			return found;
		}
		#endregion

		#region overridable
		internal virtual void OnLoadBegin()
		{
		}

		internal virtual void OnLoadEnd()
		{
		}

		internal virtual void OnBeforeRecordEdit(SqlCeResultSet EditRS)
		{
		}
		internal virtual void OnAfterRecordEdit(SqlCeResultSet editRS)
		{
		}
		internal virtual void OnBeforeRecordDelete(long PrimaryKey)
		{
		}
		internal virtual void OnAfterRecordDelete()
		{
		}
		#endregion

		#region export methods
		/// <summary>
		/// Shows the export dialog modally over owner. ExportAll is set from the dialog only when
		/// the result is OK and stays false otherwise.
		/// </summary>
		internal DialogResult Export(Form owner, out bool ExportAll)
		{
			DialogResult result = DialogResult.Cancel;
			ExportAll = false;
			FormExport dlgExport = null;
			try
			{
				dlgExport = new FormExport(this);
				dlgExport.Owner = owner;
				result = dlgExport.ShowDialog();
				if (result == DialogResult.OK)
					ExportAll = dlgExport.ExportAll;
			}
			finally
			{
				FormBase.DisposeObject(dlgExport);
			}
			return result;
		}
		#endregion


		/// <summary>
		/// A batch operation: SelectDelegate supplies the SQL for a key, and Execute processes one
		/// row of the result and returns whether to continue.
		/// </summary>
		internal class Command
		{
			private CommandSelectDelegate m_SelectDelegate = null;	
			private DBTask.DBTASK_RS_TYPE m_RSType = DBTask.DBTASK_RS_TYPE.READER;
			protected RecordList m_RecordList = null;	
			
			internal Command(RecordList RecordList, CommandSelectDelegate SelectDelegate)
			{
				m_RecordList = RecordList;
				m_SelectDelegate = SelectDelegate;
				m_RSType = DBTask.DBTASK_RS_TYPE.READER;
			}
			
			/// <summary>
			/// The base implementation returns false, which stops any iteration at its first
			/// record; subclasses override this to do the work.
			/// </summary>
			internal virtual bool Execute(SqlCeResultSet RS, int RecordIndex)
			{
				return false;
			}

			internal CommandSelectDelegate SelectDelegate
			{
				get { return m_SelectDelegate;}
			}

			public DBTask.DBTASK_RS_TYPE RSType
			{
				set { m_RSType = value; }
				get { return m_RSType; }
			}
		}
		
		/// <summary>
		/// Runs a command on the selected record. If Execute returns true, the item is replaced by
		/// a freshly queried copy of the same record, and with IsEditRS the before/after edit hooks
		/// run around the command.
		/// </summary>
		internal bool ExecuteCommandOnSelected(Command cmd, bool IsEditRS)
		{
			bool result = false;
			int selected = -1;
			if (HasSelection(ref selected))
			{
				SqlCeResultSet RS = null;
				try
				{
					DataRow dataRow = (DataRow)this[selected];
					RS = m_DBTask.ExecuteResultSet(cmd.SelectDelegate(dataRow.PrimaryKey), cmd.RSType, true);
					if (RS!=null && RS.Read())
					{
						if (IsEditRS)
							OnBeforeRecordEdit(RS);
						if (cmd.Execute(RS, selected))
						{
							// RS is closed and reassigned to the re-queried record, so
							// OnAfterRecordEdit receives the fresh result set, and IterateFinally
							// disposes that one.
							DataRow newDataRow = ListCreateDataRow(dataRow.PrimaryKey, ref RS);
							if (newDataRow!=null)
							{
								result = ItemReplaceAt(selected, newDataRow);
								if (result)
								{
									if (IsEditRS)
										OnAfterRecordEdit(RS);
								}
							}
						}
					}
				}
				catch(Exception e)
				{
					TTSystem.ShowException(e);
				}
				finally
				{
					IterateFinally(RS);
				}
			}
			return result;
		}

		/// <summary>
		/// Runs the command once per listed item, each with its own query by that item's key.
		/// Progress is sized to the item count.
		/// </summary>
		internal bool IterateListed(Command cmd)
		{
			int lim = Items.Count;
			int i = 0;
			try
			{
				ShowProgress(lim);
				bool go = true;
				while (go && i<lim)
				{
					DataRow row = GetDataRow(i);
					// The result set is disposed at the end of each item's query. A missing row or
					// an Execute returning false ends the loop without incrementing i.
					using (SqlCeResultSet RS = m_DBTask.ExecuteResultSet(cmd.SelectDelegate(row.PrimaryKey), cmd.RSType, true))
					{
						if (RS.Read() && cmd.Execute(RS, i))
							m_ModelessDlg.Step();
						else
							go = false;
					}
					if (go) i++;
				}
			}
			catch(Exception e)
			{
				TTSystem.ShowException(e);
			}
			finally
			{
				IterateFinally(null);
			}
			// True only when every listed record was executed; a failure on record i leaves i
			// short of lim.
			return i==lim;
		}

		/// <summary>
		/// Runs the command over one result set obtained with key -1. It returns true only if the
		/// set opened and Execute accepted every row.
		/// </summary>
		internal bool IterateAll(Command cmd)
		{
			bool result = false;
			SqlCeResultSet Results = null;
			try
			{
				ShowProgress(-1);
				Results = m_DBTask.ExecuteResultSet(cmd.SelectDelegate(-1), cmd.RSType, true);
				if (Results!=null)
				{
					result = true;
					int i = 0;
					while (Results.Read())
					{		
						if (cmd.Execute(Results, i))
							m_ModelessDlg.Step();
						else
						{
							result = false;
							break;
						}
						i++;
					}
				}
			}
			catch(Exception e)
			{
				TTSystem.ShowException(e);
			}
			finally
			{
				IterateFinally(Results);
			}
			return result;
		}

		/// <summary>
		/// Shared cleanup for the Command operations: dispose the result set if there is one,
		/// release the connection per KeepConnOpen, and hide the progress dialog.
		/// </summary>
		private void IterateFinally(SqlCeResultSet EditRS)
		{
			if (EditRS!=null)
				EditRS.Dispose();
			ConnClose(false);
			m_ModelessDlg.Hide();
		}
		#region internal classes
		/// <summary>
		/// Holds one record as a list item: its key, an optional parent key and the cell texts that
		/// DrawCellTableColumn paints by column index.
		/// </summary>
		internal class DataRow
		{
			RecordList m_RecordList = null;
			long m_PrimaryKey = -1;
			long m_ParentKey = 0;
			DataCell[] m_DataCells = null;

			internal DataRow(RecordList recordList, SqlCeResultSet ResultSet)
			{
				m_RecordList = recordList;
				// The key is taken from the last column. Cells are filled from columns 1 through
				// that last column, so column 0 is not stored and the final cell holds the key as
				// text. For example, with FieldCount 4, the key comes from column 3 and cells 0 to
				// 2 come from columns 1 to 3.
				int Colcnt = ResultSet.FieldCount-1; //ultimo es el pk
				m_PrimaryKey = ResultSet.GetInt64(Colcnt);
				m_DataCells = new DataCell[Colcnt];
				for (int i=0; i<Colcnt; i++)
					this[i] = new DataCell(ResultSet.GetValue(i+1).ToString());
			}
			/// <summary>
			/// Leaves every cell null for the caller to fill. Null cells are skipped by Find.
			/// </summary>
			internal DataRow(RecordList recordList, int FieldCount, long PrimaryKey)
			{
				m_RecordList = recordList;
				m_PrimaryKey = PrimaryKey;
				m_DataCells = new DataCell[FieldCount];
			}

			internal RecordList RecordList 
			{
				get { return m_RecordList; }
			}

			internal long PrimaryKey 
			{
				get { return m_PrimaryKey; }
			}

			internal long ParentKey
			{
				get { return m_ParentKey; }
				set { m_ParentKey = value; }
			}


			/// <summary>
			/// ParentKey starts at 0, so a row counts as a child unless ParentKey is set to a
			/// negative value.
			/// </summary>
			internal bool IsChild()
			{
				return m_ParentKey >= 0;
			}

			internal DataCell this[int index]
			{
				get {return m_DataCells[index];}
				set {m_DataCells[index] = value;}
			}

			/// <summary>
			/// Stops at the first non-null cell whose text contains findString, ignoring case.
			/// </summary>
			internal bool Find(string findString)
			{
				bool found = false;
				int cnt = m_DataCells.Length;
				int i = 0;
				DataCell cell;
				while (!found && i < cnt)
				{
					cell = m_DataCells[i];
					if (cell!=null)
						found = cell.Str.IndexOf(findString, StringComparison.OrdinalIgnoreCase)>=0;
					i++;
				}
				return found;
			}

		}


		/// <summary>
		/// Holds one cell's text plus optional per-cell styling. Null brushes, pen or bitmap make
		/// the drawing code fall back to defaults or skip that element.
		/// </summary>
		internal class DataCell
		{
			//on null cells, just visibility flag is valid
			private bool        m_Visible = true;
			private string      m_Str = null;
			private SolidBrush  m_TextBrush = null;
			private SolidBrush  m_BackBrush = null;
			private Pen         m_OverStrikePen = null;
			private Bitmap      m_Bitmap = null;
			
			internal DataCell(string Str)
			{
				m_Str = Str;
			}
			internal DataCell(string Str, SolidBrush BackBrush, SolidBrush TextBrush, Pen OverStrikePen, Bitmap bitmap)
			{
				m_Str = Str;
				m_BackBrush = BackBrush;
				m_TextBrush = TextBrush;
				m_OverStrikePen = OverStrikePen;
				m_Bitmap = bitmap;
			}

			public string Str
			{
				get { return m_Str; }
				set { m_Str = value; }
			}
			public SolidBrush TextBrush
			{
				get { return m_TextBrush; }
				set { m_TextBrush = value; }
			}
			public SolidBrush BackBrush
			{
				get { return m_BackBrush; }
				set { m_BackBrush = value; }
			}
			public Pen OverStrikePen
			{
				get { return m_OverStrikePen; }
				set { m_OverStrikePen = value; }
			}
			public Bitmap Bitmap
			{
				get { return m_Bitmap; }
				set { m_Bitmap = value; }
			}
			public bool Visible
			{
				get {return m_Visible;	}
				set	{m_Visible = value;	}
			}
		}
		
		#region draw classes
		
		/// <summary>
		/// Describes one horizontal text line of an item as a list of cells positioned in tenths of
		/// a percent of the item width.
		/// </summary>
		internal class DrawRow
		{
			internal ArrayList m_DrawCells;	
			private bool       m_Bold;
			private Font       m_BoldFont;
			
			internal DrawRow(bool Bold, int CellCount)
			{
				m_DrawCells = new ArrayList(CellCount);
				m_Bold = Bold;
			}

			internal DrawCellBase AddCell(DrawCellBase cell)
			{
				m_DrawCells.Add(cell);
				return cell;
			}

			internal void Draw(RecordList.DataRow dataRow, Graphics graphics, Brush forebrush, Font font, Rectangle rowbounds)
			{
				// The bold font is created from the first font passed in and then reused;
				// ClearBoldFont must be called when the list font changes.
				if (m_Bold)
				{
					if (m_BoldFont==null)
						m_BoldFont = new Font(font.Name, font.Size, FontStyle.Bold);
					font = m_BoldFont;
				}
				for (int i=0, lim=m_DrawCells.Count; i<lim; i++)
				{
					DrawCellBase cell = (DrawCellBase)m_DrawCells[i];
					cell.Draw(dataRow, graphics, forebrush, font, rowbounds);
				}
			}

			/// <summary>
			/// Converts tenths of a percent into pixels with integer truncation. For example, width
			/// 240 and 250 tenths give 240*250/1000 = 60.
			/// </summary>
			internal static int TenthPercentToCoord(int width, int tenthPercent)
			{
				return (width * tenthPercent)/1000;
			}
			
			internal void ClearBoldFont()
			{
				if (m_BoldFont!=null)
				{
					m_BoldFont.Dispose();
					m_BoldFont = null;
				}
			}
		}

		internal abstract class DrawCellBase
		{
			/// <summary>
			/// Both values are in tenths of a percent of the row width, so 1000 spans the full
			/// width.
			/// </summary>
			private int                 m_XBegin;		//0 .. 1000
			private int                 m_Width;		//0 .. 1000
			private StringAlignment     m_Align;

			internal DrawCellBase(int XBegin, int XWidth, StringAlignment Align)
			{
				CreateStringFormats();
				m_XBegin = XBegin;
				m_Width = XWidth;
				m_Align = Align;
			}

			internal abstract void Draw(RecordList.DataRow row, Graphics graphics, Brush forebrush, Font font, Rectangle bounds);

			internal int XBegin
			{
				get { return m_XBegin; }
			}

			internal int Width
			{
				get { return m_Width; }
			}

			protected StringAlignment Align
			{
				get { return m_Align; }
				set { m_Align = value; }
			}

			/// <summary>
			/// Returns one of the shared static formats, so callers must not modify the returned
			/// StringFormat.
			/// </summary>
			protected StringFormat GetStringFormat()
			{
				if (m_Align == StringAlignment.Far)
					return m_StringFarFormat;
				else if (m_Align == StringAlignment.Center)
					return m_StringCenterFormat;
				else
					return m_StringNearFormat;
			}
		
			//static stuff
			//--------------------
			private static StringFormat     m_StringNearFormat = null;
			private static StringFormat     m_StringFarFormat = null;
			private static StringFormat     m_StringCenterFormat = null;
	
			private static void CreateStringFormats()
			{
				// Only the Far format is tested, since all three are created together on the first
				// construction of any cell.
				if (m_StringFarFormat == null)
				{
					m_StringNearFormat = new StringFormat(StringFormatFlags.NoWrap);
					m_StringNearFormat.Alignment = StringAlignment.Near;
					m_StringFarFormat = new StringFormat(StringFormatFlags.NoWrap);
					m_StringFarFormat.Alignment = StringAlignment.Far;
					m_StringCenterFormat = new StringFormat(StringFormatFlags.NoWrap);
					m_StringCenterFormat.Alignment = StringAlignment.Center;
				}
			}
			//--------------------

			protected Rectangle GetDrawRect(Rectangle bounds)
			{
				// The start position is computed from the width alone, then raised to at least
				// bounds.X. With bounds.X 0 and width 240, an XBegin of 500 gives x = 120.
				int x = DrawRow.TenthPercentToCoord(bounds.Width, m_XBegin);
				if (x<bounds.X) x=bounds.X;
				int w = DrawRow.TenthPercentToCoord(bounds.Width, m_Width);
				return new Rectangle(x, bounds.Y, w, bounds.Height);
			}
		}

		/// <summary>
		/// Dibuja una columna de un reglon
		/// using DataCell (Str, TextBrush, BackBrush)
		/// </summary>
		internal class DrawCellTableColumn : DrawCellBase
		{
			/// <summary>
			/// Index into the DataRow's cells, not into the result set columns.
			/// </summary>
			private int m_Column;
			
			internal DrawCellTableColumn(int Column, int XBegin, int XWidth, StringAlignment Align):
				base(XBegin, XWidth, Align)
			{
				m_Column = Column;
			}

			internal DrawCellTableColumn(int Column, int XBegin, int XWidth):
				base(XBegin, XWidth, StringAlignment.Near)
			{
				m_Column = Column;
			}
			
			internal override void Draw(RecordList.DataRow dataRow, Graphics graphics, Brush forebrush, Font font, Rectangle bounds)
			{
				// A null cell at this index fails on the Visible check, so the DataRow must have a
				// cell here.
				DataCell dataCell = dataRow[m_Column];
				if (!dataCell.Visible)
					return;
				Rectangle rct = GetDrawRect(bounds);
				if (dataCell.BackBrush!=null)
				{
					graphics.FillRectangle(dataCell.BackBrush, rct);
				}
				// A per-cell text brush overrides the normal or highlight brush chosen for the
				// whole item.
				if (dataCell.TextBrush!=null) forebrush = dataCell.TextBrush;
				int imageWidth = 0;
				if (dataCell.Str!=null)
				{
					// The measured width of the text positions the bitmap just after it, even if
					// the text is clipped by the cell rectangle.
					SizeF strSize = graphics.MeasureString(dataCell.Str, font);
					imageWidth = (int)strSize.Width;
					graphics.DrawString(dataCell.Str, font, forebrush, rct, GetStringFormat());
				}

				//overstrike
				int y = rct.Top + (int)graphics.MeasureString("Ag", font).Height / 2;
				// The line runs at half the height of one text line below the cell top, which is
				// the same y the bitmap is centred on.
				if (dataCell.OverStrikePen!=null)
					graphics.DrawLine(dataCell.OverStrikePen, rct.Left, y, rct.Right, y);

				//draw bitmap if present
				Bitmap bitmap = dataCell.Bitmap;
				if (bitmap!=null)
				{
					ImageAttributes attr = new ImageAttributes();
					// The top-left pixel is taken as the transparent colour, so that pixel's
					// colour disappears everywhere in the image.
					Color key = bitmap.GetPixel(0, 0);
					attr.SetColorKey(key, key);
					// Placed 2 pixels after the measured text and vertically centred on the
					// overstrike line.
					Rectangle cornerRct = new Rectangle(rct.Left + imageWidth + 2, y - bitmap.Height/2, bitmap.Width, bitmap.Height);
					graphics.DrawImage(bitmap, cornerRct, 0 ,0 , bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, attr);
				}
			}

		}
		#endregion
		#endregion

	}
}
