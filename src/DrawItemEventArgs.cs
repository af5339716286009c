/*
 * Carries what is needed to paint one list item (graphics surface, font, bounds, index, state and
 * colors) plus helpers that do the painting. A constructor captures the colors and builds a solid
 * back brush. Assign points the same object at the next item while keeping those colors and that
 * brush. DrawBackground overloads without a rectangle forward to Bounds, and the focus outline
 * uses a highlight pen held in a static field shared by all instances.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TimeTrackMobile
{
	// 
	// DRAWITEM
	// 
	public class DrawItemEventArgs : EventArgs
	{
		/// <summary>
		/// Shared by every instance, so the selected fill and the focus outline use the system
		/// highlight color rather than the item's own colors.
		/// </summary>
		private static Brush m_DefSelBrush = new SolidBrush(SystemColors.Highlight);
		private static Pen m_DefSelPen = new Pen(SystemColors.Highlight);

		private Color m_backColor;
		private Color m_foreColor;
		private Font m_font;
		private int m_index;
		private Graphics m_graphics;
		private Rectangle m_rect;
		private DrawItemState m_state;
		private Brush m_BackBrush;

		internal DrawItemEventArgs(
			Graphics graphics,
			Font font,
			Rectangle rect,
			int index,
			DrawItemState state,
			Color foreColor,
			Color backColor)
		{
			m_graphics = graphics;
			m_font = font;
			m_rect = rect;
			m_index = index;
			m_state = state;
			m_foreColor = foreColor;
			m_backColor = backColor;
			m_BackBrush = new SolidBrush(m_backColor); // cant reuse this brush :(
		}

		/// <summary>
		/// Same as the full constructor but with ControlText drawn on Window colors.
		/// </summary>
		internal DrawItemEventArgs(
			Graphics graphics,
			Font font,
			Rectangle rect,
			int index,
			DrawItemState state)
		{
			m_graphics = graphics;
			m_font = font;
			m_rect = rect;
			m_index = index;
			m_state = state;
			m_foreColor = SystemColors.ControlText;
			m_backColor = SystemColors.Window;
			m_BackBrush = new SolidBrush(m_backColor); // cant reuse this brush :(
		}

		/// <summary>
		/// Changes only the per-item values; ForeColor, BackColor and the back brush carry over
		/// from construction.
		/// </summary>
		internal void Assign(
			Graphics graphics,
			Font font,
			Rectangle rect,
			int index,
			DrawItemState state)
		{
			m_graphics = graphics;
			m_font = font;
			m_rect = rect;
			m_index = index;
			m_state = state;
		}

		internal Rectangle Bounds
		{
			get { return m_rect; }
		}
		//
		internal virtual void DrawBackground()
		{
			DrawBackground(m_rect);
		}
		//
		internal virtual void DrawBackground(Rectangle rect)
		{
			Brush backBrush;
			// Only a state exactly equal to Selected gets the highlight brush; every other value
			// uses the back brush, which is recreated here if it is absent.
			if (m_state == DrawItemState.Selected)
				backBrush = m_DefSelBrush;
			else
			{
				if (m_BackBrush == null)
				{
					m_BackBrush = new SolidBrush(m_backColor);
				}
				backBrush = m_BackBrush;
			}

			m_graphics.FillRectangle(backBrush, rect);
		}
		//
		internal virtual void DrawBackground(Color color)
		{
			DrawBackground(color, m_rect);
		}
		//
		internal virtual void DrawBackground(Color colorBegin, Color colorEnd)
		{
			DrawBackground(colorBegin, colorEnd, m_rect);
		}
		//
		internal virtual void DrawBackground(Color color, Rectangle rect)
		{
			UpdateBackBrush(color);
			m_graphics.FillRectangle(m_BackBrush, rect);
		}
		//
		internal virtual void DrawBackground(Color colorBegin, Color colorEnd, Rectangle rect)
		{
			UpdateBackBrush(colorBegin);
			GradientFill.Fill(m_graphics, rect, colorBegin, colorEnd, GradientFill.FillDirection.TopToBottom);
		}

		/// <summary>
		/// Disposes the old brush before replacing it; when color equals BackColor and a brush
		/// already exists, that brush is kept as it is.
		/// </summary>
		private void UpdateBackBrush(Color color)
		{
			if (color != m_backColor || m_BackBrush == null)
			{
				if (m_BackBrush != null)
				{
					m_BackBrush.Dispose();
				}
				m_BackBrush = new SolidBrush(color);
			}
		}
		//
		internal virtual void DrawFocusRectangle()
		{
			// For example, bounds (0,0,100,20) become width 99, then inflating by -1 horizontally
			// gives x 1 and width 97, so the outline sits inside the item.
			Rectangle rect = m_rect;
			rect.Width -= 1;
			rect.Inflate(-1, 0);
			m_graphics.DrawRectangle(m_DefSelPen, rect);
		}
		//
		internal DrawItemState State
		{
			get { return m_state; }
		}
		//
		internal Graphics Graphics
		{
			get { return m_graphics; }
		}

		internal int Index
		{
			get { return m_index; }
		}

		internal Font Font
		{
			get { return m_font; }
		}

		internal Color BackColor
		{
			get { return m_backColor; }
		}

		internal Color ForeColor
		{
			get { return m_foreColor; }
		}
	}
}
