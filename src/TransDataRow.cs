namespace TimeTrackMobile
{
	using System;
	using System.Data.SqlServerCe;
	using System.Drawing;
	using System.IO;
	using System.Text;
    using System.Windows.Forms;


	internal class TransWhereObject
	{
		//
		// Class TransWhereObject: An object of type TransWhereObject defines
        // which records of Table Trans are shown in the TransRecordList.
        // This object is used to transfer the Where-clause of SQL commands
        // from the Filter dialog to the Trans table handling code.
        //
        // Read-only property:
        // FilterDef         --> FilterDef of this where object
        //
        // Methods: 
        // TransWhereObject  --> Constructor


		//
		// Attributes
		//
		private TransFilterDefinition m_FilterDef;

		//
		// Construction
		//
		internal TransWhereObject()
		{
			m_FilterDef = new TransFilterDefinition();
		}

		internal TransWhereObject(TransFilterDefinition FilterDef)
		{
			m_FilterDef = FilterDef;
		}

		//
		// Interface internal
		//
		internal TransFilterDefinition FilterDef
		{
			get { return m_FilterDef; }
			set { m_FilterDef = value; }
		}

	} // class TransWhereObject


	internal class TransFilterDefinition
	{
		// XML-Entries
		private const string TRANSFILTER_XML_FILTER		= "Filter";
		private const string TRANSFILTER_XML_CODE		= "Code";
		private const string TRANSFILTER_XML_CLI		= "Cli";
		private const string TRANSFILTER_XML_PROJ		= "Proj";
		private const string TRANSFILTER_XML_SER		= "Ser";
		private const string TRANSFILTER_XML_SERTYPE	= "SerType";
		private const string TRANSFILTER_XML_SERBUSAREA	= "SerGroup";

		//
		// Attributes
		//
		private int    m_CBCode;
		private long   m_CliNr;
		private long   m_ProjNr;
		private long   m_SerNr;
		private String m_SerType;
		private int    m_SerBusareaNr;


		//
		// Construction and destruction
		//
		internal TransFilterDefinition(int CBCode, long CliNr, long ProjNr, long SerNr, String SerType, int SerBusareaNr)
		{
			m_CBCode = CBCode;
			m_CliNr = CliNr;
			m_ProjNr = ProjNr;
			m_SerNr = SerNr;
			m_SerType = SerType;
			// An empty service type falls back to "T", the same value the default constructor
			// uses.
			if (!FieldBase.HasData(m_SerType))
			{
				m_SerType = "T";
			}
			m_SerBusareaNr = SerBusareaNr;
			// A negative value is stored as 0, the same value the default constructor uses.
			if (m_SerBusareaNr < 0)
            {
                m_SerBusareaNr = 0;
            }
		}

		internal TransFilterDefinition()
		{
			m_CBCode = TableTrans.NoFilterSelection;
			// -1 is the value the default constructor sets for client, project and service.
			m_CliNr = -1;
			m_ProjNr = -1;
			m_SerNr = -1;
			m_SerType = "T";
			m_SerBusareaNr = 0;
		}
		
		//
		// Interface internal
		//
		internal static TransFilterDefinition CreateFromXML(System.Xml.XmlNode xmlWhere)
		{
			TransFilterDefinition filterDef = null;
			// Returns null when there is no Filter element. If the element exists but an attribute
			// is missing, the Value access throws instead of returning null.
			System.Xml.XmlNode xmlFilter = xmlWhere.SelectSingleNode(TRANSFILTER_XML_FILTER);
            if (xmlFilter != null)
            {
				int    code    = Convert.ToInt32(xmlFilter.Attributes[TRANSFILTER_XML_CODE].Value);
				string strCli  =                 xmlFilter.Attributes[TRANSFILTER_XML_CLI].Value;
				string strProj =                 xmlFilter.Attributes[TRANSFILTER_XML_PROJ].Value;
				string strSer  =                 xmlFilter.Attributes[TRANSFILTER_XML_SER].Value;
				string strTyp  =                 xmlFilter.Attributes[TRANSFILTER_XML_SERTYPE].Value;
				int    serBusareaNr = Convert.ToInt32(xmlFilter.Attributes[TRANSFILTER_XML_SERBUSAREA].Value);
                
                long cli  = Convert.ToInt64(strCli);
                long proj = Convert.ToInt64(strProj);
                long ser  = Convert.ToInt64(strSer);

				filterDef = new TransFilterDefinition(code, cli, proj, ser, strTyp, serBusareaNr);
			}

			return filterDef;
		}

		internal void SaveToXML(System.Xml.XmlElement xmlWhere)
		{
			// The attribute names must match the ones CreateFromXML reads; numbers are written
			// with Convert.ToString and read back with Convert.ToInt32 and Convert.ToInt64.
			System.Xml.XmlElement xmlEl = XmlHelper.AddElement(xmlWhere, TRANSFILTER_XML_FILTER, null);
			XmlHelper.AddAttribute(xmlEl, TRANSFILTER_XML_CODE,      Convert.ToString(m_CBCode),           false);
			XmlHelper.AddAttribute(xmlEl, TRANSFILTER_XML_CLI,       Convert.ToString(m_CliNr),            false);
			XmlHelper.AddAttribute(xmlEl, TRANSFILTER_XML_PROJ,      Convert.ToString(m_ProjNr),           false);
			XmlHelper.AddAttribute(xmlEl, TRANSFILTER_XML_SER,       Convert.ToString(m_SerNr),            false);
			XmlHelper.AddAttribute(xmlEl, TRANSFILTER_XML_SERTYPE,   m_SerType,                            false);
			XmlHelper.AddAttribute(xmlEl, TRANSFILTER_XML_SERBUSAREA, Convert.ToString(m_SerBusareaNr),     false);
		}

		//
		// Read-write properties 
		//
		internal int CBCode
		{
			get { return m_CBCode; }
			set { m_CBCode = value; }
		}

		internal long CliNr
		{
			get { return m_CliNr; }
			set { m_CliNr = value; }
		}

		internal long ProjNr
		{
			get { return m_ProjNr; }
			set { m_ProjNr = value; }
		}

		internal long SerNr
		{
			get { return m_SerNr; }
			set { m_SerNr = value; }
		}

		internal String SerType
		{
			get { return m_SerType; }
			set { m_SerType = value; }
		}

		internal int SerBusareaNr
		{
			get { return m_SerBusareaNr; }
			set { m_SerBusareaNr = value; }
		}

	} // class TransFilterDefinition


	internal class MarkAsInvoicedCommand : RecordList.Command
	{
		internal MarkAsInvoicedCommand(TransRecordList transRecordList)
			: base(transRecordList, new RecordList.CommandSelectDelegate(((TableTrans)transRecordList.GetTable()).ChangeCodeSelectCommand))
		{
		}
		
		internal override bool Execute(SqlCeResultSet RS, int RecordIndex)
		{
			// reading the record
			bool Plan = RS.GetBoolean(0);		
			bool Timer = RS.GetBoolean(2);		
			bool AlreadyDone = RS.GetBoolean(3);		
			
			// Only plain booked entries are marked invoiced: plans, timed entries that are still
			// running and entries already marked are skipped.
			if( !Plan && !Timer && !AlreadyDone)
			{
				//marking it
				RS.SetBoolean(3, true);

				// and updating it
				RS.SetBoolean(4, false);
				RS.Update();
			}

			// always return true, to have all records updated
			return true;
		}
	} // class MarkAsInvoicedCommand

	internal class TogglePlanDoneCommand : RecordList.Command
	{
		internal TogglePlanDoneCommand(TransRecordList transRecordList)
			: base(transRecordList, new RecordList.CommandSelectDelegate(((TableTrans)transRecordList.GetTable()).ChangeCodeSelectCommand))
		{
		}
		
		internal override bool Execute(SqlCeResultSet RS, int RecordIndex)
		{
			// reading the record
			bool Plan = RS.GetBoolean(0);		
			bool PlanDone = RS.GetBoolean(1);		
			bool Timer = RS.GetBoolean(2);		
			
			// Only plan entries without a running timer are toggled; each run flips the done flag,
			// so running the command twice restores the old state.
			if (Plan && !Timer)
			{
				//marking it
				RS.SetBoolean(1, !PlanDone);

				// and updating it
				RS.Update();
			}

			// always return true, to have all records updated
			return true;
		}
	} // class TogglePlanDoneCommand

	internal class ThumbScroller
	{
		internal enum THUMB_MOVE
		{
	    	NONE    = 0,
    	    VSCROLL = 1,
			LEFT    = 2,
			RIGHT   = 3
		} ;

        public ThumbScroller(ScrollBar scrollBar, uint scrollStep, uint gain) 
		{
			m_ScrollBar = scrollBar;
			m_ScrollStep = scrollStep;
			m_Gain = gain;
		} 

		internal void OnMouseDown(MouseEventArgs eventArgs) 
		{
			// Each touch starts without a gesture, so OnMouseUp reports only what happened during
			// this touch.
			m_Gesture = THUMB_MOVE.NONE;

			if (eventArgs.Button == MouseButtons.Left) 
			{
			    m_PrevMouseY = eventArgs.Y;		
			    m_PrevMouseX = eventArgs.X;
			}
		} 

		// Called for both PocketPC and native CE systems
		internal void OnMouseMove(MouseEventArgs eventArgs) 
		{
			// The device reports moves only while the stylus is down; a mouse reports them when
			// it only passes over the list too, and those are no drag.
			if (eventArgs.Button != MouseButtons.Left)
				return;

			// Finger movement is scaled by gain and divided by the pixels per record, so deltaY
			// counts whole records. With gain 2, step 20 and a 15-pixel drag, deltaY is 30 / 20 =
			// 1. Integer division drops the remainder, and the stored previous position moves only
			// when a scroll happens, so small drags add up until they reach a whole record.
			int deltaY = ((eventArgs.Y - m_PrevMouseY) * (int) m_Gain) / (int) m_ScrollStep;
			int deltaX = ((eventArgs.X - m_PrevMouseX) * (int) m_Gain) / (int) m_ScrollStep;
			
			// Use the largest movement to determine the gesture
			if ((deltaY != 0) && (Math.Abs(deltaY) > Math.Abs(deltaX)))
			{
   				// New y position is greater	
				m_PrevMouseY = eventArgs.Y;		

				// Update the row offset by scrolling. 
				// A drag beyond the first or last record stops there.
    		    m_ScrollBar.Value = Math.Max(m_ScrollBar.Minimum, Math.Min(m_ScrollBar.Maximum, m_ScrollBar.Value - deltaY));		
				m_Gesture = THUMB_MOVE.VSCROLL;
			}		

			// Check for horizontal moves
			else if ((m_Gesture == THUMB_MOVE.NONE) && (deltaX != 0))
			{
				if (deltaX > 0)
				{
					m_Gesture = THUMB_MOVE.RIGHT;
				}
				else
				{
					m_Gesture = THUMB_MOVE.LEFT;
				}
			}
		} 

		internal THUMB_MOVE OnMouseUp(MouseEventArgs eventArgs) 
		{
			return m_Gesture;
		} 
    
		// Attributes
		private ScrollBar  m_ScrollBar;
    	private uint       m_ScrollStep;  // Number of pixels for 1 record
		private uint       m_Gain;
	    private int        m_PrevMouseY;
	    private int        m_PrevMouseX;
		private THUMB_MOVE m_Gesture;
	} // class ThumbScroller
	
	internal class TodayState
	{
		private const string TIMERSTATE_TTFILE = "ttmostate";
		
		// Attributes
		private StringBuilder m_Buffer;
		
		private String m_FileName;

		// Construction
		internal TodayState()
		{
			m_Buffer   = new StringBuilder(100);
			m_FileName = TTSystem.HomePath + "\\" + TIMERSTATE_TTFILE;
		}

		// Interface
		internal void AppExit()
		{
			m_Buffer.Length = 0;
			m_Buffer.Append(TimeTrackMobile.Properties.Resources.strTTStateNotRunning);
			WriteBuffer();
		}
		
		internal void Update(DBTask dbTask, TableTrans tblTrans)
		{
			SqlCeResultSet rs = null;
			try
			{
				// Shows the entry last timed today in the status file; when there is none, the
				// paused text is written instead. Any database error is swallowed.
				rs = dbTask.ExecuteResultSet(tblTrans.SelectLastTimedToday(), DBTask.DBTASK_RS_TYPE.READER, false);
				if (rs != null && rs.Read())
				{
					// found a record - copy values from recordset to buffer
					String strDebQ = String.Empty;
					TableTrans.RealTimeGet(rs, ref strDebQ);
					// The buffer is cleared only after RealTimeGet has returned, so an exception
					// in that call leaves the previous text in the buffer.
					m_Buffer.Length = 0;
					m_Buffer.Append(rs.GetString(0)).Append(", ");
					m_Buffer.Append(rs.GetString(7)).Append(", ");
					m_Buffer.Append(strDebQ);
					
					WriteBuffer();
				}
				else
				{
					SetPaused();
				}
			}
			catch (Exception)
			{    }
			finally
			{
				if (rs != null)
				{
					rs.Dispose();
				}
			}
		}
		
		private void SetPaused()
		{
			m_Buffer.Length = 0;
			m_Buffer.Append(TimeTrackMobile.Properties.Resources.strTTStatePaused);
			WriteBuffer();
		}

		private void WriteBuffer()	
		{
			try 
			{
				// Every write failure is swallowed, so the status file may stay stale while the
				// list itself keeps working.
				using (FileStream fs = new FileStream(m_FileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
				using (StreamWriter sw = new StreamWriter(fs, Encoding.Unicode))
				{
					// Pads the text with spaces up to the buffer's capacity, so a shorter message
					// fully overwrites a longer one left in the file; OpenOrCreate does not
					// truncate the file. With capacity 100 and a 30-character message, 70 spaces
					// are appended, so the file always holds at least 100 UTF-16 characters after
					// the byte order mark.
					m_Buffer.Append(' ', m_Buffer.Capacity - m_Buffer.Length);
					sw.Write(m_Buffer.ToString());
			    }
			}
			catch (Exception)
			{	}
		}
	}
	
	internal class TransDataRow : RecordList.DataRow
	{
		// Static attributes
		private static Bitmap m_WorkingBitmap = TTSystem.IsVGA() ? TimeTrackMobile.Properties.Resources.clock20 : TimeTrackMobile.Properties.Resources.clock10;

	    // Attributes
		private	bool     m_TimesInSync;
		private bool     m_TimerRunning;

		private DateTime m_Start;
		private DateTime m_Stop;
		private TimeSpan m_Pause;
		private bool     m_IsDeb;
		private long     m_DebQ;
		private String   m_SerType;
		private String   m_Unit;

		private bool     m_AlwaysSameTime;
		private bool     m_IsTemplate;
		private bool     m_IsPlanTrans;
		private bool     m_Invoiced;
		private bool     m_ProjDone;
		private bool     m_PlanTransDone;
		private bool     m_NoInvoice;
		
		private StringBuilder m_Buffer;

		// Construction
		internal TransDataRow(RecordList recordList, int fieldCount, long primaryKey, long parentKey, SqlCeResultSet listRS)
			: base(recordList, fieldCount, primaryKey)
		{
			ParentKey = parentKey;
			
			m_Buffer = new StringBuilder(20);
			
			// The numbers are column positions in the list result set. Project done is read at
			// once from column 13 rather than passed as a column index.
			UpdateFromRS(listRS, 
				         26, 
						 27, 
						 6, 
						 14, 
						 23, 
						 1,
						 2,
						 16,
						 18, 
						 15, 
						 19, 
						 listRS.GetBoolean(13), 
						 17, 
						 20, 
						 21);
		}

		internal void UpdateFromRS(SqlCeResultSet rs, int start, int stop, int pause, int isDeb, int debQ, int serType, int unit, int alwaysSameTime, int isTemplate, int isPlanTrans, int invoiced, bool projDone, int planTransDone, int noInvoice, int timerRunning)
		{
			m_Start           = TTSystem.TruncateDT2WholeMinutes(rs.GetDateTime(start));
			m_Stop            = TTSystem.TruncateDT2WholeMinutes(rs.GetDateTime(stop));
			m_Pause           = TTSystem.Seconds2TimeSpan(rs.GetInt32(pause));
			m_IsDeb           = rs.GetBoolean(isDeb);
			m_DebQ            = rs.GetInt64(debQ);
			m_SerType         = rs.GetString(serType);
			m_Unit            = rs.GetString(unit);
			m_AlwaysSameTime  = rs.GetBoolean(alwaysSameTime);

			m_IsTemplate      = rs.GetBoolean(isTemplate);
			m_IsPlanTrans     = rs.GetBoolean(isPlanTrans);
			m_Invoiced        = rs.GetBoolean(invoiced);
			m_ProjDone        = projDone;
			m_PlanTransDone   = rs.GetBoolean(planTransDone);
			m_NoInvoice       = rs.GetBoolean(noInvoice);
			m_TimerRunning    = rs.GetBoolean(timerRunning);

			//
			// Even if the time-stamps are already synchronized,
			// we have to do this here before a table trans.start.
			// Because when the transaction was stopped by the
			// the user, m_Stop does not yet contain the current
			// time. The following call will correct this, the
			// timer diff will be accumulated, i.e. added.
			//
			TimeSpan tsDiff;
			// This runs before the caller reads the row, so a running timer's stop time is moved
			// to the current minute. Any time added that way is added to the list's running
			// totals.
			ModifyTimesAndDebQIfTimed(false, out tsDiff);
			if (tsDiff != TimeSpan.Zero)
			{
				((TransRecordList)RecordList).AddTimerDiff(tsDiff, m_IsDeb);
			}
		}

		internal bool StartTimerUpdateDBTable(ref DateTime Start, ref DateTime Stop, ref TimeSpan Pause, SqlCeResultSet RSEditSer, bool IsDeb, bool IsTemplate, bool Invoiced)
		{
			// On error, return true if timer has been stopped, false if it is still running
			bool OnError = true;
			
			if (!TimerRunning)
			{
				//
				// Put new values in table
				//
				DateTime bakStart = m_Start;
				DateTime bakStop = m_Stop;
				TimeSpan bakPause = m_Pause;
				bool bakIsDeb = m_IsDeb;
				long bakDebQ = m_DebQ;
				string bakSerType = m_SerType;
				string bakUnit = m_Unit;
				bool bakAlwaysSameTime = m_AlwaysSameTime;
				bool bakIsTemplate = m_IsTemplate;
				bool bakIsPlanTrans = m_IsPlanTrans;
				bool bakInvoiced = m_Invoiced;
				bool bakProjDone = m_ProjDone;
				bool bakPlanTransDone = m_PlanTransDone;
				bool bakNoInvoice = m_NoInvoice;

				m_Start = Start;
				m_Stop = Stop;
				m_Pause = Pause;
				m_IsDeb = IsDeb;
				m_SerType = RSEditSer.GetString(23);
				m_Unit = RSEditSer.GetString(43);
				m_AlwaysSameTime = RSEditSer.GetBoolean(9);
				m_IsTemplate = IsTemplate;
				m_Invoiced = Invoiced;
				
				((TransRecordList)RecordList).ButtWorkPauseClick(true);
				
				// ButtWorkPauseClick is expected to set TimerRunning through the property; its
				// state afterwards tells whether the start succeeded.
				if (TimerRunning)
				{
					// That went well, take calculated values
					Start = m_Start;
					Stop = m_Stop;
					Pause = m_Pause;
				}
				else
				{
					// Restore old values
					m_Start = bakStart;
					m_Stop = bakStop;
					m_Pause = bakPause;
					m_IsDeb = bakIsDeb;
					m_DebQ = bakDebQ;
					m_SerType = bakSerType;
					m_Unit = bakUnit;
					m_AlwaysSameTime = bakAlwaysSameTime;
					m_IsTemplate = bakIsTemplate;
					m_IsPlanTrans = bakIsPlanTrans;
					m_Invoiced = bakInvoiced;
					m_ProjDone = bakProjDone;
					m_PlanTransDone = bakPlanTransDone;
					m_NoInvoice = bakNoInvoice;
				}
				
				OnError = TimerRunning;
			}
			return OnError;
		}

		internal bool StopTimerUpdateDBTable(ref DateTime dtStop)
		{
			// On error, return true if timer has been stopped, false if it is still running
			bool OnError = true;
			
			if (TimerRunning)
			{
				//
				// Put new values in table
				//
				((TransRecordList)RecordList).ButtWorkPauseClick(false);
				
				dtStop = m_Stop;
				
				OnError = !TimerRunning;
			}
			return OnError;
		}
		
		internal Bitmap GetTimerRunningBitmap()
		{
			if (m_TimerRunning)
			{
				return m_WorkingBitmap;
			}
			else
			{
				return null;
			}
		}
		
		//
		// Interface internal
		//
		internal bool TimesInSync
		{
			get { return m_TimesInSync; }
		}
		
		internal bool TimerRunning
		{
			get { return m_TimerRunning; }
			set 
			{
				// one can only set or unset it
				if (value != m_TimerRunning)
				{
					// A connection that was closed on entry is closed again after the update, so
					// this setter leaves the connection state as it found it.
					bool CloseConnection = !RecordList.ConnectionIsOpen();
					TimeSpan tsDiff;
					//
					// Start or stop timer?
					//
					if (value)
					{
						// Start timer, but only if flags allow it
						if (OKToStartTimer())
						{
						    try
						    {
							    // The flag is set before SetNewTime because
							    // ModifyTimesAndDebQIfTimed only recalculates while the timer is
							    // running. It is reset if the recalculation or the database write
							    // fails.
							    m_TimerRunning = true;
							    if (!SetNewTime(true, false, out tsDiff) || !UpdateDBTable(CloseConnection))
							    {
								    m_TimerRunning = false;
							    }
						    }
						    catch (Exception e)
						    {
							    TTSystem.ShowException(e);
						    }
						}
					}
					else
					{
						// Stop timer
						SetNewTime(false, false, out tsDiff);
						m_TimerRunning = false;

						UpdateDBTable(CloseConnection);
					}

					// Update row in list
					this[26].Bitmap = GetTimerRunningBitmap();

					// So, now we have corrected the ListRow
					// Must also paint this list!
					PaintRecordList();
				}
			}
		}

		internal bool TimesAreOK(out DateTime dtNow)
		{
			dtNow = TTSystem.TruncateDT2WholeMinutes(DateTime.Now);
			// The current time, truncated to whole minutes, must not lie before start plus pause
			// or before the stored stop time. Otherwise the timer would produce a negative
			// duration.
			return (dtNow >= m_Start + m_Pause) && (dtNow >= m_Stop);
		}

		private bool OKToStartTimer()
		{
			string strMessage = null;
			bool show = true;
			//
			// We may not start timers on templates or if the transaction is a plan
			// or if the service has already been invoiced
			//
			if (m_IsTemplate || m_IsPlanTrans)
			{
				strMessage = "strNoTimerPlanOrTemplate";
			}
			else if (m_Invoiced)
			{
				strMessage = "strNoTimerIsInvoiced";
			}
			else if (m_ProjDone)
			{
				strMessage = "strNoTimerProjDone";
			}
			else if (TableSer.TypeHasRealTime(m_SerType[0]) && !m_AlwaysSameTime)
			{
				DateTime dtNow;
				// Only for Timer sets start and stop to same values, for others it should always be allowed
				if (!TimesAreOK(out dtNow))
				{
					strMessage = "strNoTimerTimeToLate";
				}
			}
			else
			{
				// The message is set only to block the start; with show false the refusal happens
				// without any message to the user.
				strMessage = "strNoTimerSerType";
				show = false;
			}
			
			if (strMessage != null)
			{
				if (show)
				{
					TTSystem.WarnBoxOnlyOK(TTSystem.ResourceManager.GetString(strMessage));
				}
			}
			
			// Returns false, if a message was written and true if not
			return strMessage==null;
		}

		internal bool UpdateDBTable(bool CloseConnection)
		{
			bool success = ((TransRecordList)RecordList).EditUpdateDBTable(PrimaryKey, m_Start, m_Stop, m_Pause, m_SerType, m_DebQ, m_IsDeb, m_AlwaysSameTime, m_IsTemplate, m_Invoiced, m_TimerRunning);
			if( CloseConnection)
			{
				RecordList.ConnClose(CloseConnection);
			}
			// TimesInSync follows the result of the last database write, whether or not the write
			// succeeded.
			m_TimesInSync = success;

			return success;			
		}

		internal bool ModifyTimesAndDebQIfTimed(bool JustStarted, out TimeSpan tsDiff)
		{
			bool ModOK = false;
			DateTime dtNow;
			tsDiff = default(TimeSpan);
			
			if (m_TimerRunning)
			{
				if (TimesAreOK(out dtNow))
				{
					// Add pause if action was triggered by timer field and not UpdateTimer
					if (JustStarted)
					{
						// On a fresh start the time since the last stop counts as a pause, so the
						// gap between sessions is not booked. Example: stopped at 10:00, restarted
						// at 10:30, the pause grows by 30 minutes.
						m_Pause += (dtNow - m_Stop);
						m_TimesInSync = false;
					}

					tsDiff = dtNow - m_Stop;
					// Update stop-time
					if( dtNow != m_Stop)
					{
						m_Stop = dtNow;
						m_TimesInSync = false;
					}

					// Update quantity field
					TimeSpan tsQ = m_Stop - m_Start - m_Pause;
					// The quantity is in seconds of net working time. Example: 09:00 to 11:00 with
					// a 15-minute pause gives 6300.
					m_DebQ = TTSystem.TimeSpan2Seconds(tsQ);

					// Telling by return value that all this is necessary
					ModOK = true;
				}
			}
			else
			{
				// A row whose timer is not running has nothing to recalculate, so its times count
				// as synchronized.
				m_TimesInSync = true;
			}

			return ModOK;
		}

		internal bool SetNewTime(bool JustStarted, bool DrawItem, out TimeSpan tsDiff)
		{
			bool NewTimeSet = false;

			if (ModifyTimesAndDebQIfTimed(JustStarted, out tsDiff))
			{
				// Write the new time in the strings
				this[26].Str = RealtimeRangeAsString();
				this[27].Str = RealTimeAsString();
				this[23].Str = DebQuantityAsString();

				Pen timePen;
				SolidBrush backBrush;
				TableTrans.GetTransDataRowPenAndBrush(m_IsTemplate, m_IsPlanTrans, m_PlanTransDone, m_Invoiced, m_NoInvoice, out timePen, out backBrush);
				this[27].OverStrikePen = timePen;
				this[23].OverStrikePen = timePen;
			
				if (DrawItem)
				{
					PaintRecordList();
				}

				NewTimeSet = true;
			}

			return NewTimeSet;
		}

		private void PaintRecordList()
		{
			RecordList.Invalidate();
		}

		//
		// Interface internal, delivers strings
		//		
		internal String RealtimeDay()
		{
			return TableTrans.RealtimeDay(m_Buffer, m_Start);
		}
		
		internal String RealtimeDate()
		{
			return TableTrans.RealtimeDate(m_Buffer, m_Start, TTSystem.ShowDayNames);
		}
		
		internal String RealtimeRangeAsString()
		{
			return TableTrans.RealtimeRangeAsString(m_Buffer, m_Start, m_Stop, m_SerType);
		}
		
		internal String RealTimeAsString()
		{
			return TableTrans.RealTimeAsString(m_Start, m_Stop, m_Pause, m_SerType);
		}
		
		internal String DebQuantityAsString()
		{
			return TableTrans.DebQuantityAsString(m_DebQ, m_IsDeb, m_SerType, m_Unit);
		}

		//
		// Interface internal
		//
		internal DateTime Start
		{
			get { return m_Start; }
		}
		
		internal DateTime Stop
		{
			get { return m_Stop; }
		}
		
		internal bool IsDeb
		{
			get { return m_IsDeb; }
		}
		
		internal long DebQ
		{
			get { return m_DebQ; }
		}
		
		internal String SerType
		{
			get { return m_SerType; }
		}
		
		public String Unit
		{
			get { return m_Unit; }
		}

		internal bool AlwaysSameTime
		{
			get { return m_AlwaysSameTime; }
		}
		
		internal bool IsTemplate
		{
			get { return m_IsTemplate; }
		}
		
		internal bool IsPlanTrans
		{
			get { return m_IsPlanTrans; }
		}
		
		internal bool Invoiced
		{
			get { return m_Invoiced; }
		}
		
		internal bool ProjDone
		{
			get { return m_ProjDone; }
		}
		
	} // class TransDataRow
	
}
