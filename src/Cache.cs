/*
 * Keeps in-memory lookup tables for attentions, services, clients, projects and project types,
 * each keyed by its long number. The Find methods take a shared lock and return the cached object
 * if there is one. Otherwise they load it with one query through a shared DBTask, cache it and
 * return it, and they throw when no row comes back. The Update methods copy values from an edited
 * result set, or from arguments, into the cached object in place, or add a new entry, so objects
 * already returned by Find see the new values. Unlike the Find methods, the Update methods do not
 * take m_CacheLock.
 */
using System;
using TimeTrackMobile;
using System.Data.SqlServerCe;
using System.Collections;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	/// <summary>
	/// Every field and method here is static, so one set of tables is shared by all callers in the
	/// process.
	/// </summary>
	internal class Cache
	{
		/// <summary>
		/// Guards the lookup-and-load step in each Find method, so two Find callers missing the
		/// same key cannot both query and then both Add it.
		/// </summary>
		private static object m_CacheLock = new object();
		/// <summary>
		/// The single database wrapper used for every cache miss; ConnClose closes its connection.
		/// </summary>
		private static DBTask m_CacheDBTask = new DBTask();
		/// <summary>
		/// Each table maps a boxed long number to one entry object; 50 is only the starting
		/// capacity, and the tables keep growing because nothing here removes entries.
		/// </summary>
		private static Hashtable m_AttCache = new Hashtable(50);
		private static Hashtable m_SerCache = new Hashtable(50);
		private static Hashtable m_CliCache = new Hashtable(50);
		private static Hashtable m_ProjCache = new Hashtable(50);
		private static Hashtable m_ProjTypeCache = new Hashtable(50);
	
		/// <summary>
		/// Holds a cached attention name; the number is stored with it, and only the name is read
		/// back.
		/// </summary>
		internal class Attention
		{
			private long m_AttNr;
			private string m_Name;

			public Attention(long attNr, string name)
			{
				m_AttNr = attNr;
				m_Name = name;
			}

			public string Name
			{
				get { return m_Name; }
				set { m_Name = value; }
			}
		}
         
		/// <summary>
		/// Caches the business area a service belongs to, as loaded by the join in SerFind.
		/// </summary>
		internal class Service
		{
			private long m_SerNr;
			private short m_BusareaNr;
			private string m_BusareaName;

			public short BusareaNr
			{
				get { return m_BusareaNr; }
				set { m_BusareaNr = value; }
			}

			public string BusareaName
			{
				get { return m_BusareaName; }
				set { m_BusareaName = value; }
			}

			public Service(long serNr, short busareaNr, string busareaName)
			{
				m_SerNr = serNr;
				m_BusareaNr = busareaNr;
				m_BusareaName = busareaName;
			}
		}

		internal class Client
		{
			private long m_CliNr;
			private string m_Name;

			public string Name
			{
				get { return m_Name; }
				set { m_Name = value; }
			}


			public Client(long cliNr, string name)
			{
				m_CliNr = cliNr;
				m_Name = name;
			}
		}

		internal class Project
		{
			private long m_ProjNr;
			private string m_Name;
			private bool m_Done;

			public string Name
			{
				get { return m_Name; }
				set { m_Name = value; }
			}

			public bool Done
			{
				get { return m_Done; }
				set { m_Done = value; }
			}
			 			
			public Project(long projNr, string name, bool done)
			{
				m_ProjNr = projNr;
				m_Name = name;
				m_Done = done;
			}

		}

		internal class ProjType
		{
			private long m_ProjTypeNr;
			private string m_Name;

			public string Name
			{
				get { return m_Name; }
				set { m_Name = value; }
			}

			public ProjType(long projTypeNr, string name)
			{
				m_ProjTypeNr = projTypeNr;
				m_Name = name;
			}
		}
	
		/// <summary>
		/// Closes the connection behind m_CacheDBTask; the cached entries stay in memory.
		/// </summary>
		internal static void ConnClose()
		{
			m_CacheDBTask.ConnClose();
		}

		/// <summary>
		/// The unboxing casts require the edit columns to hold exactly a long and a string, so a
		/// DBNull or another numeric type throws InvalidCastException before the cache changes.
		/// </summary>
		internal static void AttUpdate(SqlCeResultSet editRS)
		{
			long attnr = (long)editRS[TableAtt.EDIT_NR];
			string name = (string)editRS[TableAtt.EDIT_NAME];

			// The Hashtable indexer returns null for an absent key, so null selects the add
			// branch; updating in place keeps any Attention already returned by AttFind current.
			object v = m_AttCache[attnr];
			if (v != null)
			{
				Attention att = (Attention)v;
				att.Name = name;
			}
			else
				m_AttCache.Add(attnr, new Attention(attnr, name));
		}

		/// <summary>
		/// busareaName comes from the caller and is not read from editRS, so it must belong to the
		/// business area number in TableSer.EDIT_BUSAREA_NR.
		/// </summary>
		internal static void SerUpdate(SqlCeResultSet editRS, string busareaName)
		{
			long sernr = (long)editRS[TableSer.EDIT_NR];
			// The cast to short needs the column to hold a boxed Int16, and a wider integer type
			// throws here.
			short busareanr = (short)editRS[TableSer.EDIT_BUSAREA_NR];

			object v = m_SerCache[sernr];
			if (v != null)
			{
				Service ser = (Service)v; 
				ser.BusareaNr = busareanr;
			    ser.BusareaName = busareaName;
			}
			else
				m_SerCache.Add(sernr, new Service(sernr, busareanr, busareaName));
		}

		internal static void CliUpdate(SqlCeResultSet editRS)
		{
			// The typed getters throw on DBNull, so the key and the name must not be
			// null.
			long clinr = editRS.GetInt64(TableCli.EDIT_NR);
			string name = editRS.GetString(TableCli.EDIT_NAME);

			object v = m_CliCache[clinr];
			if (v != null)
			{
				Client cli = (Client)v;
				cli.Name = name;
			}
			else
				m_CliCache.Add(clinr, new Client(clinr, name));
		}

		/// <summary>
		/// Follows the same pattern as AttUpdate with the done flag added; an existing Project is
		/// changed in place.
		/// </summary>
		internal static void ProjUpdate(SqlCeResultSet editRS)
		{
			long projnr = (long)editRS[TableProj.EDIT_NR];
			string name = (string)editRS[TableProj.EDIT_NAME];
			// A null in EDIT_DONE makes the bool cast throw before the cache is touched.
			bool done = (bool)editRS[TableProj.EDIT_DONE];

			object v = m_ProjCache[projnr];
			if (v != null)
			{
				Project proj = (Project)v;
				proj.Name = name;
				proj.Done = done;
			}
			else
				m_ProjCache.Add(projnr, new Project(projnr, name, done));
		}

		/// <summary>
		/// Takes plain values instead of a result set, so the caller decides where the number and
		/// the name come from.
		/// </summary>
		internal static void ProjTypeUpdate(long projTypeNr, string name)
		{
			object v = m_ProjTypeCache[projTypeNr];
			if (v != null)
			{
				ProjType projType = (ProjType)v;
				projType.Name = name;
			}
			else
				m_ProjTypeCache.Add(projTypeNr,	new ProjType(projTypeNr, name));
		}

		/// <summary>
		/// For example, the first AttFind(7) finds no entry, runs SELECT name FROM att WHERE nr=7,
		/// caches the new Attention and returns it, and a second AttFind(7) returns that same
		/// object without a query.
		/// </summary>
		internal static Attention AttFind(long attNr)
		{
			Attention att = null;
         
			lock (m_CacheLock)
			{
				object v = m_AttCache[attNr];
				if (v != null)
					att = (Attention)v;
				else
				{
					// Load attention...
					string q = string.Format("SELECT name FROM att WHERE nr={0}", attNr);
					SqlCeResultSet rs = m_CacheDBTask.ExecuteResultSet(q, DBTask.DBTASK_RS_TYPE.READER, true);
					// A null result set and an empty one are handled alike: both end in the
					// exception below and nothing is cached, so the next call for the same number
					// queries again.
					if (rs != null && rs.Read())
					{
						// The string cast throws if the name column is DBNull.
						att = new Attention(attNr, ((string)rs[0]));
						m_AttCache.Add(attNr, att);
					}
					else
					    throw new Exception(string.Format("INT: Failed to find person in db, PK is: {0}", attNr));
				}
			}
			return att;
		}

		/// <summary>
		/// The join means that a service whose busarea_nr matches no busarea row is reported as
		/// missing, just like an unknown service number.
		/// </summary>
		internal static Service SerFind(long serNr)
		{
			Service ser = null;

			lock (m_CacheLock)
			{
				object v = m_SerCache[serNr];
				if (v != null)
					ser = (Service)v;
				else
				{
					// load service...
					string q = string.Format("SELECT busarea.nr, busarea.name FROM ser, busarea WHERE busarea.nr=ser.busarea_nr AND ser.nr={0}", serNr);
					SqlCeResultSet rs = m_CacheDBTask.ExecuteResultSet(q, DBTask.DBTASK_RS_TYPE.READER, true);
					if (rs != null && rs.Read())
					{
						// The first column must be a boxed short for this cast to succeed.
						ser = new Service(serNr, (short)rs[0], (string)rs[1]);
						m_SerCache.Add(serNr, ser);
					}
					else
					    throw new Exception(string.Format("INT: Failed to find service in db, PK is: {0}", serNr));
				}
			}
			return ser;
		}

		/// <summary>
		/// Works like AttFind against the cli table.
		/// </summary>
		internal static Client CliFind(long cliNr)
		{
			Client cli = null;

			lock (m_CacheLock)
			{
				object v = m_CliCache[cliNr];
				if (v != null)
					cli = (Client)v;
				else
				{
					// load client...
					string q = string.Format("SELECT name FROM cli WHERE nr={0}", cliNr);
					SqlCeResultSet rs = m_CacheDBTask.ExecuteResultSet(q, DBTask.DBTASK_RS_TYPE.READER, true);
					if (rs != null && rs.Read())
					{
						cli = new Client(cliNr, ((string)rs[0]));
						m_CliCache.Add(cliNr, cli);
					}
					else
					    throw new Exception(string.Format("INT: Failed to find client in db, PK is: {0}", cliNr));
				}
			}
			return cli;
		}

		internal static Project ProjFind(long projNr)
		{
			Project proj = null;

			lock (m_CacheLock)
			{
				object v = m_ProjCache[projNr];
				if (v != null)
					proj = (Project)v;
				else
				{
					// load project...
					string q = string.Format("SELECT name, done FROM proj WHERE nr={0}", projNr);
					SqlCeResultSet rs = m_CacheDBTask.ExecuteResultSet(q, DBTask.DBTASK_RS_TYPE.READER, true);
					if (rs != null && rs.Read())
					{
						// rs[1] must be a bool, so a null done column makes this cast throw and
						// leaves the project uncached.
						proj = new Project(projNr, ((string)rs[0]), ((bool)rs[1]));
						m_ProjCache.Add(projNr, proj);
					}
					else
					    throw new Exception(string.Format("INT: Failed to find project in db, PK is: {0}", projNr));
				}
			}
			return proj;
		}

		/// <summary>
		/// Works like AttFind against the projtype table; ProjTypeUpdate can also fill this table
		/// without a query.
		/// </summary>
		internal static ProjType ProjTypeFind(long projTypeNr)
		{
			ProjType projType = null;

			lock (m_CacheLock)
			{
				object v = m_ProjTypeCache[projTypeNr];
				if (v != null)
					projType = (ProjType)v;
				else
				{
					// Load project type...
					string q = string.Format("SELECT name FROM projtype WHERE nr={0}", projTypeNr);
					SqlCeResultSet rs = m_CacheDBTask.ExecuteResultSet(q, DBTask.DBTASK_RS_TYPE.READER, true);
					if (rs != null && rs.Read())
					{
						projType = new ProjType(projTypeNr, ((string)rs[0]));
						m_ProjTypeCache.Add(projTypeNr, projType);
					}
					else
					    throw new Exception(string.Format("INT: Failed to find project type in db, PK is: {0}", projTypeNr));
				}
			}
			// The returned object is the shared cached instance, so later ProjTypeUpdate calls
			// change what the caller holds.
			return projType;
		}
      
	}
}
