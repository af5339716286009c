/*
 * Writes timing lines to a file named profile.txt, which the static constructor opens and empties
 * before first use. New logs a start line and returns a ProfilerData holding a Stopwatch
 * timestamp. Each Write on it logs the elapsed milliseconds and restarts the clock, so successive
 * calls give lap times. Close ends the file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace TimeTrackMobile
{
	class Profiler
	{
		private static FileStream m_Stream;
		private static StreamWriter m_StreamWriter;

		static Profiler()
		{
			try
			{
				if (m_Stream == null)
				{
					string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().FullName);
					FileInfo fileInfo = new FileInfo(Path.Combine(dir, "profile.txt"));
					m_Stream = fileInfo.OpenWrite();
					m_Stream.SetLength(0);

					m_StreamWriter = new StreamWriter(m_Stream);
				}
			}
			catch
			{
				// Any failure here reaches the first caller of Profiler as a
				// TypeInitializationException wrapping this one.
				throw new Exception("Failed to open profiler file");
			}
		}

		internal static void Close()
		{
			if (m_Stream != null)
			{
				// The writer buffers lines until this Close flushes them.
				m_StreamWriter.Close();
				m_Stream.Dispose();
			}
		}

		internal class ProfilerData
		{
			private long m_Time;
			private string m_Name;

			public long DiffTime
			{
				get { return Stopwatch.GetTimestamp() - m_Time; }
			}

			public string Name
			{
				get { return m_Name; }
			}
			
			internal ProfilerData(string name)
			{
				m_Name = name;
				m_Time = Stopwatch.GetTimestamp();
			}

			internal void Write()
			{
				Profiler.Write(this);
				m_Time = Stopwatch.GetTimestamp();
			}

			internal void Write(string auxInfo)
			{
				Profiler.Write(this, auxInfo);
				m_Time = Stopwatch.GetTimestamp();
			}
		}

		internal static ProfilerData New(string name)
		{
			ProfilerData profilerData = new ProfilerData(name);
			m_StreamWriter.WriteLine(String.Format("{0}: Start", name));
			return profilerData;
		}

		/// <summary>
		/// For example, a DiffTime of 25,000,000 ticks at a frequency of 10,000,000 gives 2500;
		/// integer division drops any fraction.
		/// </summary>
		internal static void Write(ProfilerData profilerData)
		{
			// Converts Stopwatch ticks to milliseconds using the Stopwatch frequency.
			m_StreamWriter.WriteLine(String.Format("{0}: {1}",
				profilerData.Name, profilerData.DiffTime * 1000 / Stopwatch.Frequency));
		}

		internal static void Write(ProfilerData profilerData, string auxInfo)
		{
			m_StreamWriter.WriteLine(String.Format("{0}: {1} {2}",
				profilerData.Name, profilerData.DiffTime * 1000 / Stopwatch.Frequency, auxInfo));
		}
	}
}
