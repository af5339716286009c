using System;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	/// <summary>
	/// An OwnerDrawList with a check box in front of each row and, when UseCode2 is set, a second
	/// one at Col2Start. Row i is bit (1 &lt;&lt; i) of Code (first box) and of Code2 (second box),
	/// e.g. rows 0 and 2 checked give Code 0x5; rows past 63 have no bit. Tapping a box or pressing
	/// space (first box of the selected row) flips the bit and raises CheckBoxClicked or
	/// CheckBox2Clicked; CodeChanged lets a Binding on Code see the change.
	/// </summary>
	public class CheckListBox : OwnerDrawList
	{
		ulong m_Code;
		ulong m_Code2;
		bool m_UseCode2;
		int m_Spacing = 6;
		int m_DisplayOrdinal;
		SqlCeResultSet m_DataSource2;
		StringFormat m_TextFormat;

		public event EventHandler CheckBoxClicked;
		public event EventHandler CheckBox2Clicked;
		public event EventHandler CodeChanged;

		public CheckListBox()
		{
			m_TextFormat = new StringFormat(StringFormatFlags.NoWrap);
			m_TextFormat.LineAlignment = StringAlignment.Center;
			this.DrawItem += new OwnerDrawList.DrawItemEventHandler(this.CheckListBox_DrawItem);
			this.Clicked += new EventHandler(this.CheckListBox_Clicked);
		}

		#region properties
		public ulong Code
		{
			get { return m_Code; }
			set
			{
				if (m_Code != value)
				{
					m_Code = value;
					Invalidate();
					if (CodeChanged != null)
						CodeChanged(this, EventArgs.Empty);
				}
			}
		}
		public ulong Code2
		{
			get { return m_Code2; }
			set
			{
				m_Code2 = value;
				Invalidate();
			}
		}
		public bool UseCode2
		{
			get { return m_UseCode2; }
			set
			{
				m_UseCode2 = value;
				Invalidate();
			}
		}
		/// <summary>
		/// Pixels before and after each check box.
		/// </summary>
		public int Spacing
		{
			get { return m_Spacing; }
			set
			{
				m_Spacing = value;
				Invalidate();
			}
		}
		/// <summary>
		/// Left edge of the second column; its check box starts Spacing further right.
		/// </summary>
		public int Col2Start
		{
			get
			{
				int width = ShowScrollbar ? Width - SBWidth : Width;
				return width - CheckSize - 2 * m_Spacing;
			}
		}
		/// <summary>
		/// Column of DataSource2 whose text the rows show.
		/// </summary>
		public int DisplayOrdinal
		{
			get { return m_DisplayOrdinal; }
			set { m_DisplayOrdinal = value; }
		}
		/// <summary>
		/// Replaces the rows with the DisplayOrdinal column of every row of the result set; null
		/// empties the list. Code and Code2 are kept.
		/// </summary>
		public SqlCeResultSet DataSource2
		{
			get { return m_DataSource2; }
			set
			{
				m_DataSource2 = value;
				SuspendLayout2();
				ItemDeleteAll();
				if (value != null)
				{
					bool found = value.ReadFirst();
					while (found)
					{
						Items.Add(value.GetValue(m_DisplayOrdinal).ToString());
						found = value.Read();
					}
				}
				ResumeLayout2();
			}
		}
		int CheckSize
		{
			get { return Math.Max(ItemHeight - 4, 4); }
		}
		#endregion

		#region check methods
		static ulong Bit(int Index)
		{
			return Index >= 0 && Index < 64 ? 1UL << Index : 0;
		}
		internal bool CheckedAt(int Index)
		{
			return (m_Code & Bit(Index)) != 0;
		}
		internal bool Checked2At(int Index)
		{
			return (m_Code2 & Bit(Index)) != 0;
		}
		static ulong SwapBits(ulong Value, int Index1, int Index2)
		{
			ulong bit1 = Bit(Index1);
			ulong bit2 = Bit(Index2);
			ulong result = Value & ~(bit1 | bit2);
			if ((Value & bit1) != 0)
				result |= bit2;
			if ((Value & bit2) != 0)
				result |= bit1;
			return result;
		}
		/// <summary>
		/// Swaps two rows together with their check bits.
		/// </summary>
		internal void ItemSwap(int Index1, int Index2)
		{
			if (ItemValidIndex(Index1) && ItemValidIndex(Index2))
			{
				object item = m_ListItems[Index1];
				m_ListItems[Index1] = m_ListItems[Index2];
				m_ListItems[Index2] = item;
				Code2 = SwapBits(m_Code2, Index1, Index2);
				Code = SwapBits(m_Code, Index1, Index2);
			}
		}
		void ToggleAt(int Index, bool Second)
		{
			ulong bit = Bit(Index);
			if (bit == 0)
				return;
			if (Second)
			{
				Code2 = m_Code2 ^ bit;
				if (CheckBox2Clicked != null)
					CheckBox2Clicked(this, EventArgs.Empty);
			}
			else
			{
				Code = m_Code ^ bit;
				if (CheckBoxClicked != null)
					CheckBoxClicked(this, EventArgs.Empty);
			}
		}
		#endregion

		#region events
		/// <summary>
		/// Raised by OwnerDrawList after a tap has selected the row under it, so SelectedIndex is
		/// the tapped row; a tap left of the text flips the first box, one right of Col2Start the
		/// second.
		/// </summary>
		void CheckListBox_Clicked(object sender, EventArgs e)
		{
			MouseEventArgs args = e as MouseEventArgs;
			if (args == null || !HasSelection())
				return;
			if (args.X < 1 + 2 * m_Spacing + CheckSize)
				ToggleAt(SelectedIndex, false);
			else if (m_UseCode2 && args.X >= Col2Start)
				ToggleAt(SelectedIndex, true);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space && HasSelection())
			{
				ToggleAt(SelectedIndex, false);
				e.Handled = true;
			}
			else
				base.OnKeyDown(e);
		}
		#endregion

		#region drawing methods
		void CheckListBox_DrawItem(object sender, DrawItemEventArgs DrawArgs)
		{
			Color textColor;
			// Only the exact Selected state gets the highlight, as in RecordList.
			if (DrawArgs.State == DrawItemState.Selected)
			{
				if (m_SelBackBeginColor != Color.Empty)
					DrawArgs.DrawBackground(m_SelBackBeginColor, m_SelBackEndColor);
				else
					DrawArgs.DrawBackground();
				textColor = m_SelTextColor != Color.Empty ? m_SelTextColor : SystemColors.HighlightText;
			}
			else
			{
				// A gradient between equal colours is a plain fill.
				if (EvenColor == BackColor)
					DrawArgs.DrawBackground(BackColor);
				else
					DrawArgs.DrawBackground(BackColor, EvenColor);
				textColor = ForeColor;
			}
			Rectangle bounds = DrawArgs.Bounds;
			int size = CheckSize;
			int y = bounds.Y + (ItemHeight - size) / 2;
			Graphics gr = DrawArgs.Graphics;
			ControlPaint.DrawCheckBox(gr, new Rectangle(bounds.X + m_Spacing, y, size, size),
				ButtonState.Flat | (CheckedAt(DrawArgs.Index) ? ButtonState.Checked : ButtonState.Normal));
			int textLeft = bounds.X + 2 * m_Spacing + size;
			int textRight = bounds.Right;
			if (m_UseCode2)
			{
				textRight = Col2Start;
				ControlPaint.DrawCheckBox(gr, new Rectangle(Col2Start + m_Spacing, y, size, size),
					ButtonState.Flat | (Checked2At(DrawArgs.Index) ? ButtonState.Checked : ButtonState.Normal));
			}
			object item = this[DrawArgs.Index];
			if (item != null && textRight > textLeft)
			{
				using (Brush brush = new SolidBrush(textColor))
				{
					gr.DrawString(item.ToString(), DrawArgs.Font, brush,
						new RectangleF(textLeft, bounds.Y, textRight - textLeft, ItemHeight), m_TextFormat);
				}
			}
		}
		#endregion
	}
}
