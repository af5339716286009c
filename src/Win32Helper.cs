using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace TimeTrackMobile
{
	/// <summary>
	/// Native calls of the device used by GradientFill (gradient backgrounds) and FormBase (input
	/// mode of the soft keyboard).
	/// </summary>
	internal sealed class Win32Helper
	{
		/// <summary>
		/// A corner of a gradient; the colour channels are 16 bit with the 8-bit value in the high
		/// byte, e.g. red 0x80 gives 0x8000.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct TRIVERTEX
		{
			internal int x;
			internal int y;
			internal ushort Red;
			internal ushort Green;
			internal ushort Blue;
			internal ushort Alpha;

			internal TRIVERTEX(int x, int y, Color color)
			{
				this.x = x;
				this.y = y;
				Red = (ushort)(color.R << 8);
				Green = (ushort)(color.G << 8);
				Blue = (ushort)(color.B << 8);
				Alpha = (ushort)(color.A << 8);
			}
		}

		/// <summary>
		/// A rectangle given by the indexes of its upper left and lower right TRIVERTEX.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct GRADIENT_RECT
		{
			internal uint UpperLeft;
			internal uint LowerRight;

			internal GRADIENT_RECT(uint UpperLeft, uint LowerRight)
			{
				this.UpperLeft = UpperLeft;
				this.LowerRight = LowerRight;
			}
		}

		internal enum SHIME_MODE
		{
			SHIME_MODE_NONE = 0,
			SHIME_MODE_NUMBERS = 7,
		}

		#region WinCE native
		/// <summary>
		/// Mode 0 fills left to right, 1 top to bottom (GradientFill.FillDirection).
		/// </summary>
		[DllImport("coredll.dll")]
		internal static extern bool GradientFill(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex,
			GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);

		[DllImport("aygshell.dll")]
		internal static extern int SHSetImeMode(IntPtr hWnd, SHIME_MODE nMode);
		#endregion WinCE native
	}
}
