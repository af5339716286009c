using System;
using System.Collections.Generic;
using System.Collections;

namespace TimeTrackMobile
{
	/// <summary>
	/// Static class in order to enable simple access to the logger.
	/// </summary>
	static class Logger
	{
		/// <summary>
		/// All access goes through a lock on this list, so listeners may be added or removed from
		/// other threads while messages are written.
		/// </summary>
		static private ArrayList m_Listeners = new ArrayList(2);
		
		/// <summary>
		/// Adds a listener.
		/// </summary>
		/// <param name="newListener"></param>
		/// <seealso cref="RemoveListener"/>
		/// <seealso cref="Message"/>
		internal static void AddListener(ILogger newListener)
		{
			lock (m_Listeners)
			{
				m_Listeners.Add(newListener);
			}
		}

		/// <summary>
		/// Removes a listener.
		/// </summary>
		/// <param name="remListener"></param>
		/// <seealso cref="AddListener"/>
		/// <seealso cref="Message"/>
		internal static void RemoveListener(ILogger remListener)
		{
			lock (m_Listeners)
			{
				if (remListener != null)
				{
					// The listener is notified even when it was never added, since Remove is a
					// no-op then.
					remListener.ToBeRemoved();
					m_Listeners.Remove(remListener);
				}
			}
		}

		/// <summary>
		/// Write a message on every subscribed listener.
		/// </summary>
		/// <param name="message"></param>
		/// <seealso cref="AddListener"/>
		/// <seealso cref="RemoveListener"/>
		internal static void Message(string message)
		{
			string strTimeStamp;
			int i;

			lock (m_Listeners)
			{
				// One timestamp is taken per message so every listener receives the same time
				// text.
				strTimeStamp = String.Format("{0:T}", DateTime.Now);
				for (i = 0; i < m_Listeners.Count; i++)
				{
					((ILogger)m_Listeners[i]).WriteLn(strTimeStamp, message);
				}
			}
		}
	}
}
