using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace TimeTrackMobile {
	// -----------------------------------------------------------------------
	// CLASS TTSystem
	// handles the general things, like setup and saving them
	// handles colors and such.
	// -----------------------------------------------------------------------
	static class TTSystem {
		// key enumerations for accessing PersistentSettings database
		internal enum PersistKeyEnum {
			/// <summary>
			/// Each member's numeric value is used as an index into m_PersistKeyData, so the two
			/// must stay in the same order, entry for entry; a new key needs its default inserted
			/// at the matching position in that array.
			/// </summary>
			KEY_EMPNR = 0,
			KEY_CODE,
			KEY_COMPANY,
			KEY_USER,
			KEY_LICCODE,
			KEY_FONTNAME,
			KEY_FONTSIZE,
			KEY_SHOWDAYNAMES,
			KEY_TIMERONNEW,
			KEY_DECTIMES,
			KEY_TABONUPDOWN,
			KEY_LASTMETER,
			KEY_AUTOSETMETER,
			KEY_SHOWCOMMANDBAR,
			KEY_SHOWINFOBAR,
			KEY_SYNC_URL,
			KEY_SYNC_USESSL,
			/// <summary>
			/// KEY_DISTANCEUNIT through KEY_USERFIELDSPLUR form the contiguous run of terminology
			/// keys that the static constructor seeds, bounded by FirstTermKey and LastTermKey; a
			/// new term key must fall inside that run.
			/// </summary>
			KEY_DISTANCEUNIT,
			KEY_COUNTUNIT,
			KEY_CLISING,
			KEY_CLIPLUR,
			KEY_ATTSING,
			KEY_ATTPLUR,
			KEY_PROJSING,
			KEY_PROJPLUR,
			KEY_SERSING,
			KEY_SERPLUR,
			KEY_TRANSSING,
			KEY_TRANSPLUR,
			KEY_TRANSNEW,
			KEY_PLANTRANSSING,
			KEY_PLANTRANSPLUR,
			KEY_PLANTRANSNEW,
			KEY_USERFIELDSSING,
			KEY_USERFIELDSPLUR,
		};
		#region WinCE native
		/// <summary>
		/// Native imports from the Windows CE shell and core libraries; some signatures take window
		/// handles as uint and others as IntPtr, so callers cast, as SIPButtonHide does.
		/// </summary>
		[DllImport("aygshell.dll")]
		internal static extern bool SHFullScreen(uint hwndRequester, uint dwState);

		[DllImport("Coredll.dll")]
		internal static extern bool SetForegroundWindow(uint hwnd);

		[DllImport("Coredll.dll")]
		internal static extern uint GetForegroundWindow();

		/// <summary>
		/// Used with SIPF_OFF to close the soft input panel.
		/// </summary>
		[DllImport("coredll.dll")]
		internal static extern void SipShowIM(uint dwFlag);

		/// <summary>
		/// Returns 0 when no window with that class and title exists; SipButtonShow relies on that
		/// to do nothing.
		/// </summary>
		[DllImport("coredll.dll")]
		internal static extern uint FindWindow(string ClassName, string WindowName);

		[DllImport("coredll.dll")]
		internal static extern bool ShowWindow(uint hwnd, uint CmdShow);

		[DllImport("coredll.dll")]
		internal static extern bool PostMessage(IntPtr hwnd, uint msg, Int32 wparam, Int32 lparam);

		[DllImport("coredll.dll")]
		internal static extern int SendMessage(IntPtr hwnd, UInt32 msg, Int32 wparam, Int32 lparam);

		/// <summary>
		/// Overload for messages whose lparam is a string, such as LB_FINDSTRING searching list box
		/// items by text.
		/// </summary>
		[DllImport("coredll.dll")]
		internal static extern int SendMessage(IntPtr hwnd, UInt32 msg, Int32 wparam, string lparam);

		/// <summary>
		/// Simulates one key transition; a full key press takes a second call with KEYEVENTF_KEYUP
		/// in dwFlags.
		/// </summary>
		[DllImport("coredll.dll")]
		internal static extern void keybd_event(byte bVk, byte bScan, Int32 dwFlags, Int32 dwExtraInfo);

		/// <summary>
		/// Fills the MemoryStatus struct below; DebugMemory stores the result in m_MemoryStatus.
		/// </summary>
		[DllImport("coredll.dll")]
		public static extern void GlobalMemoryStatus(out MemoryStatus ms);

		/// <summary>
		/// SetLastError lets Marshal.GetLastWin32Error report the cause after a false return.
		/// </summary>
		[DllImport("coredll.dll", SetLastError = true)]
		public static extern bool GetDiskFreeSpaceEx(string directory,
				out UInt64 lpFreeBytesAvailableToCaller,
				out UInt64 lpTotalNumberOfBytes,
				out UInt64 lpTotalNumberOfFreeBytes);

		/// <summary>
		/// Scale (decimal places) given to the zero starting values in ComputeTransSerPrice.
		/// </summary>
		const int m_DecAcc = 2;

		/// <summary>
		/// Field order and sizes are copied by position when marshalled to GlobalMemoryStatus, so
		/// fields must not be reordered or retyped.
		/// </summary>
		public struct MemoryStatus {
			public UInt32 dwLength;		// allways first
			public int MemoryLoad;
			public int TotalPhysical;
			public int AvailablePhysical;
			public int TotalPageFile;
			public int AvailablePageFile;
			public int TotalVirtual;
			public int AvailableVirtual;
		}

		/// <summary>
		/// Message, window-style, SetWindowPos flag, virtual-key and ShowWindow codes for use with
		/// the imports in this class.
		/// </summary>
		internal const int LB_FINDSTRING = 0x18f;
		internal const int LB_FINDSTRINGEXACT = 0x1a2;
		internal const int LB_GETHORIZONTALEXTENT = 0x193;
		internal const int LB_SETHORIZONTALEXTENT = 0x194;
		internal const long WS_HSCROLL = 0x00100000;
		internal const int SWP_FRAMECHANGED = 0x0020;
		internal const int SWP_NOMOVE = 0x0002;
		internal const int SWP_NOSIZE = 0x0001;
		internal const int SWP_NOZORDER = 0x0004;
		/// <summary>
		/// Index for GetWindowLong and SetWindowLong to read and write a window's style bits, where
		/// WS_HSCROLL can be set; SetWindowPos with SWP_FRAMECHANGED then applies the changed
		/// frame.
		/// </summary>
		internal const int GWL_STYLE = -16;
		internal const int KEYEVENTF_KEYUP = 0x0002;
		internal const int VK_TAB = 0x09;
		internal const int VK_SHIFT = 0x10;
		internal const int VK_RETURN = 0x13;
		internal const int VK_NUMLOCK = 0x90;
		internal const UInt32 SW_HIDE = 0;
		internal const UInt32 SW_SHOWNORMAL = 1;
		internal const UInt32 SW_SHOW = 5;
		internal const UInt32 SW_SHOWNA = 8;
		internal const UInt32 SIPF_OFF = 0;

		[DllImport("coredll.dll")]
		internal static extern IntPtr GetCapture();

		[DllImport("coredll.dll")]
		internal static extern UInt32 GetWindowLong(IntPtr hwnd, int index);

		[DllImport("coredll.dll")]
		internal static extern void SetWindowLong(IntPtr hwnd, int index, UInt32 value);

		[DllImport("coredll.dll")]
		internal static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter,
			int X, int Y, int cx, int cy, UInt32 uFlags);
		#endregion WinCE native

		/// <summary>
		/// Used as the caption of every message box through GetProgramName.
		/// </summary>
		static string m_ProgramName = "TimeTrack Mobile S";

		/// <summary>
		/// Set by both SetSetting overloads and cleared by SaveSettings, so it is true when the
		/// store has been written since the last save.
		/// </summary>
		static bool m_Dirty = false;

		/// <summary>
		/// Base name joined with m_DBExtension and the home path to form the main, temp and backup
		/// database names: ttmo.ttm, ttmo_tmp.ttm and ttmo plus a yyyyMMdd_HHmm stamp plus .ttm.
		/// </summary>
		static string m_DBName = "ttmo";
		static string m_DBExtension = ".ttm";

		static string m_ReportCSSFile = "ttmorep.css";
		static string m_ReportTransFile = "ttmoreptra.xml";
		/// <summary>
		/// Written in the "description|pattern" form that file dialog Filter properties take.
		/// </summary>
		static string m_DBFileFilter = "TimeTrack database (*.ttm)|*.ttm";

		#region Days

		/// <summary>
		/// 86400 seconds per day and 3600 per hour; being long, products such as Days * DAYLEN are
		/// computed in 64 bits even when the other operand is int.
		/// </summary>
		internal const long DAYLEN = (24 * 60 * 60);
		internal const long HOURLEN = (60 * 60);

		#endregion Days

		/// <summary>
		/// Last snapshot taken by DebugMemory.
		/// </summary>
		static MemoryStatus m_MemoryStatus = new MemoryStatus();

		// reference to the main form
		static FormListTrans m_MainForm;

		// tmp buffer string builder
		static StringBuilder m_TmpBuffer;

		// database handling
		static string m_HomePath;
		/// <summary>
		/// Built once in the static constructor for the main database file; CreateConnectionString
		/// can also be called for another file name.
		/// </summary>
		static string m_ConnectionString;

		// user preferences
		static Font m_Font;
		/// <summary>
		/// Cached copies of persisted flags, filled by LoadSettings and kept in step with the store
		/// by each property setter.
		/// </summary>
		static bool m_ShowDayNames;
		static bool m_TabOnUpDown;
		static bool m_TimerOnNew;
		static bool m_DecTimes;
		static bool m_AutoSetMeter;

		// special settings
		static bool m_DecimalTimes = false;

		// list colors
		static Color m_ListEvenColor = Color.FromArgb(212, 212, 212);
		static Color m_ListBackColor = Color.White;
		/// <summary>
		/// ListSetColors passes this and the end color to OwnerDrawList as the selection background
		/// begin and end colors.
		/// </summary>
		static Color m_ListSelBackBeginColor = Color.FromArgb(255, 255, 192);
		static Color m_ListSelBackEndColor = Color.Orange;
		static Color m_ListTextColor = SystemColors.WindowText;
		static Color m_ListSelTextColor = Color.FromArgb(SWP_FRAMECHANGED, SWP_FRAMECHANGED, SWP_FRAMECHANGED);

		// Form Backcolor
		static Color m_FormBackColor = Color.White;

		// Trans colors
		static Color m_NormTransColor = Color.FromArgb(32, 79, 155);
		/// <summary>
		/// Fixed colors for normal and planned transactions and their templates; only getters are
		/// exposed, so they do not change at run time.
		/// </summary>
		static Color m_PlanTransColor = Color.FromArgb(124, 164, 228);
		static Color m_NormTemplateColor = Color.FromArgb(239, 101, 49);
		static Color m_PlanTemplateColor = Color.FromArgb(244, 144, 104);

		// min and max allowed datetime
		static DateTime m_MinDateTime = new System.DateTime(1970, 1, 1);
		/// <summary>
		/// Read-only bounds exposed through MinDateTime and MaxDateTime.
		/// </summary>
		static DateTime m_MaxDateTime = new DateTime(2037, 1, 1);

		// calendar culture numbers
		static DayOfWeek m_FirstDayOfWeek;

		// device type
		static bool m_HasKeyBoard;

		// phone stuff
		static Microsoft.WindowsMobile.Telephony.Phone m_ThePhone;

		// encryption
		static string m_cdc = "XOR_KEY_PLACEHOLDER";
		/// <summary>
		/// Each element is one character code XOR-ed with the cycling m_cdc key;
		/// CreateConnectionString runs it through Decrypt to get the database password.
		/// </summary>
		static int[] m_ddd = new int[] { /* encrypted database password */ };

		/// <summary>
		/// Both bounds are inclusive in the static constructor's seeding loop.
		/// </summary>
		static PersistKeyEnum m_FirstTermKey = PersistKeyEnum.KEY_DISTANCEUNIT;
		static PersistKeyEnum m_LastTermKey = PersistKeyEnum.KEY_USERFIELDSPLUR;
		/// <summary>
		/// Store key name and default value per PersistKeyEnum member, indexed by the enum's
		/// numeric value. Keys written with bars are looked up by ReplaceTerm with the bars
		/// included, so their spelling here must match the placeholders in the resource strings.
		/// </summary>
		static PersistKeyData[] m_PersistKeyData = new PersistKeyData[] {
			new PersistKeyData("User_Number", "1"),
			new PersistKeyData("Code", ""),
			new PersistKeyData("Company", ""),
			new PersistKeyData("User", ""),
			new PersistKeyData("Code2", ""),
			new PersistKeyData("FontName", "Tahoma"),
			new PersistKeyData("FontSize", "9"),
			new PersistKeyData("ShowDayNames", "1"),
			new PersistKeyData("TimerOnNew", "1"),
			new PersistKeyData("DecTimes", "0"),
			new PersistKeyData("TabOnUpDown", "1"),
			new PersistKeyData("LastMeter", "0"),
			new PersistKeyData("AutoSetMeter", "1"),
			new PersistKeyData("CmdBar", "1"),
			new PersistKeyData("InfoBar", "1"),
			new PersistKeyData("SyncURL", "www.yourserverhere.com:80"),
			new PersistKeyData("SyncUseSSL", "0"),
			new PersistKeyData("|DISTANCE|", "km"),
			new PersistKeyData("|COUNT|", "st"),
			new PersistKeyData("|CLISING|", "Kontakt"),
			new PersistKeyData("|CLIPLUR|", "Kontakter"),
			new PersistKeyData("|ATTSING|", "Objekt"),
			new PersistKeyData("|ATTPLUR|", "Objekt"),
			new PersistKeyData("|PROJSING|", "Projekt"),
			new PersistKeyData("|PROJPLUR|", "Projekt"),
			new PersistKeyData("|SERSING|", "Tjänst/Artikel"),
			new PersistKeyData("|SERPLUR|", "Tjänster/Artiklar"),
			new PersistKeyData("|TRANSSING|", "Transaktion"),
			new PersistKeyData("|TRANSPLUR|", "Transaktioner"),
			new PersistKeyData("|TRANSNEW|", "Ny Trans"),
			new PersistKeyData("|PLANTRANSSING|", "Planering"),
			new PersistKeyData("|PLANTRANSPLUR|", "Planeringar"),
			new PersistKeyData("|PLANTRANSNEW|", "Ny Plan"),
			new PersistKeyData("|USERFIELDSSING|", "Fält"),
			new PersistKeyData("|USERFIELDSPLUR|", "Fält"),
		};

		#region Constructor

		// Initialize static TTSystem instance
		static TTSystem() {
			// Any failure during setup is reported through ShowException, which shows nothing
			// until m_TmpBuffer exists, so the buffer is created first.
			try {
				m_TmpBuffer = new StringBuilder(200);

				// CodeBase is a URI; Uri.LocalPath turns it into a file path, and its directory is
				// where the database and ttmo.xml are kept.
				m_HomePath = Path.GetDirectoryName(new Uri(GetAssembly().GetName().CodeBase).LocalPath);

				// Must follow m_HomePath, since GetDBFileName combines with it.
				m_ConnectionString = CreateConnectionString(GetDBFileName());

				// Set before the resource manager, SetCultureSpecifics and
				// SetTimeTrackControlsStaticProps, which all read it.
				m_CultureInfo = CultureInfo.CurrentCulture;

				m_ResourceManager = new TTResourceManager();
				m_tableEmp = new TableEmp();

				// Seeds the 18 terminology defaults into the store before LoadSettings, so values
				// saved in the file replace them while missing ones keep the default. ReplaceTerm
				// reads the store directly with no fallback to m_PersistKeyData, so without this
				// seeding absent terms would show as ???. Other keys are not seeded; the
				// GetSettingAs methods fall back to their defaults.
				for (PersistKeyEnum keyEnum = FirstTermKey; keyEnum <= LastTermKey; keyEnum++) {
					PersistentSettings.SetValue(m_PersistKeyData[(int) keyEnum]);
				}
				LoadSettings();

				// Must run before SetTimeTrackControlsStaticProps, which copies the patterns
				// derived here.
				SetCultureSpecifics();

				SetTimeTrackControlsStaticProps();

				// find out KeyBoard status
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
					@"Software\Microsoft\Shell");
				// The value defaults to 0 when absent; any nonzero value counts as a hardware
				// keyboard.
				int HasKeyBoard = (int) key.GetValue("HasKeyboard", 0);
				key.Close();

				m_HasKeyBoard = ! (HasKeyBoard == 0);

				// Probes telephony last; a failure there only leaves HasPhone false.
				FindPhone();
			} catch (Exception excep) {
				ShowException(excep);
			}
		}
		#endregion Constructor

		internal static Assembly GetAssembly() {
			return Assembly.GetExecutingAssembly();
		}

		/// <summary>
		/// True after any SetSetting since the last SaveSettings.
		/// </summary>
		public static bool Dirty {
			get { return m_Dirty; }
		}

		public static string ReportCSSFile {
			get { return m_ReportCSSFile; }
		}

		public static string ReportTransFile {
			get { return m_ReportTransFile; }
		}

		public static string DBFileFilter {
			get { return m_DBFileFilter; }
		}

		/// <summary>
		/// For a home path H the result is H\ttmo.ttm.
		/// </summary>
		internal static string GetDBFileName() {
			return Path.Combine(m_HomePath, m_DBName + m_DBExtension);
		}

		/// <summary>
		/// Joins with a literal backslash rather than Path.Combine; for home path H it gives
		/// H\ttmo_tmp.ttm.
		/// </summary>
		internal static string GetDBTempFileName() {
			return m_HomePath + @"\" + m_DBName + "_tmp" + m_DBExtension;
		}

		/// <summary>
		/// The timestamp has minute resolution, so backups taken in different minutes get distinct
		/// names, while two taken within one minute share the same name.
		/// </summary>
		internal static string GetDBBackupFileName() {
			return m_HomePath + @"\" + m_DBName + GetNowFileString() + m_DBExtension;
		}

		/// <summary>
		/// The year is appended unpadded and month, day, hour and minute are padded to two digits
		/// with the "00" format, giving yyyyMMdd_HHmm; a month of 3 becomes 03 and a minute of 7
		/// becomes 07.
		/// </summary>
		internal static StringBuilder GetNowFileString() {
			DateTime Now = DateTime.Now;
			string fmt = "00";
			StringBuilder retval = new StringBuilder(20);
			retval.Append(Now.Year).
				Append(Now.Month.ToString(fmt)).Append(Now.Day.ToString(fmt)).
				Append(@"_").
				Append(Now.Hour.ToString(fmt)).Append(Now.Minute.ToString(fmt));
			// Returns the builder itself; string concatenation in GetDBBackupFileName calls its
			// ToString.
			return retval;
		}

		/// <summary>
		/// Runs the LUED sync with the stored company, user and license code, the assembly's major
		/// version and protocol "S", and stores its result in UseStringRes. If a code is stored,
		/// the user must then type it into a password form until it matches or they cancel. Returns
		/// true only when the sync returned and either no code is set or it was typed correctly;
		/// returns false on cancel at either stage.
		/// </summary>
		internal static bool Aux(Form owner) {
			bool IsOK = false;

			// After each failed attempt, a LUEDExcep silently and any other exception after a
			// message, FormAux opens with cancel allowed; OK retries the sync and Cancel leaves
			// with false.
			while (! IsOK) {	// until LUED sync returns something or user wants out
				try {
					string SyncProtocol = "S";

					LUED _Lued = new LUED();
					UseStringRes = _Lued.Sync(GetSettingAsString(PersistKeyEnum.KEY_COMPANY),
								 GetSettingAsString(PersistKeyEnum.KEY_USER),
								 GetSettingAsString(PersistKeyEnum.KEY_LICCODE),
								 Assembly.GetExecutingAssembly().GetName().Version.Major,
								 SyncProtocol);
					// Reached only when Sync returns without throwing.
					IsOK = true;
				} catch (LUEDExcep) {
				} catch (Exception excep) {
					ShowException(excep);
				}
				if (! IsOK) {
					// Default cursor while the dialog waits for the user.
					Cursor.Current = Cursors.Default;
					FormAux formAux = new FormAux();
					formAux.Owner = owner;
					formAux.AllowCancel = true;
					if (formAux.ShowDialog() == DialogResult.Cancel) {
						return false;
					}
				}
			}
			// Wait cursor restored for the work that follows the sync.
			Cursor.Current = Cursors.WaitCursor;

			StringBuilder Code = new StringBuilder(50);
			// Decrypts the stored code; the builder stays empty when none is stored.
			GetCode(Code);
			string ID = Code.ToString();
			// IsOK is reused here: true now means no code is set, so no password prompt is shown.
			IsOK = ! FieldBase.HasData(ID);
			if (! IsOK) {	// if password defined
						// ask for password
				FormString formPW = new FormString(Properties.Resources.strPWLead, string.Empty, 30, true);
				formPW.Owner = owner;
				formPW.HideSIP = false;
				Cursor.Current = Cursors.Default;
				bool Cancel = false;
				// One form instance is reused for every attempt; the loop ends on a match or on
				// any result other than OK.
				while (! IsOK && ! Cancel) {
					if (formPW.ShowDialog() == DialogResult.OK) {
						// Exact, case-sensitive comparison against the decrypted code.
						IsOK = (formPW.Value == ID);
						if (! IsOK) {
							WarnBoxOnlyOK(Properties.Resources.strPWIllegal);
						}
					} else {
						Cancel = true;
					}
				}
				Cursor.Current = Cursors.WaitCursor;
				// Owner is cleared before Dispose, which releases the form once the prompt is
				// finished.
				if (formPW != null) {
					formPW.Owner = null;
					formPW.Dispose();
				}
			}
			return IsOK;
		}

		#region SIP handling

		/// <summary>
		/// Finds the SIP button window by its class name; when it is not found the call does
		/// nothing.
		/// </summary>
		internal static void SipButtonShow(bool bShow) {
			uint lHndWnd = FindWindow("MS_SIPBUTTON", null);
			if (lHndWnd == 0) {
				return;
			}
			if (bShow) {
				ShowWindow(lHndWnd, SW_SHOW);
			} else {
				ShowWindow(lHndWnd, SW_HIDE);
			}
		}

		/// <summary>
		/// Makes the given window foreground first, then asks the shell to change its full-screen
		/// state and closes the input panel with SIPF_OFF.
		/// </summary>
		internal static void SIPButtonHide(IntPtr aHandle) {
			SetForegroundWindow((uint) aHandle);

			SHFullScreen((uint) aHandle, 8);
			SipShowIM(SIPF_OFF);
		}
		#endregion SIP handling

		// -----------------------------------------------------------------------
		// Method:		DebugMemory  - very internal
		// -----------------------------------------------------------------------
		static internal void DebugMemory(string Ident) {
			// Refreshes the m_MemoryStatus snapshot from the system.
			GlobalMemoryStatus(out m_MemoryStatus);
		}

		// -----------------------------------------------------------------------
		// Method:		SetMainForm
		// -----------------------------------------------------------------------
		static internal Form SetMainForm(FormListTrans formListTrans) {
			// Keeps the main form for GetMainForm and hands back the same reference typed as Form.
			m_MainForm = formListTrans;
			return m_MainForm;
		}

		// -----------------------------------------------------------------------
		// Method:		GetMainForm
		// -----------------------------------------------------------------------
		static internal FormListTrans GetMainForm() {
			return m_MainForm;
		}

		#region User preferences

		// -----------------------------------------------------------------------
		// Method:		HomePath
		// -----------------------------------------------------------------------
		static public string HomePath {
			// Directory of the running assembly, set once by the static constructor.
			get { return m_HomePath; }
		}

		// -----------------------------------------------------------------------
		// Method:		ConnectionString
		// -----------------------------------------------------------------------
		static internal string ConnectionString {
			get { return m_ConnectionString; }
		}

		// -----------------------------------------------------------------------
		// Method:		CreateConnectionString
		// -----------------------------------------------------------------------
		static internal string CreateConnectionString(string DBName) {
			// Decodes the password into a fresh builder on each call. The result has the form Data
			// Source = file; Password = "pw"; and is formatted with the invariant culture.
			StringBuilder Password = new StringBuilder(40);
			Decrypt(m_ddd, Password);

			return string.Format(CultureInfo.InvariantCulture,
				@"Data Source = {0}; Password = ""{1}"";", DBName, Password.ToString());
		}

		// -----------------------------------------------------------------------
		// Method:		Font
		// -----------------------------------------------------------------------
		static internal Font Font {
			get {
				return m_Font;
			}
			set {
				// Writes the store directly instead of through SetSetting, so this setter does not
				// raise Dirty; the font name and size are stored as strings that LoadSettings
				// reads back.
				m_Font = value;
				PersistentSettings.SetValue(m_PersistKeyData[(int)PersistKeyEnum.KEY_FONTNAME].Key, m_Font.OriginalFontName);
				PersistentSettings.SetValue(m_PersistKeyData[(int) PersistKeyEnum.KEY_FONTSIZE].Key, Convert.ToString(m_Font.Size));
			}
		}

		// -----------------------------------------------------------------------
		// Method:		ShowDayNames
		// -----------------------------------------------------------------------
		static public bool ShowDayNames {
			get {
				return m_ShowDayNames;
			}
			set {
				// Updates the cache, then persists "1" or "0" through SetSetting, which raises
				// Dirty; the four flag properties below follow the same pattern.
				m_ShowDayNames = value;
				TTSystem.SetSetting(PersistKeyEnum.KEY_SHOWDAYNAMES, value);
			}
		}

		// -----------------------------------------------------------------------
		// Method:		TabOnUpDown
		// -----------------------------------------------------------------------
		static public bool TabOnUpDown {
			get {
				return m_TabOnUpDown;
			}
			set {
				// Same cache-then-persist pattern as ShowDayNames.
				m_TabOnUpDown = value;
				TTSystem.SetSetting(PersistKeyEnum.KEY_TABONUPDOWN, value);
			}
		}

		// -----------------------------------------------------------------------
		// Method:		TimerOnNew
		// -----------------------------------------------------------------------
		static public bool TimerOnNew {
			get {
				return m_TimerOnNew;
			}
			set {
				// Same cache-then-persist pattern as ShowDayNames.
				m_TimerOnNew = value;
				TTSystem.SetSetting(PersistKeyEnum.KEY_TIMERONNEW, value);
			}
		}

		// -----------------------------------------------------------------------
		// Method:		DecTimes
		// -----------------------------------------------------------------------
		static public bool DecTimes {
			get {
				return m_DecTimes;
			}
			set {
				// Same cache-then-persist pattern; DecTimes is separate from DecimalTimes below.
				m_DecTimes = value;
				TTSystem.SetSetting(PersistKeyEnum.KEY_DECTIMES, value);
			}
		}

		// -----------------------------------------------------------------------
		// Method:		AutoSetMeter
		// -----------------------------------------------------------------------
		static public bool AutoSetMeter {
			get {
				return m_AutoSetMeter;
			}
			set {
				// Same cache-then-persist pattern as ShowDayNames.
				m_AutoSetMeter = value;
				TTSystem.SetSetting(PersistKeyEnum.KEY_AUTOSETMETER, value);
			}
		}

		// -----------------------------------------------------------------------
		// Method:		DecimalTimes
		// -----------------------------------------------------------------------
		static internal bool DecimalTimes {
			// Unlike DecTimes, this is not persisted; it starts false each session and only
			// changes through this setter.
			get {
				return m_DecimalTimes;
			}
			set {
				m_DecimalTimes = value;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		ListEvenColor
		// -----------------------------------------------------------------------
		static internal Color ListEvenColor {
			// The list and form colors are kept for the session only; none of them are written to
			// the settings store.
			get {
				return m_ListEvenColor;
			}
			set {
				m_ListEvenColor = value;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		ListBackColor
		// -----------------------------------------------------------------------
		static internal Color ListBackColor {
			get {
				return m_ListBackColor;
			}
			set {
				m_ListBackColor = value;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		ListSelBackBeginColor
		// -----------------------------------------------------------------------
		static internal Color ListSelBackBeginColor {
			get {
				return m_ListSelBackBeginColor;
			}
			set {
				m_ListSelBackBeginColor = value;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		ListSelBackEndColor
		// -----------------------------------------------------------------------
		static internal Color ListSelBackEndColor {
			get {
				return m_ListSelBackEndColor;
			}
			set {
				m_ListSelBackEndColor = value;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		ListTextColor
		// -----------------------------------------------------------------------
		static internal Color ListTextColor {
			get {
				return m_ListTextColor;
			}
			set {
				m_ListTextColor = value;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		ListSelTextColor
		// -----------------------------------------------------------------------
		static internal Color ListSelTextColor {
			get {
				return m_ListSelTextColor;
			}
			set {
				m_ListSelTextColor = value;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		ListSetColors
		// -----------------------------------------------------------------------
		static internal void ListSetColors(OwnerDrawList list) {
			// Copies the shared palette onto one owner-drawn list; call it for each new list so it
			// matches the others.
			list.EvenColor = TTSystem.ListEvenColor;
			list.BackColor = TTSystem.ListBackColor;
			list.SelBackBeginColor = TTSystem.ListSelBackBeginColor;
			list.SelBackEndColor = TTSystem.ListSelBackEndColor;
			list.SelTextColor = m_ListSelTextColor;
		}

		// -----------------------------------------------------------------------
		// Method:		FormBackColor
		// -----------------------------------------------------------------------
		static internal Color FormBackColor {
			get {
				return m_FormBackColor;
			}
			set {
				m_FormBackColor = value;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		NormTransColor
		// -----------------------------------------------------------------------
		static public Color NormTransColor {
			get {
				return m_NormTransColor;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		PlanTransColor
		// -----------------------------------------------------------------------
		static public Color PlanTransColor {
			get {
				return m_PlanTransColor;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		NormTemplateColor
		// -----------------------------------------------------------------------
		static public Color NormTemplateColor {
			get {
				return m_NormTemplateColor;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		PlanTemplateColor
		// -----------------------------------------------------------------------
		static public Color PlanTemplateColor {
			get {
				return m_PlanTemplateColor;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		IsVGA
		// -----------------------------------------------------------------------
		static internal bool IsVGA() {
			// Counts a menu height of 40 pixels or more as a high-resolution screen.
			return SystemInformation.MenuHeight > 39;
		}

		// -----------------------------------------------------------------------
		// Method:		UseStringRes
		// -----------------------------------------------------------------------
		static internal bool UseStringRes {
			// Set from the LUED sync result in Aux; false until a sync has succeeded.
			get;
			set;
		}

		// -----------------------------------------------------------------------
		// Method:		MinDateTime
		// -----------------------------------------------------------------------
		static internal DateTime MinDateTime {
			get {
				return m_MinDateTime;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		MaxDateTime
		// -----------------------------------------------------------------------
		static internal DateTime MaxDateTime {
			get {
				return m_MaxDateTime;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		FirstDayOfWeek
		// -----------------------------------------------------------------------
		static internal DayOfWeek FirstDayOfWeek {
			get {
				return m_FirstDayOfWeek;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		GetWeekOfYear
		// -----------------------------------------------------------------------
		static internal int GetWeekOfYear(DateTime dt) {
			// With FirstFourDayWeek, week 1 is the first week that has at least four days in the
			// new year, with weeks starting on the culture's first day of the week.
			return m_CultureInfo.Calendar.GetWeekOfYear(dt,
				CalendarWeekRule.FirstFourDayWeek, m_FirstDayOfWeek);
		}

		// -----------------------------------------------------------------------
		// Method:		GetShortestDayName
		// -----------------------------------------------------------------------
		static internal string GetShortestDayName(DateTime dateTime) {
			// ShortestDayNames is indexed by DayOfWeek, where Sunday is 0.
			return m_CultureInfo.DateTimeFormat.ShortestDayNames[(int) dateTime.DayOfWeek];
		}

		// -----------------------------------------------------------------------
		// Method:		InsertNow
		// -----------------------------------------------------------------------
		static internal void InsertNow(TextBox textBox) {
			// Inserts a "date time (initials): " stamp at the caret and puts the caret after it;
			// with initials AB, the short date and short time patterns fill the first two parts
			// and the text ends in "(AB): ". Uses the shared m_TmpBuffer, so it must not be called
			// while that buffer is being built elsewhere.
			int CaretPos = textBox.SelectionStart;
			m_TmpBuffer.Length = 0;
			DateTime Now = DateTime.Now;
			m_TmpBuffer.Append(Now.ToString("d"));
			m_TmpBuffer.Append(" ");
			m_TmpBuffer.Append(Now.ToString("t")).Append(@" (");
			// EmpInit is empty when the employee row has no initials, which yields "(): ".
			m_TmpBuffer.Append(EmpInit).Append("): ");
			string NowStr = m_TmpBuffer.ToString();
			textBox.Text = textBox.Text.Insert(CaretPos, NowStr);
			// Caret moves past the inserted text so typing continues after the stamp.
			textBox.SelectionStart = CaretPos + NowStr.Length;
			textBox.Focus();
		}

		// -----------------------------------------------------------------------
		// Method:		SplitSecondsIntoHoursAndMinutes
		// -----------------------------------------------------------------------
		static internal void SplitSecondsIntoHoursAndMinutes(long Seconds, ref int Hours, ref int Minutes) {
			// Hours are not capped at 24 and the remaining seconds are dropped: 90061 gives 25
			// hours and 1 minute. Division truncates toward zero, so -90 gives 0 hours and -1
			// minute.
			Hours = (int) ((Seconds / HOURLEN));
			Minutes = (int) ((Seconds / 60) % 60);
		}

		// -----------------------------------------------------------------------
		// Method:		SplitSecondsIntoEverything
		// -----------------------------------------------------------------------
		static internal void SplitSecondsIntoEverything(long InSeconds, ref int Days, ref int Hours, ref int Minutes, ref int Seconds) {
			// Peels off days, hours and minutes in turn: 90061 gives 1 day, 1 hour, 1 minute, 1
			// second. A negative input gives all parts negative, since division truncates toward
			// zero.
			Days = (int) (InSeconds / DAYLEN);
			InSeconds -= Days * DAYLEN;
			Hours = (int) (InSeconds / HOURLEN);
			InSeconds -= Hours * HOURLEN;
			Minutes = (int) (InSeconds / 60);
			InSeconds -= Minutes * 60;
			Seconds = (int) InSeconds;
		}

		// -----------------------------------------------------------------------
		// Method:		CombineHoursAndMinutesIntoSeconds
		// -----------------------------------------------------------------------
		static internal long CombineHoursAndMinutesIntoSeconds(int Hours, int Minutes) {
			// HOURLEN is long, so the sum is computed in 64 bits: 2 hours 30 minutes gives 9000.
			return (Hours * HOURLEN) + (Minutes * 60);
		}

		// -----------------------------------------------------------------------
		// Method:		String2DateTimeNoSeconds
		// -----------------------------------------------------------------------
		static internal DateTime String2DateTimeNoSeconds(string Value) {
			// Parses with the pattern built by SetCultureSpecifics and throws FormatException
			// unless the text matches it exactly, including the two spaces between the date and
			// the time.
			return DateTime.ParseExact(Value, DateTimeNoSecondsPattern, m_CultureInfo);
		}

		// -----------------------------------------------------------------------
		// Method:		DateTimeNoSeconds2String
		// -----------------------------------------------------------------------
		static internal string DateTimeNoSeconds2String(DateTime Value) {
			return Value.ToString(DateTimeNoSecondsPattern);
		}

		// -----------------------------------------------------------------------
		// Method:		Seconds2String
		// -----------------------------------------------------------------------
		static internal string Seconds2String(long secs) {
			// Formatting is delegated to FieldElapsedTime so both classes produce the same text.
			return FieldElapsedTime.Seconds2String(secs);
		}

		// -----------------------------------------------------------------------
		// Method:		ParseElapsedString2Seconds
		// -----------------------------------------------------------------------
		// parse h:mm:ss into ss
		static internal long ParseElapsedString2Seconds(string CtrlText, bool AllowNeg) {
			// Delegates to FieldElapsedTime; AllowNeg is passed through for a leading minus sign.
			return FieldElapsedTime.StringHM2Seconds(CtrlText, AllowNeg);
		}

		// -----------------------------------------------------------------------
		// Method:		TimeSpan2Seconds
		// -----------------------------------------------------------------------
		static internal long TimeSpan2Seconds(TimeSpan timeSpan) {
			// Milliseconds are dropped: 1 day 2 hours 3 minutes 4 seconds gives 93784.
			return timeSpan.Days * DAYLEN + timeSpan.Hours * HOURLEN + timeSpan.Minutes * 60 + timeSpan.Seconds;
		}

		// -----------------------------------------------------------------------
		// Method:		Seconds2TimeSpan
		// -----------------------------------------------------------------------
		static internal TimeSpan Seconds2TimeSpan(long InSeconds) {
			int days = 0;
			int hours = 0;
			int minutes = 0;
			int seconds = 0;
			// Splits with SplitSecondsIntoEverything, so whole seconds round-trip with
			// TimeSpan2Seconds.
			SplitSecondsIntoEverything(InSeconds, ref days, ref hours, ref minutes, ref seconds);
			return new TimeSpan(days, hours, minutes, seconds);
		}

		// -----------------------------------------------------------------------
		// Method:		RoundTimeUp
		// -----------------------------------------------------------------------
		static internal long RoundTimeUp(long RoundTime, long RoundSecs) {
			// Rounds the magnitude up to a multiple of RoundSecs and then restores the sign, so
			// negatives move away from zero: with 60, 61 gives 120, -61 gives -120 and 120 stays
			// 120. RoundSecs must be positive; 0 divides by zero.
			long RetVal = ((Math.Abs(RoundTime) + RoundSecs - 1) / RoundSecs) * RoundSecs;

			if (RoundTime >=0) {
				return RetVal;
			} else {
				return -RetVal;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		RoundTimeDown
		// -----------------------------------------------------------------------
		static internal long RoundTimeDown(long RoundTime, long RoundSecs) {
			// Rounds the magnitude down, toward zero: with 60, 119 gives 60 and -119 gives -60.
			long RetVal = (Math.Abs(RoundTime) / RoundSecs) * RoundSecs;
			if (RoundTime >=0) {
				return RetVal;
			} else {
				return -RetVal;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		GetNowAsDTRoundedDown
		// -----------------------------------------------------------------------
		static internal DateTime GetNowAsDTRoundedDown(long RoundSecs) {
			// round Now down to nearest RoundSecs seconds
			DateTime Now = DateTime.Now;
			// Whole seconds since the start of the tick epoch; a RoundSecs that divides a day,
			// such as 300, aligns to clock time. The difference added back is zero or negative and
			// only moves whole seconds, so 10:07:42.5 with 300 becomes 10:05:00.5, keeping the
			// fraction.
			long Secs = (Now.Ticks / TimeSpan.TicksPerSecond);
			long NowRoundDown = RoundTimeDown(Secs, RoundSecs);
			return Now.AddSeconds(NowRoundDown - Secs);
		}

		// -----------------------------------------------------------------------
		// Method:		TruncateDT2WholeMinutes
		// -----------------------------------------------------------------------
		static internal DateTime TruncateDT2WholeMinutes(DateTime dateTime) {
			// Removes every tick below a whole minute: 10:07:42.5 becomes 10:07:00.
			return dateTime.AddTicks(-(dateTime.Ticks % TimeSpan.TicksPerMinute));
		}

		// -----------------------------------------------------------------------
		// Method:		DateTime2DayStart
		// -----------------------------------------------------------------------
		static internal DateTime DateTime2DayStart(DateTime dateTime) {
			return dateTime.Date;
		}

		// -----------------------------------------------------------------------
		// Method:		DateTime2SqlString
		// -----------------------------------------------------------------------
		static internal string DateTime2SqlString(DateTime dateTime) {
			// The sortable pattern is the same yyyy-MM-ddTHH:mm:ss layout in every culture, so the
			// text does not depend on user settings.
			return dateTime.ToString(m_CultureInfo.DateTimeFormat.SortableDateTimePattern);
		}

		// -----------------------------------------------------------------------
		// Method:		ComputeTransSerPrice
		// -----------------------------------------------------------------------
		// TransMode Normal    => Cli, Proj, Ser
		// TransMode Plan      => Cli, Proj, Ser
		// TransMode Template  => Cli, Proj, Ser
		static internal void ComputeTransSerPrice(
			SqlCeResultSet m_RSCli,
			SqlCeResultSet m_RSSer,
			SqlCeResultSet m_RSProj,
			ref string PriceRet,
			ref string DiscountRet) {

			// Both start at zero; when the service price ID is 'A' they are returned unchanged and
			// formatted as zero.
			FixedDecimal Price = (FixedDecimal) new decimal(0, 0, 0, false, m_DecAcc);
			FixedDecimal Discount = (FixedDecimal) new decimal(0, 0, 0, false, m_DecAcc);

			// Column 23 of the service row holds the price ID; only its first character is used,
			// 'A' skips all lookups, 'T' enables fixed project and client prices, and an empty
			// string throws on the index.
			string PriceID = m_RSSer.GetString(23);
			char chPriceID = PriceID[0];
			if (chPriceID != 'A') {	// if not manual
				int PriceList = -1;
				bool IsSet = false;
				bool IsSetDiscount = false;
				// 1. priority: ser.CatPrice = 1
				if (m_RSSer.GetBoolean(6)) {
					// Marks the price as decided without assigning it, so it stays zero and every
					// later price step is skipped; the discount steps still run.
					IsSet = true;
				}
				if (! IsSet) {
// 2. priority: proj.price > 0,  ser.CatPrice = 0, T?=1, A?=0 (?=B|S)
					FixedDecimal ProjPrice = (FixedDecimal) m_RSProj.GetDecimal(37);
					// A nonzero project price wins for 'T'; otherwise, if the project's list flag
					// in column 10 is set, its price list number is taken from column 39.
					if ((chPriceID == 'T') && ((decimal) ProjPrice != new decimal(0, 0, 0, false, m_DecAcc))) {
						Price = ProjPrice;
						IsSet = true;
					} else if (m_RSProj.GetBoolean(10)) {	// ProjTypeUseList
						PriceList = m_RSProj.GetByte(39);	// ProjPriceList
					}
					// A nonzero project discount from column 38 applies for any price ID except
					// 'A'.
					FixedDecimal ProjDiscount = (FixedDecimal) m_RSProj.GetDecimal(38);
					if ((decimal) ProjDiscount != new decimal(0, 0, 0, false, m_DecAcc)) {
						Discount = ProjDiscount;
						IsSetDiscount = true;
					}
				}

// 3. priority: cli.price > 0 (T=1, Else=0)
				FixedDecimal CliPrice = (FixedDecimal) m_RSCli.GetDecimal(59);
				if ((chPriceID == 'T') && (! IsSet) && ((decimal) CliPrice != new decimal(0, 0, 0, false, m_DecAcc))) {
					Price = CliPrice;
					IsSet = true;
				}
// 3.5. priority: cli.CliPriceList?
				if (PriceList == -1) {
					PriceList = m_RSCli.GetByte(64);
				}
				// When the project gave no discount, the client discount from column 63 is taken
				// even if it is zero.
				if (! IsSetDiscount) {
					Discount = (FixedDecimal) m_RSCli.GetDecimal(63);
					IsSetDiscount = true;
				}
// 4. priority: ser.PriceList# (A?=0|S?=0|T?=0|B?=0)
				if (! IsSet) {
					// List numbers outside 0 to 4 fall back to list 0.
					if (PriceList < 0 || PriceList >= 5) {
						PriceList = 0;
					}
					// Service price columns 25 to 29 hold lists 0 to 4: list 2 reads column 27,
					// and list 7 falls back to column 25.
					Price = (FixedDecimal) m_RSSer.GetDecimal(25 + PriceList);
					IsSet = true;
				}
			}

			// Price uses the culture's currency format; the discount uses the fixed-point "f"
			// format.
			PriceRet = Decimal2CurrencyString(Price);
			DiscountRet = Discount.ToString("f");
		}

		// -----------------------------------------------------------------------
		// Method:		HasKeyBoard
		// -----------------------------------------------------------------------
		static public bool HasKeyBoard {
			get {
				return m_HasKeyBoard;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		HasPhone
		// -----------------------------------------------------------------------
		static internal bool HasPhone {
			// Reflects the result of the FindPhone probe at startup.
			get { return m_ThePhone != null; }
		}

		// -----------------------------------------------------------------------
		// Method:		Talk
		// -----------------------------------------------------------------------
		static internal void Talk(string Number) {
			// Does nothing without a phone; the number is passed with a trailing NUL character,
			// and failures are shown rather than thrown.
			try {
				if (m_ThePhone != null) {
					m_ThePhone.Talk(Number + "\0");
				}
			} catch (Exception excep) {
				ShowException(excep);
			}
		}

		// -----------------------------------------------------------------------
		// Method:		FindPhone
		// -----------------------------------------------------------------------
		static private void FindPhone() {
			// Probes telephony by creating the phone object and calling Talk with an empty number;
			// any exception leaves m_ThePhone null, so HasPhone is false.
			try {
				m_ThePhone = new Microsoft.WindowsMobile.Telephony.Phone();
				m_ThePhone.Talk("");
			} catch (Exception) {
				m_ThePhone = null;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		SendSMS
		// -----------------------------------------------------------------------
		static internal void SendSMS(string Number) {
			// Opens the compose form with the recipient filled in and an empty body; only
			// SmsException is caught, so other exceptions reach the caller.
			try {
				Microsoft.WindowsMobile.PocketOutlook.SmsMessage SMS =
					new Microsoft.WindowsMobile.PocketOutlook.SmsMessage(Number, string.Empty);
				Microsoft.WindowsMobile.PocketOutlook.MessagingApplication.DisplayComposeForm(SMS);
			} catch (Microsoft.WindowsMobile.PocketOutlook.SmsException excep) {
				ShowException(excep);
			}
		}

		// -----------------------------------------------------------------------
		// Method:		SendMail
		// -----------------------------------------------------------------------
		static internal void SendMail(string Name, string Address) {
			// Opens the compose form with one recipient; any exception is shown instead of being
			// thrown.
			try {
				Microsoft.WindowsMobile.PocketOutlook.EmailMessage Email =
					new Microsoft.WindowsMobile.PocketOutlook.EmailMessage();
				Microsoft.WindowsMobile.PocketOutlook.Recipient Dest =
					new Microsoft.WindowsMobile.PocketOutlook.Recipient(Name, Address);
				Email.To.Add(Dest);
				Microsoft.WindowsMobile.PocketOutlook.MessagingApplication.DisplayComposeForm(Email);
			} catch (System.Exception excep) {
				ShowException(excep);
			}
		}

		// -----------------------------------------------------------------------
		// Method:		Encrypt
		// -----------------------------------------------------------------------
		static internal void Encrypt(string clearText, out int[] cryptCode) {
			// XORs each character with the key character at the same position modulo the key
			// length; with a three-character key, the fourth character uses key character one
			// again. Produces one int per input character.
			int l = clearText.Length;
			int c = m_cdc.Length;

			cryptCode = new int[l];

			int j = 0;
			for (int i = 0; i < l; ++i) {
				cryptCode[i] = clearText[i] ^ m_cdc[j];
				if (++ j == c) {
					j = 0;	// zero it
				}
			}
		}

		// -----------------------------------------------------------------------
		// Method:		Decrypt
		// -----------------------------------------------------------------------
		static internal void Decrypt(int[] cryptCode, StringBuilder clearText) {
			// Applying the same XOR with the same key restores the text, so this inverts Encrypt;
			// the builder is cleared first and grown to the needed capacity.
			int l = cryptCode.Length;
			int c = m_cdc.Length;

			clearText.Length = 0;
			if (clearText.Capacity < l) {
				clearText.Capacity = l;
			}

			int j = 0;
			for (int i = 0; i < l; ++i) {
				clearText.Append((char) (cryptCode[i] ^ m_cdc[j]));
				if (++ j == c) {
					j = 0;	// zero it
				}
			}
		}

		// -----------------------------------------------------------------------
		// Method:		GetCode
		// -----------------------------------------------------------------------
		static internal void GetCode(StringBuilder retCode) {
			// The code is stored as decimal integers separated by single spaces, one per encrypted
			// character; a setting without data leaves retCode empty.
			retCode.Length = 0;
			string CodeStr = GetSettingAsString(PersistKeyEnum.KEY_CODE);
			if (FieldBase.HasData(CodeStr)) {
				string[] strArray = CodeStr.Split(new char[] { ' ' });
				int l = strArray.Length;
				int[] CodeArray = new int[l];
				for (int i = 0; i < l; ++ i) {
					// Each piece is parsed with Convert.ToInt16, which throws on non-numeric text
					// or values beyond the short range.
					CodeArray[i] = Convert.ToInt16(strArray[i]);
				}
				TTSystem.Decrypt(CodeArray, retCode);
			}
		}

		// -----------------------------------------------------------------------
		// Method:		SetCode
		// -----------------------------------------------------------------------
		static internal void SetCode(string newCode) {
			// Builds the space-separated list in the shared m_TmpBuffer and persists it through
			// SetSetting, which raises Dirty.
			m_TmpBuffer.Length = 0;

			int[] CodeArray;
			TTSystem.Encrypt(newCode, out CodeArray);
			int l = CodeArray.Length;
			for (int i = 0; i < l; ++ i) {
				if (i > 0) {
					m_TmpBuffer.Append(@" ");
				}
				m_TmpBuffer.Append(CodeArray[i]);
			}

			TTSystem.SetSetting(PersistKeyEnum.KEY_CODE, m_TmpBuffer.ToString());
		}
		#endregion User preferences

		internal static PersistKeyEnum FirstTermKey {
			get { return m_FirstTermKey; }
		}

		internal static PersistKeyEnum LastTermKey {
			get { return m_LastTermKey; }
		}

		/// <summary>
		/// Pairs a store key name with its default value; being a struct, each element is copied
		/// when passed to SetValue.
		/// </summary>
		internal struct PersistKeyData {
			private string m_Key;
			private string m_Value;

			internal PersistKeyData(string Key, string Value) {
				m_Key = Key;
				m_Value = Value;
			}

			internal string Key {
				get { return m_Key; }
			}

			internal string Value {
				get { return m_Value; }
				set { m_Value = value; }
			}
		}
		#region Emp

		static TableEmp m_tableEmp;
		/// <summary>
		/// -1 until LoadSettings reads KEY_EMPNR, whose default is 1.
		/// </summary>
		static long m_EmpNr = -1;
		/// <summary>
		/// 60 until EmpUpdate replaces it with the employee's rounding minutes times 60.
		/// </summary>
		static long m_EmpRoundSeconds = 60;
		static FixedDecimal m_EmpTotalCost;
		static string m_EmpInit;
		static string m_EmpEmpNr;
		static string m_EmpName;
		/// <summary>
		/// Bit mask tested by EmpHasCode and changed by EmpSetCode and EmpUpdate.
		/// </summary>
		static long m_EmpCode = 0;

		// -----------------------------------------------------------------------
		// Method:		EmpUpdate
		// -----------------------------------------------------------------------
		static internal void EmpUpdate(SqlCeResultSet resultSet) {
			// Initials are trimmed of trailing spaces; a null column gives an empty string.
			if (! resultSet.IsDBNull(TableEmp.EDIT_INIT)) {
				string InitStr = resultSet.GetString(TableEmp.EDIT_INIT);
				m_EmpInit = InitStr.TrimEnd(new char[] { ' ' });
			} else {
				m_EmpInit = string.Empty;
			}
			m_EmpName = resultSet.GetString(TableEmp.EDIT_NAME);
			m_EmpEmpNr = resultSet.GetString(TableEmp.EDIT_EMPNR);
			// Total cost is the sum of the employee's costs and salary columns.
			m_EmpTotalCost = (FixedDecimal) (resultSet.GetDecimal(TableEmp.EDIT_COSTS) +
					resultSet.GetDecimal(TableEmp.EDIT_SALARY));
			// The rounding step is stored in minutes: 15 gives 900 seconds.
			m_EmpRoundSeconds = resultSet.GetByte(TableEmp.EDIT_TRANS_ROUND) * 60;
			// long.MaxValue sets every bit except the sign bit; clearing 0x10000 then leaves that
			// one bit off, so EmpHasCode is false only for codes made up of that bit alone.
			m_EmpCode = long.MaxValue;	// allow all restrictions
			m_EmpCode &= ~0x10000L;
		}

		// -----------------------------------------------------------------------
		// Method:		CheckDBVersionAndEmpFind
		// -----------------------------------------------------------------------
		static internal bool CheckDBVersionAndEmpFind() {
			// Runs the database upgrade first and returns false without reading anything if it
			// fails; otherwise loads the employee numbered m_EmpNr into the Emp fields.
			bool IsOK = false;
			SqlCeResultSet resultSet = null;
			if (DBTask.DBUpgrade()) {
				// find emp
				DBTask dbTask = new DBTask();
				try {
					IsOK = dbTask.RecordEdit(null, m_tableEmp, m_EmpNr,
						ref resultSet,
						false, false, false, false, null);
					if (IsOK) {
						TTSystem.EmpUpdate(resultSet);
					}
				} finally {
					// The result set and connection are released in finally, so they are closed
					// even when RecordEdit or EmpUpdate throws.
					if (resultSet != null) {
						resultSet.Dispose();
					}
					dbTask.ConnClose();
				}
			}
			return IsOK;
		}

		internal static TableEmp TableEmp {
			get { return m_tableEmp; }
		}

		internal static long EmpNr {
			get { return m_EmpNr; }
		}

		internal static long EmpRoundSeconds {
			get { return m_EmpRoundSeconds; }
		}

		internal static FixedDecimal EmpTotalCost {
			get { return m_EmpTotalCost; }
		}

		internal static string EmpInit {
			get { return m_EmpInit; }
		}

		internal static string EmpEmpNr {
			get { return m_EmpEmpNr; }
		}

		internal static string EmpName {
			get { return m_EmpName; }
		}

		// -----------------------------------------------------------------------
		// Method:		EmpHasCode
		// -----------------------------------------------------------------------
		static internal bool EmpHasCode(long Code) {
			// True when any bit of Code is also set in the mask: with the mask from EmpUpdate,
			// 0x10001 is true because bit 0 is set, while 0x10000 alone is false.
			if ((m_EmpCode & Code) == 0) {
				return false;
			}
			return true;
		}

		// -----------------------------------------------------------------------
		// Method:		EmpSetCode
		// -----------------------------------------------------------------------
		static internal void EmpSetCode(long Code, bool State) {
			// Sets or clears every bit of Code in the mask; other bits are left alone.
			if (State) {
				m_EmpCode |= Code;
			} else {
				m_EmpCode &= ~Code;
			}
		}
		#endregion Emp

		// -----------------------------------------------------------------------
		// Method:		SetTimeTrackControlsStaticProps
		// -----------------------------------------------------------------------
		static internal void SetTimeTrackControlsStaticProps() {
			// Copies the current form color, font, resource manager, culture and patterns into
			// static members of the shared form and field classes; those classes hold what was
			// current when this runs.
			FormBase.NewBackColor = m_FormBackColor;
			FormBase.NewFont = m_Font;
			FormBase.ResMgr = m_ResourceManager;
			FieldBase.CultureInfo = m_CultureInfo;
			FieldCurrency.CurrencyPattern = m_CurrencyPattern;
			NoDatePicker.DatePattern = m_CultureInfo.DateTimeFormat.ShortDatePattern;
			FieldDateTime.DateTimePattern = m_DateTimeNoSecondsPattern;
			FieldElapsedTime.TimeSeparator = m_TimeSeparator;
		}

		#region Settings

		// -----------------------------------------------------------------------
		// Method:		SetSetting for string keys
		// -----------------------------------------------------------------------
		static internal void SetSetting(PersistKeyEnum keyEnum, string Value) {
			// Only updates the in-memory store and raises Dirty; nothing reaches disk until
			// SaveSettings.
			PersistentSettings.SetValue(m_PersistKeyData[(int) keyEnum].Key, Value);
			m_Dirty = true;
		}

		// -----------------------------------------------------------------------
		// Method:		SetSetting for bool keys
		// -----------------------------------------------------------------------
		static internal void SetSetting(PersistKeyEnum keyEnum, bool Value) {
			// Booleans are stored as "1" or "0", matching how GetSettingAsBool reads them.
			PersistentSettings.SetValue(m_PersistKeyData[(int) keyEnum].Key, Value ? "1" : "0");
			m_Dirty = true;
		}

		// -----------------------------------------------------------------------
		// Method:		GetSettingDefault
		// -----------------------------------------------------------------------
		static internal string GetSettingDefault(PersistKeyEnum keyEnum) {
			// Returns the built-in default regardless of any stored value.
			return (m_PersistKeyData[(int) keyEnum].Value);
		}

		// -----------------------------------------------------------------------
		// Method:		GetSettingAsString
		// -----------------------------------------------------------------------
		static internal string GetSettingAsString(PersistKeyEnum keyEnum) {
			// Falls back to the default only when the key is absent; a stored empty string is
			// returned as is.
			string Value = PersistentSettings.GetValue(m_PersistKeyData[(int) keyEnum].Key);
			if (Value == null) {
				Value = m_PersistKeyData[(int) keyEnum].Value;
			}
			return (Value);
		}

		// -----------------------------------------------------------------------
		// Method:		GetSettingAsInt64
		// -----------------------------------------------------------------------
		static private long GetSettingAsInt64(PersistKeyEnum keyEnum) {
			// Convert.ToInt64 throws FormatException on non-numeric text, whether stored or
			// default.
			string Value = PersistentSettings.GetValue(m_PersistKeyData[(int) keyEnum].Key);
			if (Value == null) {
				Value = m_PersistKeyData[(int) keyEnum].Value;
			}
			return (Convert.ToInt64(Value));
		}

		// -----------------------------------------------------------------------
		// Method:		GetSettingAsBool
		// -----------------------------------------------------------------------
		static internal bool GetSettingAsBool(PersistKeyEnum keyEnum) {
			// Any nonzero integer reads as true and "0" as false; non-numeric text throws.
			string Value = PersistentSettings.GetValue(m_PersistKeyData[(int) keyEnum].Key);
			if (Value == null) {
				Value = m_PersistKeyData[(int) keyEnum].Value;
			}
			return (!(Convert.ToInt32(Value) == 0));
		}

		// -----------------------------------------------------------------------
		// Method:		LoadSettings
		// -----------------------------------------------------------------------
		static public bool LoadSettings() {
			// Loads the file over the current store, replacing matching keys and keeping the
			// others, then refreshes the cached preferences; it returns true whether or not the
			// file existed.
			PersistentSettings.Load(m_HomePath);

			m_EmpNr = GetSettingAsInt64(PersistKeyEnum.KEY_EMPNR);

			// The stored size is read as a whole number and passed to the Font constructor as its
			// size.
			m_Font = new Font(GetSettingAsString(PersistKeyEnum.KEY_FONTNAME),
			    GetSettingAsInt64(PersistKeyEnum.KEY_FONTSIZE), FontStyle.Regular);
			m_ShowDayNames = GetSettingAsBool(PersistKeyEnum.KEY_SHOWDAYNAMES);
			m_TimerOnNew = GetSettingAsBool(PersistKeyEnum.KEY_TIMERONNEW);
			m_DecTimes = GetSettingAsBool(PersistKeyEnum.KEY_DECTIMES);
			m_TabOnUpDown = GetSettingAsBool(PersistKeyEnum.KEY_TABONUPDOWN);
			m_AutoSetMeter = GetSettingAsBool(PersistKeyEnum.KEY_AUTOSETMETER);
			return true;
		}

		// -----------------------------------------------------------------------
		// Method:		SaveSettings
		// -----------------------------------------------------------------------
		static internal void SaveSettings() {
			// Writes the whole store to the settings file, then clears Dirty.
			PersistentSettings.Save();
			m_Dirty = false;
		}

		// -----------------------------------------------------------------------
		// PersistentSettings Class
		// -----------------------------------------------------------------------
		private static class PersistentSettings {
			/// <summary>
			/// The file layout is a timetrackmobile root, one settings child and one set element
			/// per entry carrying key and value attributes.
			/// </summary>
			private const string m_rootNodeTag = @"timetrackmobile";
			private const string m_settingsTag = @"settings";
			private const string m_setTag = @"set";
			private const string m_keyTag = @"key";
			private const string m_valueTag = @"value";

			/// <summary>
			/// Set replaces any existing value, so each key holds exactly one value.
			/// </summary>
			static System.Collections.Specialized.NameValueCollection m_settings;
			static string m_settingsPath;

			static PersistentSettings() {
				m_settings = new System.Collections.Specialized.NameValueCollection();
			}

			internal static bool Load(string HomePath) {
				bool IsOK = false;
				// Fixed file name in the home path; Save writes to this path, so Load must have
				// run before Save.
				m_settingsPath = HomePath + @"\ttmo.xml";

				if (File.Exists(m_settingsPath)) {
					XmlDocument doc = new XmlDocument();
					// With no resolver, no external resources are fetched while the file is
					// parsed.
					doc.XmlResolver = null;
					doc.Load(m_settingsPath);
					XmlElement root = doc.DocumentElement;
					// process children
					XmlNodeList nodeList = root.ChildNodes.Item(0).ChildNodes;
					for (int i = 0; i < nodeList.Count; ++ i) {
						XmlNode node = nodeList.Item(i);
						PersistentSettings.SetValue(node.Attributes[m_keyTag].Value, node.Attributes[m_valueTag].Value);
					}
					doc = null;
					IsOK = true;
				}
				return IsOK;
			}

			// -----------------------------------------------------------------------
			// Method:		Save
			// -----------------------------------------------------------------------
			internal static void Save() {
				// Rewrites the file from scratch with every entry in the store; encodedString is a
				// buffer reused by XmlHelper for each value.
				StringBuilder encodedString = new StringBuilder(100);
				XmlTextWriter xtw = null;
				try {
					xtw = new XmlTextWriter(m_settingsPath, System.Text.Encoding.UTF8);
					xtw.WriteStartDocument();

					xtw.WriteStartElement(m_rootNodeTag);
					xtw.WriteStartElement(m_settingsTag);

					for (int i = 0; i < m_settings.Count; ++ i) {
						xtw.WriteStartElement(m_setTag);
						xtw.WriteStartAttribute(m_keyTag, string.Empty);
						// The key is written raw without encoding, so key names must not contain
						// quotes, ampersands or angle brackets; only the value is encoded.
						xtw.WriteRaw(m_settings.GetKey(i));
						xtw.WriteEndAttribute();
						xtw.WriteStartAttribute(m_valueTag, string.Empty);
						xtw.WriteRaw(XmlHelper.HtmlEncode(m_settings.Get(i), encodedString));
						xtw.WriteEndAttribute();
						xtw.WriteEndElement();
					}

					xtw.WriteEndElement();
					xtw.WriteEndElement();
				} finally {
					if (xtw != null) {
						// The writer is closed in finally, even when writing throws.
						xtw.Close();
					}
				}
			}

			// -----------------------------------------------------------------------
			// Method:		GetValue
			// -----------------------------------------------------------------------
			internal static string GetValue(string KeyName) {
				// Returns null when the key is absent, which the GetSettingAs methods turn into
				// the default.
				return m_settings.Get(KeyName);
			}

			// -----------------------------------------------------------------------
			// Method:		SetValue
			// -----------------------------------------------------------------------
			internal static void SetValue(string KeyName, string Value) {
				m_settings.Set(KeyName, Value);
			}

			// -----------------------------------------------------------------------
			// Method:		SetValue
			// -----------------------------------------------------------------------
			internal static void SetValue(PersistKeyData KeyData) {
				m_settings.Set(KeyData.Key, KeyData.Value);
			}
		}
		#endregion Settings

		#region Localization

		/// <summary>
		/// Resource manager that reads strings from the application resources and replaces |TERM|
		/// placeholders with the user's terminology from the settings store.
		/// </summary>
		internal class TTResourceManager : ResourceManager {
			private StringBuilder m_Buffer;

			// -----------------------------------------------------------------------
			// Constructor
			// -----------------------------------------------------------------------
			internal TTResourceManager() {
				m_Buffer = new StringBuilder(100);
			}

			// -----------------------------------------------------------------------
			// Method:		GetString
			// -----------------------------------------------------------------------
			public override string GetString(string ResName) {
				// A null culture means the current UI culture; a missing resource comes back null
				// and ReplaceTerm turns it into an empty string.
				string ResStr = Properties.Resources.ResourceManager.GetString(ResName, null);
				ResStr = ReplaceTerm(ResStr);
				return ResStr;
			}

			// -----------------------------------------------------------------------
			// Method:		ReplaceTerm
			// -----------------------------------------------------------------------
			private string ReplaceTerm(string ResStr) {
				// Copies the text, replacing each bar-delimited key with its stored value: "New
				// |PROJSING|" becomes "New Projekt" with the defaults. A dash right after the
				// closing bar lowercases the value and is consumed, so "|CLISING|-s" gives
				// "kontakts". A key with no data gives ???, and a bar with no partner is dropped
				// while the rest is copied.
				if (ResStr != null) {
					m_Buffer.Length = 0;
					int l = ResStr.Length;
					for (int i = 0; i < l; ++ i) {
						// look for start '|'
						if (ResStr[i] == '|') {
							// look for end '|'
							for (int j = i + 1; j < l; ++j) {
								if (ResStr[j] == '|') {
									// now test for '-'
									bool DoLowerCase = (j + 1 < l) && (ResStr[j + 1] == '-');
									// The key includes both bars, matching how m_PersistKeyData
									// spells the term keys.
									string Key = ResStr.Substring(i, j - i + 1);
									string NewVal = PersistentSettings.GetValue(Key);
									if (! FieldBase.HasData(NewVal)) {
										m_Buffer.Append("???");
									} else if (DoLowerCase) {
										m_Buffer.Append(NewVal.ToLower());
									} else {
										m_Buffer.Append(NewVal);
									}
									if (DoLowerCase) {
										++ j;
									}
									// Resumes after the closing bar, or after the dash, once the
									// outer loop increments i.
									i = j;
									break;
								}
							}
						} else {
							m_Buffer.Append(ResStr[i]);
						}
					}
					ResStr = m_Buffer.ToString();
				} else {
					ResStr = string.Empty;
				}
				return ResStr;
			}
		}

		// resource manager
		static TTResourceManager m_ResourceManager;

		// pattern for dates used for displaying dates without year
		static string m_UltraShortDatePattern;

		// pattern for dates including hours and minutes but no seconds, 0-padded
		static string m_DateTimeNoSecondsPattern;

		// pattern for smallest possible datetime pattern, for instance "H:mm"
		static string m_UltraShortTimePattern;

		// separator between hour and min
		static string m_TimeSeparator;

		// pattern for currency, currently only "c"
		static string m_CurrencyPattern;

		// the decimal separator char
		static string m_DecimalSeparator;

		// the culture info used
		static CultureInfo m_CultureInfo;

		// setup different cultps
		static internal CultureInfo Culture {
			get { return m_CultureInfo; }
			// Changes only the culture object; derived patterns and the values copied into the
			// controls stay as they were until SetCultureSpecifics and
			// SetTimeTrackControlsStaticProps run again.
			set {
				m_CultureInfo = value;
			}
		}

		// ---------------------------------------------------------------------
		// Method:		UltraShortDatePattern
		// ---------------------------------------------------------------------
		static internal string UltraShortDatePattern {
			get { return m_UltraShortDatePattern; }
		}

		// ---------------------------------------------------------------------
		// Method:		ShortDatePattern
		// ---------------------------------------------------------------------
		static internal string ShortDatePattern {
			get { return m_CultureInfo.DateTimeFormat.ShortDatePattern; }
		}

		// ---------------------------------------------------------------------
		// Method:		DateTimeNoSecondsPattern
		// ---------------------------------------------------------------------
		static internal string DateTimeNoSecondsPattern {
			get { return m_DateTimeNoSecondsPattern; }
			set { m_DateTimeNoSecondsPattern = value; }
		}

		// ---------------------------------------------------------------------
		// Method:		UltraShortTimePattern
		// ---------------------------------------------------------------------
		static internal string UltraShortTimePattern {
			get { return m_UltraShortTimePattern; }
		}

		// ---------------------------------------------------------------------
		// Method:		TimeSeparator
		// ---------------------------------------------------------------------
		static internal string TimeSeparator {
			get { return m_TimeSeparator; }
		}

		// ---------------------------------------------------------------------
		// Method:		CurrencyPattern
		// ---------------------------------------------------------------------
		static internal string CurrencyPattern {
			get { return m_CurrencyPattern; }
			set { m_CurrencyPattern = value; }
		}

		// ---------------------------------------------------------------------
		// Method:		DecimalSeparator
		// ---------------------------------------------------------------------
		static internal string DecimalSeparator {
			get { return m_DecimalSeparator; }
		}

		// ---------------------------------------------------------------------
		// Method:		CurrencyString2Decimal
		// ---------------------------------------------------------------------
		static internal FixedDecimal CurrencyString2Decimal(string Value) {
			// Accepts currency symbols, thousands separators, whitespace, leading or trailing
			// signs and parentheses; a null provider means the current culture.
			return FixedDecimal.Parse(Value,
				NumberStyles.AllowCurrencySymbol |
				NumberStyles.AllowDecimalPoint |
				NumberStyles.AllowLeadingSign |
				NumberStyles.AllowLeadingWhite |
				NumberStyles.AllowParentheses |
				NumberStyles.AllowThousands |
				NumberStyles.AllowTrailingSign |
				NumberStyles.AllowTrailingWhite, null);
		}

		// ---------------------------------------------------------------------
		// Method:		Decimal2CurrencyString
		// ---------------------------------------------------------------------
		static internal string Decimal2CurrencyString(FixedDecimal Value) {
			// Formats with the "c" pattern set by SetCultureSpecifics and the number format of
			// m_CultureInfo.
			return Value.ToString(m_CurrencyPattern, m_CultureInfo.NumberFormat);
		}

		// ---------------------------------------------------------------------
		// Method:		SetCultureSpecifics
		// ---------------------------------------------------------------------
		static internal void SetCultureSpecifics() {
			// 1. find m_UltraShortDatePattern, remove preceding day separator
			m_TmpBuffer.Length = 0;
			// Every 'y' is removed; the separator next to the year is then removed too, the one
			// after it when the year comes first. "yyyy-MM-dd" becomes "MM-dd" and "dd.MM.yyyy"
			// becomes "dd.MM".
			m_TmpBuffer.Append(m_CultureInfo.DateTimeFormat.ShortDatePattern);

			// look for 'y'
			int YearSepIndex = -1;
			for (int i = 0; i < m_TmpBuffer.Length; ++ i) {
				if (m_TmpBuffer[i] == 'y') {
					if (i == 0) {
						YearSepIndex = 0;
					} else {
						YearSepIndex = i - 1;
					}
					m_TmpBuffer.Remove(i, 1);
					-- i;
				}
			}
			if (YearSepIndex != -1) {	// if found remove char
				m_TmpBuffer.Remove(YearSepIndex, 1);
			}
			m_UltraShortDatePattern = m_TmpBuffer.ToString();

			// 2. find m_UltraShortTimePattern, remove preceding containing second separator
			// NOTE may not work for all cultures !!
			m_TmpBuffer.Length = 0;
			// At the first 't' after position 0, the character before it becomes 't' and
			// everything from the 't' on is cut: "h:mm tt" becomes "h:mmt". A pattern without 't',
			// such as "HH:mm", is kept unchanged.
			m_TmpBuffer.Append(m_CultureInfo.DateTimeFormat.ShortTimePattern);
			for (int i = 0; i < m_TmpBuffer.Length; ++ i) {
				if (m_TmpBuffer[i] == 't') {
					if (i >= 1) {
						m_TmpBuffer[i - 1] = 't';
						m_TmpBuffer.Length = i;
						break;
					}
				}
			}
			m_UltraShortTimePattern = m_TmpBuffer.ToString();

			// 3. find m_DateTimeNoSecondsPattern
			m_TmpBuffer.Length = 0;
			// Four-digit years are shortened to two and the time follows after two spaces:
			// "yyyy-MM-dd" and "HH:mm" give "yy-MM-dd  HH:mm".
			m_TmpBuffer.Append(m_CultureInfo.DateTimeFormat.ShortDatePattern.Replace("yyyy", "yy"));
			m_TmpBuffer.Append(@"  ");
			m_TmpBuffer.Append(m_UltraShortTimePattern);
			m_DateTimeNoSecondsPattern = m_TmpBuffer.ToString();

			// 4. time separator
			m_TimeSeparator = m_CultureInfo.DateTimeFormat.TimeSeparator;

			// 5. get decimal separator
			m_DecimalSeparator = m_CultureInfo.NumberFormat.CurrencyDecimalSeparator;

			// 6. currency pattern
			m_CurrencyPattern = "c";

			// Feeds FirstDayOfWeek and the week numbering in GetWeekOfYear.
			m_FirstDayOfWeek = m_CultureInfo.DateTimeFormat.FirstDayOfWeek;
		}

		// -----------------------------------------------------------------------
		// Method:		ResourceManager
		// -----------------------------------------------------------------------
		static internal TTResourceManager ResourceManager {
			get {
				return m_ResourceManager;
			}
		}
		#endregion Localization

		// -----------------------------------------------------------------------
		// Method:		GetProgramName
		// -----------------------------------------------------------------------
		static internal string GetProgramName() {
			return m_ProgramName;
		}

		// -----------------------------------------------------------------------
		// Method:		GetVersion
		// -----------------------------------------------------------------------
		static internal string GetVersion() {
			// Full four-part version of the running assembly.
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		// -----------------------------------------------------------------------
		// Method:		ShowException
		// -----------------------------------------------------------------------
		static internal void ShowException(Exception excep) {
			// Shows nothing while m_TmpBuffer is still null during early setup; SQL Server CE
			// errors go to DBTask.ShowSqlError, out-of-memory shows a fixed resource text instead
			// of the exception message, and anything else shows its message.
			if (m_TmpBuffer != null) {
				SqlCeException exSql = excep as SqlCeException;
				if (exSql != null) {
					DBTask.ShowSqlError(exSql);
				} else {
					m_TmpBuffer.Length = 0;
					OutOfMemoryException exMem = excep as OutOfMemoryException;
					if (exMem != null) {
						m_TmpBuffer.Append(Properties.Resources.strOutOfMemory);
					} else {
						m_TmpBuffer.Append(excep.Message);
					}
					WarnBoxOnlyOK(m_TmpBuffer.ToString());
				}
			}
		}

		#region Execute

		/// <summary>
		/// Values index ExecuteStrings, so the two must stay in the same order; Execute(string)
		/// only ever chooses HTTP, EMAIL or FTP.
		/// </summary>
		internal enum EXECUTE_TYPE {
			EXECUTE_HTTP = 0,
			EXECUTE_EMAIL,
			EXECUTE_FTP,
			EXECUTE_FILE,
		};

		static string[] ExecuteStrings = new string[] { @"http://", @"mailto:", @"ftp://", @"file://" };

		// -----------------------------------------------------------------------
		// Method:		Execute
		// -----------------------------------------------------------------------
		static internal void Execute(string str, EXECUTE_TYPE ExecType) {
			// Does nothing for text without data; the prefixed text has backslashes turned into
			// slashes and is wrapped in double quotes, and any failure to start the process is
			// shown instead of thrown.
			try {
				if (FieldBase.HasData(str)) {
					// Mono cannot shell-execute here: the desktop's opener gets the URL or file (paths with '/').
					System.Diagnostics.Process.Start("xdg-open", "\"" + ExecutePrependProtocol(str, ExecType).Replace('\\', '/') + "\"");
				}
			} catch (Exception excep) {
				ShowException(excep);
			}
		}

		private static string ExecutePrependProtocol(string str, EXECUTE_TYPE ExecType) {
			// Text lacking the prefix for its type gets it in front; text already starting with
			// it, in any letter case, is left as is.
			if (! str.StartsWith(ExecuteStrings[(int) ExecType], StringComparison.CurrentCultureIgnoreCase)) {
				str = ExecuteStrings[(int) ExecType] + str;
			}
			return str;
		}

		// -----------------------------------------------------------------------
		// Method:		Execute
		// -----------------------------------------------------------------------
		static internal void Execute(string str) {
			if (FieldBase.HasData(str)) {
				EXECUTE_TYPE ExecType = EXECUTE_TYPE.EXECUTE_HTTP;
				if (str.StartsWith(@"mailto:", StringComparison.CurrentCultureIgnoreCase)) {
					ExecType = EXECUTE_TYPE.EXECUTE_EMAIL;
				} else if (str.StartsWith(@"ftp://", StringComparison.CurrentCultureIgnoreCase)) {
					ExecType = EXECUTE_TYPE.EXECUTE_FTP;
				}
				Execute(str, ExecType);
			}
		}
		#endregion Execute

		#region Dialogs

		// -----------------------------------------------------------------------
		// Method:		QBoxYesNo
		// -----------------------------------------------------------------------
		static internal bool QBoxYesNo(string msg) {
			// Button1, Yes, is the default; returns true only for Yes.
			return MessageBox.Show(msg, GetProgramName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1) == DialogResult.Yes;
		}

		// -----------------------------------------------------------------------
		// Method:		QBoxYesNoCancel
		// -----------------------------------------------------------------------
		static internal DialogResult QBoxYesNoCancel(string msg) {
			// Returns the raw result, so callers must handle Cancel as well as Yes and No.
			return MessageBox.Show(msg, GetProgramName(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1);
		}

		// -----------------------------------------------------------------------
		// Method:		WarnBoxOnlyOK
		// -----------------------------------------------------------------------
		static internal void WarnBoxOnlyOK(string msg) {
			MessageBox.Show(msg, GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
				MessageBoxDefaultButton.Button1);
		}

		// -----------------------------------------------------------------------
		// Method:		InfoBoxOnlyOK
		// -----------------------------------------------------------------------
		static internal void InfoBoxOnlyOK(string msg) {
			MessageBox.Show(msg, GetProgramName(), MessageBoxButtons.OK, MessageBoxIcon.Information,
				MessageBoxDefaultButton.Button1);
		}

		// -----------------------------------------------------------------------
		// Method:		ShowDemoBox
		// -----------------------------------------------------------------------
		static bool m_ShowingDemoBox = false;

		/// <summary>
		/// The flag stops a second box from opening while one is already showing, for example when
		/// this is reached again during the modal box; recLimit chooses the record-limit text over
		/// the upgrade text.
		/// </summary>
		static internal void ShowDemoBox(bool recLimit) {
			if (! m_ShowingDemoBox) {
				m_ShowingDemoBox = true;
				string rLMsg = recLimit ? Properties.Resources.strDemoLimit : Properties.Resources.strDemoUpgrade;
				if (QBoxYesNo(rLMsg + Properties.Resources.strDemoBuy)) {
					GotoBuyPage();
				}
				m_ShowingDemoBox = false;
			}
		}

		// -----------------------------------------------------------------------
		// Method:		GotoBuyPage
		// -----------------------------------------------------------------------
		static internal void GotoBuyPage() {
			// Opened through Execute, so a failure to launch is shown as a message rather than
			// thrown.
			TTSystem.Execute(@"http://www.shareit.com/product.html?productid=300148075");
		}

		// -----------------------------------------------------------------------
		// Method:		GotoHomePage
		// -----------------------------------------------------------------------
		static internal void GotoHomePage() {
			TTSystem.Execute(@"http://www.vendor.example/timetrackmobile.html");
		}
		#endregion Dialogs
	}

	// -----------------------------------------------------------------------
	// TIMING - time spans in seconds (see TTSystem.DAYLEN)
	// -----------------------------------------------------------------------
	static class TIMING {
		/// <summary>
		/// 30 days of 86400 seconds each, 2592000 in all.
		/// </summary>
		internal const long SECONDS_IN_30DAYS = 30 * TTSystem.DAYLEN;
	}
}
