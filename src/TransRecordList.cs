using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;


namespace TimeTrackMobile {
	/// <summary>
	/// Listet Datenbankzeilen Schritt für Schritt auf
	/// 
	/// Konkrete Basisklasse RecordList für eine Transaktionstabelle
	/// implementiert zusätzliche, für diese Tabelle relevante Methoden.
	/// 
	/// </summary>
	internal class TransRecordList : RecordList {
		//
		// my delegates
		//
		internal delegate void NotifyObserverDelegate(TransDataRow dataRow);
		internal event NotifyObserverDelegate OnSelectedTransTimesChanged;
		
		//
		// Zugehöriges today-Control-Objekt
		//
        TodayState m_TodayState;
        
		//
		// Component designer variables
		//
		private System.Windows.Forms.Label m_LabelSum;
		private System.ComponentModel.IContainer components;
		
		//
		// summiert alle Transaktionszeiten
		//
		TransTimeSummer m_AllTransSummer;
		
		//
		// Summiert Start und Stop Zeiten der aktuellen Zeile
		//
		TransTimeSummer m_CrntTransSummer;
		
		//
		// das aktuelle Result-Set für die Liste
		//
		SqlCeResultSet m_ListRSTrans;
		
		ArrayList m_PrntRows = new ArrayList(50);
		Hashtable m_ChldRows = new Hashtable(100);

		/// <summary>
		/// Erzeugt ein neues RecordList-Objekt.
		/// </summary>
		public TransRecordList() : base(50)
		{
			Create();
		}
		
		void Create()
		{
			// Dieser Aufruf ist für den Windows-Formular-Designer erforderlich.
			InitializeComponent();

			this.SelectedIndexChanged += new System.EventHandler(this.TransRecordList_SelectedIndexChanged);
			this.AfterRecordNew += new RecordList.AfterRecordNewDelegate(this.TransRecordList_AfterRecordNew);

			m_AllTransSummer = new TransTimeSummer();
			m_CrntTransSummer = new TransTimeSummer();
            m_TodayState = new TodayState();
            
            AfterDrawItem += new AfterDrawItemDelegate(this.TransRecordList_AfterDrawItem);
        }
		
		void TransRecordList_AfterDrawItem(DataRow row, DrawItemEventArgs DrawArgs, Brush TextBrush){
			if(((TableTrans) m_Table).HasChildList){
				// sub realization
				return;
			}
			TransDataRow tr = (TransDataRow) row;
			TransDataRow trNxt = (DrawArgs.Index + 1 < this.Items.Count) ? (TransDataRow) this[DrawArgs.Index + 1] : null;
			bool bChildNext = (trNxt != null && trNxt.IsChild());
		//var
			int t, b;
			int nCenter,nThick;
			t = DrawArgs.Bounds.Y;
			b = t + this.ItemHeight;
			int bw = DrawArgs.Bounds.Width;
			int bh = DrawArgs.Bounds.Height;
			nCenter = DrawRow.TenthPercentToCoord(bw, 50);
			nThick = 1;
			if(tr.IsChild()){
				// parent contents
				{
					int _h = (this.ItemHeight >> 1) - nThick;
					if(bChildNext){
						// child next: prolong line thru item
						DrawArgs.Graphics.FillRectangle(TextBrush, nCenter,t, nThick,bh);
					}else{
						// child next not: stop line at item center
						DrawArgs.Graphics.FillRectangle(TextBrush, nCenter,t, nThick,_h);
					}

					// parent contents
					DrawArgs.Graphics.FillRectangle(TextBrush, nCenter, t+_h, nCenter,nThick);
				}
			}else{
				// normal item
				if(bChildNext){
					// parent: prolong line thru item
					DrawArgs.Graphics.FillRectangle(TextBrush, nCenter,b, nThick,bh-this.ItemHeight);
				}
			}
			// line in cell
			this.LineSeparatorStart = bChildNext ? 120 : 0;// cell contents flush left
		}
		
		internal void TodayUpdate(){
			// open conn if requested
			bool bOpenConnLocal = ! m_DBTask.ConnectionIsOpen();

			// update ...
			m_TodayState.Update(m_DBTask, (TableTrans) m_Table);

			// close conn if requested
			if(bOpenConnLocal){
				ConnClose(bOpenConnLocal);
			}
		}
        internal void AppExit(){
            m_TodayState.AppExit();
        }



		//
		// set from MainForm
		//
		ImageButton m_ButtWork;
		ImageButton m_ButtPause;
		ListTransSelection m_ListSelection;
		int m_EventCount;
		
		internal void SetMembers(ImageButton ButtWork, ImageButton ButtPause,
			ListTransSelection ListSelection)
		{
			m_ButtWork = ButtWork;
			m_ButtPause = ButtPause;
			m_ButtWork.Click += new System.EventHandler(this.ButtWorkPause_Click);
			m_ButtPause.Click += new System.EventHandler(this.ButtWorkPause_Click);
			m_ListSelection = ListSelection;
		}
		
		private void TransRecordList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(m_EventCount > 0){
				return;
			}
			m_EventCount++;
			if(m_ListSelection != null){
				if(m_ListSelection.SetSelections()){
					SetButtWorkPauseState(GetSelectedDataRow().TimerRunning);
				}else{
					SetButtWorkPauseState(false);
				}
			}
			m_EventCount--;
		}
		
		internal bool ButtWorkPauseClick(bool ButtWorkClicked)
		{
			bool IsRunning = false;
			if(m_EventCount > 0 || !HasSelection()){
				return IsRunning;
			}
			m_EventCount++;
			TransDataRow rd = GetSelectedDataRow();
			SetButtWorkPauseState(ButtWorkClicked);
			if(ButtWorkClicked == true && rd.TimerRunning == false){
				rd.TimerRunning = true;
				IsRunning = rd.TimerRunning;
			}else if(ButtWorkClicked == false && rd.TimerRunning == true){
				rd.TimerRunning = false;
				IsRunning = !rd.TimerRunning;
			}
			SetButtWorkPauseState(rd.TimerRunning);
			
			//
			// request filter refresh (which triggers list refresh)
			//
			TTSystem.GetMainForm().TodayDirty = true;
			m_EventCount--;
			return IsRunning;
		}

		private void ButtWorkPause_Click(object sender, System.EventArgs e)
		{
			ButtWorkPauseClick(sender == m_ButtWork);
		}
		
		
		//
		// Hält Änderungen mit der Datenbank synchron
		//
		internal void UpdateAllTimedTransactions()
		{
			bool Changed = false;
			int CrntIdx = SelectedIndex;
			TimeSpan tsDiff;

			// open conn if requested
			bool bOpenConnLocal = ! m_DBTask.ConnectionIsOpen();

			// update ...
			int Count = Items.Count;
			for(int i = 0;i < Count; i++){
				TransDataRow tr = (TransDataRow) GetDataRow(i);
				if(tr.SetNewTime(false,false, out tsDiff)){
					Changed = true;
					tr.UpdateDBTable(false);
					AddTimerDiff(tsDiff, tr.IsDeb);
					if(i == CrntIdx){
						SetButtWorkPauseState(tr.TimerRunning);
						if(this.OnSelectedTransTimesChanged != null){
							this.OnSelectedTransTimesChanged(tr);
						}
					}
				}
			}
			ShowSumTimeString();
			m_TodayState.Update(m_DBTask, (TableTrans) m_Table);

			// close conn if requested
			if(bOpenConnLocal){
				ConnClose(bOpenConnLocal);
			}

			// refresh if something has changed
			if(Changed){
				this.Invalidate();
			}
		}
		
		internal TransDataRow GetSelectedDataRow()
		{
			int i = this.SelectedIndex;
			if(i >= 0){
				return (TransDataRow) GetDataRow(i);
			}else{
				return null;
			}
		}

		/// <summary>
		/// paues/runn-buttons set depending on fields selected and state
		/// </summary>
		/// <returns>HasSelection: at least one item selected</returns>
		private bool SetButtWorkPauseState(bool Working)
		{
			bool bHasSelection = this.HasSelection();
			if(m_ButtPause != null && m_ButtWork != null){
				//
				// set enabled/disabled
				//
				m_ButtWork.Enabled = bHasSelection;
				m_ButtPause.Enabled = bHasSelection;

				//
				// show state
				//
				m_ButtWork.Checked = Working;
				m_ButtPause.Checked = ! Working;
				m_ButtWork.Refresh();	// Checked = true does not send Invalidate(...)
				m_ButtPause.Refresh();
			}
			return bHasSelection;
		}
		
		
		
		/// <summary>
		/// Aktualisiert den aktuellen Datensatz.
		/// </summary>
		/// <returns>
		/// true, falls die Änderungen aktualisiert werden konnten.
		/// false, wenn ein Fehler aufgetreten ist oder konkurrierender
		/// Zugriff einen Konflikt verursacht hat. 
		/// </returns>
		internal bool EditUpdateDBTable(
			long PrimaryKey,
			DateTime dtStart, DateTime dtStop,
			TimeSpan tsPause, string SerType,
			long DebQ, bool IsDeb,
			bool AlwaysSameTime,
			bool IsTemplate,
			bool Invoiced,
			bool TimerRunning )
		{
			bool UpdateOk = false;
			try
			{
				using(SqlCeResultSet RSEdit = m_DBTask.ExecuteResultSet(
					PrimaryKey,
					m_Table.Name,
					DBTask.DBTASK_RS_TYPE.NORM,
					true /*open connection if required*/ )) //open required
				{
					if(RSEdit != null && RSEdit.Read())
					{
						// Set data on main record
						RSEdit.SetDateTime(34,  dtStart);
						RSEdit.SetDateTime(35,  dtStop);
						RSEdit.SetInt32(   44,
							(int) TTSystem.TimeSpan2Seconds(tsPause));
						RSEdit.SetString(  38,  SerType);
						RSEdit.SetInt64(   36, DebQ);
						RSEdit.SetBoolean( 9, IsDeb);
						RSEdit.SetBoolean( 12, AlwaysSameTime);
						RSEdit.SetBoolean( 15, IsTemplate);
						RSEdit.SetBoolean( 5, Invoiced);
						RSEdit.SetBoolean( 16, TimerRunning);

						///////////////////// do not add code after Update() !!! /////////////////////////////
						RSEdit.Update();
						/////////////////////            until here            /////////////////////////////
						UpdateOk = true;
					}
				}
			}
			catch (System.Exception x){
				TTSystem.ShowException(x);
			}
			return UpdateOk;
		}
		
		internal void AddTimerDiff(TimeSpan tsDiff, bool IsDeb)
		{
			m_AllTransSummer.AddToBothTimes(tsDiff, IsDeb);
		}
		
		internal void ShowSumTimeString()
		{
			if(m_LabelSum != null){
				this.m_LabelSum.Text = m_AllTransSummer.ToString();
			}
		}
		
		private void AssignCrntTransSummerFromRS(long PrimaryKey, int Count)
		{
			m_CrntTransSummer.Init();
			using(m_ListRSTrans = m_DBTask.ExecuteResultSet(
				m_Table.ListSelectCommandPK(PrimaryKey),
				DBTask.DBTASK_RS_TYPE.READER,
				true /*open connection if required*/ ) )
			{
				if(m_ListRSTrans.Read())
				{
					m_CrntTransSummer.ListRSAdd(m_ListRSTrans, Count);
				}
			}
		}
		
		
		private void ClearLoadMembers()
		{
			m_PrntRows.Clear();
			m_ChldRows.Clear();
		}
		
		/// <summary>
		/// Notification called before OnLoadInsertRecord(...) is called
		/// repeatedly.
		/// 
		/// OPTIONAL: Overwrite to integrate in load method to use a custom
		///			Result set.
		/// <seealso cref="TimeTrackMobile.RecordList.OnLoadBegin()"/>
		/// </summary>
		internal override void OnLoadBegin(){
			m_AllTransSummer.Init();
			ClearLoadMembers();
		}

		/// <summary>
		/// Ein einzelner Datensatz aus der DB-Query wird mit dieser
		/// Methode in der Ansicht angezeigt.
		/// </summary>
		internal override bool OnLoadInsertRecord(DataRow dataRow)
		{
			TransDataRow tr = (TransDataRow) dataRow;
			// top (no parent)
			if(tr.ParentKey < 0){
				m_PrntRows.Add(tr);
				object o = tr.PrimaryKey;
				if(m_ChldRows.Contains(o) == false){
					m_ChldRows.Add(o, new ArrayList(5));
				}
			}else if(tr.ParentKey >= 0){
				object o = tr.ParentKey;
				if(m_ChldRows.Contains(o) == true){
					((ArrayList) m_ChldRows[o]).Add(tr);
				}else{
					ArrayList al = new ArrayList(5);
					al.Add(tr);
					m_ChldRows.Add(o, al);
				}
			}
			return true;
		}


		internal override void OnLoadEnd(){
			bool bOk = true;
			int i,c;
			c = m_PrntRows.Count;
			for(i = 0;i < c && bOk != false; i++){
				int index = -2;
				TransDataRow tr = (TransDataRow) m_PrntRows[i];
				bOk = ItemInsertAt(ref index, tr);
				// child
				object o = tr.PrimaryKey;
				ArrayList al = (ArrayList) m_ChldRows[o];
				for(int x = al.Count, j = 0;j < x && bOk != false; j++){
					int _PK = -2;
					bOk = ItemInsertAt(ref _PK, (TransDataRow) al[j]);
				}
				m_ChldRows.Remove(o);
			}
			// child without parent?
			if(m_ChldRows.Count > 0){
				foreach(DictionaryEntry DE in m_ChldRows){
					ArrayList al = (ArrayList) DE.Value;
					c = al.Count;
					for(i = 0;i < c && bOk != false; i++){
						int _PK = -2;
						bOk = ItemInsertAt(ref _PK, (TransDataRow) al[i]);
					}
				}
			}
			ClearLoadMembers();

			ShowSumTimeString();
			SetButtWorkPauseState(false);
		}
		
		/// <summary>
		/// Nachträgliche Erweiterung: dieser Datensatz wurde neu angelegt
		/// </summary>
		private void TransRecordList_AfterRecordNew(SqlCeResultSet anyRS, bool isListRS)
		{
			if(isListRS){
				m_AllTransSummer.ListRSAdd(anyRS, 1);
			}else{
				m_AllTransSummer.EditRSAdd(anyRS, 1);
			}
			ShowSumTimeString();
		}
		
		
		/// <summary>
		/// Notified when a record is about in be edited.
		/// </summary>
		internal override void OnBeforeRecordEdit(SqlCeResultSet editRS){
			m_CrntTransSummer.Init();
			m_CrntTransSummer.EditRSAdd(editRS, 0);
		}

		/// <summary>
		/// Notified when a record is edited.
		/// </summary>
		internal override void OnAfterRecordEdit(SqlCeResultSet editRS){
			m_CrntTransSummer.AssignAsDiffTimes(editRS);
			m_AllTransSummer.Add(m_CrntTransSummer);
			ShowSumTimeString();
		}
		
		/// <summary>
		/// Notified when a record is about in be deleted.
		/// </summary>
		internal override void OnBeforeRecordDelete(long PrimaryKey){
			AssignCrntTransSummerFromRS(PrimaryKey, -1);
		}

		/// <summary>
		/// Notified when a record was be deleted.
		/// </summary>
		internal override void OnAfterRecordDelete(){
			m_AllTransSummer.Subtract(m_CrntTransSummer);
			ShowSumTimeString();
		}
		
		/// <summary>
		/// Anzeige-Ziel für LabelSum setzen
		/// </summary>
		public Label LabelSum{
			set{
				m_LabelSum = value;
			}
		}

		/// <summary>
		/// Die vom Objekt verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TransRecordList
			// 
			this.Name = "TransRecordList";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
