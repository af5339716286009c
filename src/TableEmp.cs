/*
 * Provides the employee table's list and export SQL, a lazily created edit form, and EmpEdit,
 * which opens the logged-in employee's own record through a DBTask held by the table. It also
 * defines the employee edit ordinals and the emp.code permission bits. Two static classes,
 * EmpColName and CodeEntry.Code, re-expose those constants under the names the forms use.
 */
using System;

using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	//
	// Employee  Table
	// ---------------------
	internal class TableEmp : TableBase
	{
		//
		// Lists
		//
		internal const ushort LIST_NAME =		0;
		/// <summary>
		/// These are positions in m_ListSelectCommandBase; nr follows init at position 5.
		/// </summary>
		internal const ushort LIST_PHONE =		1;
		internal const ushort LIST_MOBPHONE =	2;
		internal const ushort LIST_EMAIL =		3;
		internal const ushort LIST_INIT =		4;
		private const ushort LIST_TOSTRING_STOP = 4;

		//
		//  Fixed edit index values
		//
		internal const ushort EDIT_NR =			0;
		/// <summary>
		/// Ordinals index the employee edit result set, so each must equal that column's position
		/// in the emp row.
		/// </summary>
		internal const ushort EDIT_TS =			1;
		internal const ushort EDIT_REC_STATE =	2;
		internal const ushort EDIT_SRVNR =		3;
		internal const ushort EDIT_CODE =			4;
		internal const ushort EDIT_C_EXTRA0 =		5;
		internal const ushort EDIT_C_EXTRA1 =		6;
		internal const ushort EDIT_C_EXTRA2 =		7;
		internal const ushort EDIT_C_EXTRA3 =		8;
		internal const ushort EDIT_C_EXTRA4 =		9;
		internal const ushort EDIT_C_EXTRA5 =		10;
		internal const ushort EDIT_C_EXTRA6 =		11;
		internal const ushort EDIT_C_EXTRA7 =		12;
		internal const ushort EDIT_C_EXTRA8 =		13;
		internal const ushort EDIT_C_EXTRA9 =		14;
		internal const ushort EDIT_EMPNR =		15;
		internal const ushort EDIT_NAME =			16;
		internal const ushort EDIT_INIT =			17;
		internal const ushort EDIT_DEP =			18;
		internal const ushort EDIT_HOMEDIR =		19;
		internal const ushort EDIT_PHONE =		20;
		internal const ushort EDIT_PASSWORD =		21;
		internal const ushort EDIT_SALARY =		22;
		internal const ushort EDIT_COSTS =		23;
		internal const ushort EDIT_MOBPHONE =		24;
		internal const ushort EDIT_HOMEPHONE =	25;
		internal const ushort EDIT_FAX =			26;
		internal const ushort EDIT_EMAIL =		27;
		internal const ushort EDIT_URL =			28;
		internal const ushort EDIT_WORKTIME_HOUR =29;
		internal const ushort EDIT_WORKTIME_MIN = 30;
		internal const ushort EDIT_TRANS_ROUND =	31;
		internal const ushort EDIT_ADR1 =			32;
		internal const ushort EDIT_ADR2 =			33;
		internal const ushort EDIT_PADR =			34;
		internal const ushort EDIT_STATE =		35;
		internal const ushort EDIT_ZIP =			36;
		internal const ushort EDIT_COUNTRY =		37;
		internal const ushort EDIT_COMMENT =		38;
		internal const ushort EDIT_EGROUP =		39;
		internal const ushort EDIT_SECTION =		40;
		internal const ushort EDIT_UNIT =			41;
		internal const ushort EDIT_EXTRA = 42;

		// Bit values for certain cases
		internal const int EMP_C_PROJ_ALL =			2; // Emp is project manager (subproj included)
		/// <summary>
		/// Each flag is a distinct power of two, so several can be held in one int; for example,
		/// EMP_C_EDIT_COSTS | EMP_C_CREATE_NEW_PROJS is 4 | 64 = 68.
		/// </summary>
		internal const int EMP_C_EDIT_COSTS =			4; // Allow to see and edit costs etc.
		internal const int EMP_C_NOT_ALLOW_INVOICE =	8;
		internal const int EMP_C_ACCESS_TRANS_ALL =	16; // A transaction access to all transactions, including from ones that he is not project manager for
		internal const int EMP_C_CREATE_NEW_PROJS =	64;
		internal const int EMP_C_ADMIN_CLIENTS =		128;
		internal const int EMP_C_ADMIN_SERS =			256;
		internal const int EMP_C_USE_REALTIME =		512; // Display start-stop time in trans-edit
		internal const int EMP_C_ADMIN_EMPLOYS =		1024;
		internal const int EMP_C_AUTO_ASSIGN_DEBTIME=	2048;
		internal const int EMP_C_ACCESS_PLANTRANS_ALL=4096;
		internal const int EMP_C_ACCESS_CAL_ALL =		8192;
		internal const int EMP_C_ACCESS_TODO_ALL =	16384;
		internal const int EMP_C_CREATE_CLIENTS=		32768;
		internal const int EMP_C_HIDE_TRANS_PRICES =  65536;
		internal const int EMP_C_NO_MODULE_HANDLING = 131072;

		/// <summary>
		/// Created once in the constructor and reused by every EmpEdit call, which closes its
		/// connection afterward.
		/// </summary>
		private DBTask m_DBTask;

		private string m_ListSelectCommandBase =
			"SELECT name, phone, mobphone, email, init, nr FROM emp ";

		internal TableEmp()
			: base("emp")
		{
			Caption = TimeTrackMobile.Properties.Resources.lblEmp;
			m_DBTask = new DBTask();
		}

		internal override string ListSelTextCmd(long GroupPK)
		{
			// GroupPK is ignored, so the list is always every employee, unfiltered and unsorted.
			m_tmpstr.Length = 0;
			m_tmpstr.Append(m_ListSelectCommandBase);
			return m_tmpstr.ToString();
		}

		internal override string ListSelectCommandPK(long PrimaryKey)
		{
			// PrimaryKey 12 gives "SELECT name, phone, mobphone, email, init, nr FROM emp WHERE
			// nr=12 ORDER BY name DESC".
			m_tmpstr.Length = 0;
			m_tmpstr.Append(m_ListSelectCommandBase);
			m_tmpstr.Append("WHERE nr=");
			m_tmpstr.Append(PrimaryKey);
			m_tmpstr.Append(" ORDER BY name DESC");
			return m_tmpstr.ToString();
		}

		protected override FormEditBase GetForm(SqlCeResultSet ResultSet)
		{
			// The form is built once from the first result set and reused afterward.
			if (m_Form == null)
			{
				m_Form = new FormEditEmp(ResultSet);
			}
			return m_Form;
		}

		/// <summary>
		/// Edits the record keyed by TTSystem.EmpNr and returns RecordEdit's result, or false if an
		/// exception is raised and shown.
		/// </summary>
		internal bool EmpEdit(Form owner)
		{
			bool retval = false;
			SqlCeResultSet persoRS = null;
			try
			{
				// persoRS is passed by ref so that the result set opened inside RecordEdit comes
				// back here to be disposed.
				retval = m_DBTask.RecordEdit(owner, this,
					TTSystem.EmpNr, ref persoRS,
					true, true, true, false, null);
			}
			catch (System.Exception e) { TTSystem.ShowException(e); }
			finally
			{
				// The finally block disposes the result set and closes the DBTask connection
				// whether the edit succeeded or threw.
				if (persoRS != null)
					persoRS.Dispose();
				m_DBTask.ConnClose();
			}
			return retval;
		}

		internal override string ExportSelectCommand(long PrimaryKey)
		{
			m_tmpstr.Length = 0;
			m_tmpstr.Append("SELECT empnr,name,init,dep,adr1,adr2,padr,email,phone,mobphone,");
			m_tmpstr.Append("homephone,fax,url,comment");
			m_tmpstr.Append(" FROM emp");
			// A negative PrimaryKey exports all employees, sorted by name descending.
			if (PrimaryKey >= 0)
			{
				m_tmpstr.Append(" WHERE nr=").Append(PrimaryKey);
			}
			m_tmpstr.Append(" ORDER BY name DESC");
			return m_tmpstr.ToString();
		}
	}

	//
	// Employee edit columns by name (the TableEmp.EDIT_ values)
	// ---------------------
	internal static class EmpColName
	{
		/// <summary>
		/// nr maps to EDIT_EMPNR (15), not to EDIT_NR (0), which is the key column.
		/// </summary>
		internal const ushort nr =			TableEmp.EDIT_EMPNR; // the employee number text, not the key
		internal const ushort name =			TableEmp.EDIT_NAME;
		internal const ushort init =			TableEmp.EDIT_INIT;
		internal const ushort dep =			TableEmp.EDIT_DEP;
		internal const ushort phone =			TableEmp.EDIT_PHONE;
		internal const ushort salary =		TableEmp.EDIT_SALARY;
		internal const ushort costs =			TableEmp.EDIT_COSTS;
		internal const ushort mobphone =		TableEmp.EDIT_MOBPHONE;
		internal const ushort homephone =		TableEmp.EDIT_HOMEPHONE;
		internal const ushort fax =			TableEmp.EDIT_FAX;
		internal const ushort email =			TableEmp.EDIT_EMAIL;
		internal const ushort url =			TableEmp.EDIT_URL;
		internal const ushort worktimeh =		TableEmp.EDIT_WORKTIME_HOUR;
		internal const ushort worktimem =		TableEmp.EDIT_WORKTIME_MIN;
		internal const ushort transround =		TableEmp.EDIT_TRANS_ROUND;
		internal const ushort adr1 =			TableEmp.EDIT_ADR1;
		internal const ushort adr2 =			TableEmp.EDIT_ADR2;
		internal const ushort padr =			TableEmp.EDIT_PADR;
		internal const ushort state =			TableEmp.EDIT_STATE;
		internal const ushort zip =			TableEmp.EDIT_ZIP;
		internal const ushort country =		TableEmp.EDIT_COUNTRY;
		internal const ushort comment =		TableEmp.EDIT_COMMENT;
	}

	//
	// Employee restriction codes (emp.code bits, TTSystem.EmpHasCode) by the names the forms use
	// ---------------------
	internal static class CodeEntry
	{
		internal static class Code
		{
			/// <summary>
			/// Each alias takes its value from the matching TableEmp flag, so both names always
			/// test the same bit.
			/// </summary>
			internal const int COSTS =				TableEmp.EMP_C_EDIT_COSTS;			// see and edit costs
			internal const int NO_SER_PRICES_CR =	TableEmp.EMP_C_HIDE_TRANS_PRICES;	// hide transaction prices
			internal const int NEW_TABLE_DATASETS =	TableEmp.EMP_C_CREATE_CLIENTS;		// create contacts and their objects
			internal const int NEW_PROJ_DATASET =	TableEmp.EMP_C_CREATE_NEW_PROJS;	// create projects
		}
	}

}
