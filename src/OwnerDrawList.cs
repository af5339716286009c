/*
 * A scrolling list control whose rows are drawn by whoever handles DrawItem, while the control
 * keeps the items, the selection, the scroll position and the keyboard and tap input. The scroll
 * bar counts item rows, not items: an unselected item takes ItemRowCount rows and the selected
 * item takes SelItemRowCount rows, so every index-to-pixel conversion must add the selected item's
 * extra rows. Painting goes through one off-screen bitmap: OnPaint turns the scroll value into a
 * top index, PaintFromIndexToEndOfView clears the bitmap from a start item down, raises DrawItem
 * for each visible item, draws the border and copies the bitmap to the screen. The Item* methods
 * repaint at once unless SuspendLayout2 has started a batch, which ResumeLayout2 ends with one
 * range update and refresh.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	public class OwnerDrawList : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Pixel height of one item row; the default is replaced by AssignItemHeight during
		/// construction, and scroll-row counts are multiplied by it to get pixels.
		/// </summary>
		private int m_ItemHeight = 20;
		/// <summary>
		/// The control only stores these colours; DrawItem handlers or subclasses can read them
		/// when they paint.
		/// </summary>
		protected Color m_SelBackBeginColor = Color.Empty;
		protected Color m_SelBackEndColor = Color.Empty;
		protected Color m_SelTextColor = Color.Empty;

		public delegate void DrawItemEventHandler(object sender, DrawItemEventArgs e);
		public event DrawItemEventHandler DrawItem;
		public event EventHandler SelectedIndexChanged;
		public event EventHandler Clicked;
		public event EventHandler GestureLeft;
		public event EventHandler GestureRight;

		string _helpText;
		internal string HelpText { get { return _helpText; } set { _helpText = value; } }

		Brush m_TextBrush;

		/// <summary>
		/// The selection before the latest change; OnMouseUp uses it to repaint only the affected
		/// rows and to spot a second tap on the same item.
		/// </summary>
		int m_PrevSelectedIndex;
		public OwnerDrawList()
		{
			Create(10);
		}
		public OwnerDrawList(int InitialCapacity)
		{
			Create(InitialCapacity);
		}
		/// <summary>
		/// Order matters: the item list must exist before anything reads Count, and
		/// AssignItemHeight runs before the ThumbScroller is built so that it receives the measured
		/// height rather than the default of 20.
		/// </summary>
		void Create(int InitialCapacity)
		{
			m_BatchUpdate = false;
			m_ListItems = new System.Collections.ArrayList(InitialCapacity);

			m_vScroll = new VScrollBar();
			Controls.Add(m_vScroll);
			ShowScrollbar = true;
			
			this.m_vScroll.ValueChanged += new System.EventHandler(this.VertScrollValueChanged);

			m_SelectedIndex = -1;
			m_PrevSelectedIndex = -1;

			m_TopIndex = 0;
			AssignItemHeight();
			m_ItemWidth = Width;
			m_EvenColor = Color.White;
			m_SelItemRowCount = 1;
			m_ItemRowCount = 1;
			this.GotFocus += new EventHandler(OwnerDrawList_GotFocus);
			this.LostFocus += new EventHandler(OwnerDrawList_LostFocus);
			m_ThumbScroller = new ThumbScroller(m_vScroll, (uint) m_ItemHeight, 2);
			m_TextBrush = new SolidBrush(Color.Black);
		}
		/// <summary>
		/// Both focus handlers only invalidate, because DrawBorder picks its pen from Focused.
		/// </summary>
		void OwnerDrawList_LostFocus(object sender, EventArgs e)
		{
			this.Invalidate();
		}

		void OwnerDrawList_GotFocus(object sender, EventArgs e)
		{
			this.Invalidate();
		}

		private static void ShowMessage(Exception ex)
		{
			MessageBox.Show(ex.ToString());
		}

		internal protected virtual void RaiseSelectedIndexChanged(EventArgs e)
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(this,e);
		}
		public event EventHandler SecondClick;
		/// <summary>
		/// Raised when the already selected item is tapped again, or when Enter or Space is pressed
		/// while an item is selected.
		/// </summary>
		void RaiseSecondClick(EventArgs eventArgs)
		{
			if (SecondClick!=null)
				SecondClick(this,eventArgs);
			
		}
		internal int SBWidth
		{
			get
			{
				return m_vScroll.Width;
			}
		}
		/// <summary>
		/// Static pens shared by all instances; despite its name, m_BlackPen has equal red, green
		/// and blue components, so it draws grey, and it is used for the unfocused border and for
		/// the separator lines.
		/// </summary>
		static Pen m_FocusPen = new Pen(Color.Blue);
		static Pen m_BlackPen = new Pen(Color.FromArgb(0x80,0x80,0x80));
		internal static Pen BlackPen { get { return  m_BlackPen; } }


		/// <summary>
		/// Treats a menu height above 39 pixels as a high-resolution screen; AssignItemHeight then
		/// pads rows by 6 pixels instead of 3.
		/// </summary>
		internal static bool IsVGA()
		{
			return SystemInformation.MenuHeight>39;
		}
		internal bool HasSelection()
		{
			return m_SelectedIndex>=0;
		}
		internal bool ItemValidIndex(int Index)
		{
			return Index>=0 && Index<m_ListItems.Count;
		}


		/// <summary>
		/// Clamped to at least 1. Setting it recomputes the scroll range, because the selected
		/// item's extra rows add to the maximum: with 10 items, ItemRowCount 1 and SelItemRowCount
		/// 3, a selection gives Maximum 10+2-1 = 11.
		/// </summary>
		public int SelItemRowCount
		{
			get
			{
				return m_SelItemRowCount;
			}
			set
			{
				if (value<1)
					m_SelItemRowCount = 1;
				else
					m_SelItemRowCount = value;
				SetScrollRange();
			}
		}
		public int ItemRowCount
		{
			get 
			{
				return m_ItemRowCount;
			}
			set 
			{
				if (value<1)
					m_ItemRowCount = 1;
				else
					m_ItemRowCount = value;
				SetScrollRange();
			}
		}
		/// <summary>
		/// Row height is the measured height of "Ag" in the current font plus padding; for example,
		/// 13 pixels measured on a non-VGA screen gives 16.
		/// </summary>
		void AssignItemHeight()
		{
			// Measured on a bitmap, not on the control: a window made here, before the parent has
			// one, stays outside its parent under Mono.
			Bitmap bmp = new Bitmap(1,1);
			Graphics gr = Graphics.FromImage(bmp);
			m_ItemHeight = (int)gr.MeasureString("Ag",Font).Height;
			m_ItemHeight += IsVGA() ? 6 : 3;
			gr.Dispose();
			bmp.Dispose();
		}

		[DefaultValue(true)]
		public bool ShowScrollbar
		{
			get
			{
				return m_ShowScrollbar;
			}
			set
			{
				m_ShowScrollbar = value;
				if (m_vScroll!=null)
					m_vScroll.Visible = m_ShowScrollbar;
			}
		}
		/// <summary>
		/// Every row position is derived from m_ItemHeight, so a new font needs a new height, a new
		/// scroll range and a full repaint.
		/// </summary>
		public override Font Font
		{
			set 
			{
				base.Font = value;
				AssignItemHeight();
				SetScrollRange();
				Refresh();
			}
			get
			{
				return base.Font;
			}
		}
		internal int TopIndex
		{
			get
			{
				return m_TopIndex;
			}
		}
		internal virtual int ItemHeight
		{
			get
			{
				return m_ItemHeight;
			}
		}
		protected internal void RaiseDrawItem(object sender, DrawItemEventArgs e)
		{
			if (DrawItem!=null)
				DrawItem(sender,e);
		}
		
		/// <summary>
		/// Keeps LargeChange and Maximum in rows. Example: client height 200, item height 20,
		/// ItemRowCount 2 and SelItemRowCount 4 give 5 items per view; with 10 items, LargeChange
		/// is 10 rows, and with a selection, Maximum is 10*2+2-1 = 21. Maximum is floored at 0 when
		/// the list is empty.
		/// </summary>
		void SetScrollRange()
		{
			if (m_ShowScrollbar)
			{
				// Set large change (view port must be measured in items not item rows)
				int ViewPortHeight = ClientSize.Height/(m_ItemHeight * m_ItemRowCount);
				int ViewPortMaximum = ViewPortHeight-(m_SelItemRowCount/m_ItemRowCount);
				if (m_ListItems.Count > ViewPortMaximum)
				{
					m_vScroll.LargeChange = ViewPortHeight * m_ItemRowCount;
				}
				else
				{
					m_vScroll.LargeChange = m_ListItems.Count * m_ItemRowCount;
				}

				// set scroll range based on device characteristics
				int ScrollMaximum = 0;
				if (HasSelection())
					ScrollMaximum = m_SelItemRowCount-m_ItemRowCount;
				int Maximum = (m_ListItems.Count*m_ItemRowCount+ScrollMaximum-1);
				m_vScroll.Maximum = Math.Max(Maximum, 0); // an empty list gives -1, which would pull Minimum and Value to -1
			}
			else
			{
				m_vScroll.Visible = false;
				m_vScroll.LargeChange = m_ListItems.Count*m_ItemRowCount;
			}
		}
		/// <summary>
		/// Paints straight onto a new Graphics without going through OnPaint, so m_TopIndex keeps
		/// the value from the last OnPaint.
		/// </summary>
		void SetScrollPaintFromIndex(int Index)
		{
			SetScrollRange();

			Graphics gr2 = CreateGraphics();
			PaintFromIndexToEndOfView(Index,gr2);
			gr2.Dispose();
		}
		/// <summary>
		/// OnPaint recomputes the top index from the new scroll value, so a refresh is all that
		/// scrolling needs.
		/// </summary>
		void VertScrollValueChanged(object sender, System.EventArgs e)
		{
			Refresh();
		}
		/// <summary>
		/// Drops the bitmap so that the next paint rebuilds it at the new client size.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			DisposeBitmap();
			Invalidate();
		}
		void DisposeBitmap()
		{
			if (m_BmpOffScrn!=null)
			{
				m_BmpOffScrn.Dispose();
				m_BmpOffScrn=null;
			}
		}

		
		/// <summary>
		/// Places the scroll bar along the right edge and updates the range, then makes sure a
		/// bitmap covers the client area minus the bar. An existing bitmap that is already large
		/// enough is reused, and sizes are floored at 1 because a Bitmap needs positive dimensions.
		/// Returns false when no bitmap could be made, for example after an out-of-memory error.
		/// </summary>
		bool MoveSBCreateOffScrBmp()
		{
			try
			{
				int Width = ClientSize.Width;
				int Height = ClientSize.Height;
				if (Width<=0)
					Width = 1;
				if (Height<=0)
					Height = 1;

				int SBWidth = m_vScroll.Width;
				m_vScroll.Bounds = new Rectangle(Width-SBWidth,0,SBWidth,Height);
				SetScrollRange();

				// May not need to do the following if the client width does not change
				if (m_ShowScrollbar && m_vScroll.Visible)
					Width -= SBWidth;

				// Set data size for paint, must be same size as client for no scrollbar
				if (m_BmpOffScrn==null || m_BmpOffScrn.Width<Width || m_BmpOffScrn.Height<Height)
				{
					DisposeBitmap();
					m_BmpOffScrn = new Bitmap(Width,Height);
					Graphics off=Graphics.FromImage(m_BmpOffScrn);
					off.Clear(BackColor);
					off.Dispose();
				}
			}
			catch (OutOfMemoryException e)
			{
				TTSystem.ShowException(e);
			}
			return m_BmpOffScrn!=null;
		}
		/// <summary>
		/// Left empty because every paint copies a bitmap that was already cleared with BackColor,
		/// so erasing here would only draw the area twice.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
		/// <summary>
		/// Mouse down and move go to the thumb scroller first, so it can track drags and gestures.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs eventArgs) 
		{
			m_ThumbScroller.OnMouseDown(eventArgs);
			base.OnMouseDown(eventArgs);
		}

		protected override void OnMouseMove(MouseEventArgs eventArgs) 
		{
			m_ThumbScroller.OnMouseMove(eventArgs);
			base.OnMouseMove(eventArgs);
		}

		/// <summary>
		/// A release that the thumb scroller reports as a scroll or as a left or right gesture ends
		/// here; only the remaining releases count as taps on an item.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs eventArgs)
		{
			if (m_ThumbScroller.OnMouseUp(eventArgs) == ThumbScroller.THUMB_MOVE.VSCROLL)
			{
				return;
			}

			if (m_ThumbScroller.OnMouseUp(eventArgs) == ThumbScroller.THUMB_MOVE.LEFT)
			{
				// gesture left
				if (GestureLeft != null)
					GestureLeft(this, eventArgs);
				return;
			}

			if (m_ThumbScroller.OnMouseUp(eventArgs) == ThumbScroller.THUMB_MOVE.RIGHT)
			{
				// gesture right
				if (GestureRight != null)
					GestureRight(this, eventArgs);
				return;
			}

			// Taps below the last item's rectangle are ignored, so an empty area never changes the
			// selection.
			if (m_ListItems.Count==0 || (m_BmpOffScrn==null && !MoveSBCreateOffScrBmp()))
				return;
			// compute last list item rectangle
			Rectangle BoundRect = Index2PaintInfo(m_ListItems.Count-1);
			// If it's below the viewing window then ignore the click
			if (eventArgs.Y>BoundRect.Bottom)
				return; // ignore these

			m_PrevSelectedIndex = m_SelectedIndex; // Save current selected index for drawing

			// Converts the tap into a row count from the top of the list. For example, Value 4, Y
			// 45 and item height 20 give 4+2 = 6 rows; with ItemRowCount 2 and no selection, that
			// is item 3.
			int ItemHeights = m_vScroll.Value + (eventArgs.Y / m_ItemHeight);
			ItemHeights2Index(ItemHeights,out m_SelectedIndex);
			Graphics gr = Graphics.FromImage(m_BmpOffScrn);
			// When selected and unselected rows have the same height, no row moves, so only the
			// old and new selections are repainted.
			if (m_SelItemRowCount==m_ItemRowCount)
			{
				if (m_PrevSelectedIndex>=0)
					ItemPaint(gr,m_PrevSelectedIndex);
				ItemPaint(gr,m_SelectedIndex);
			}
			else
			{
				// Index2 is the last item in view. If the previous selection was none, above the
				// view or below it, the whole view is repainted; if it was inside the view, only
				// the items between the old and new selection move.
				int Index2 = Math.Min(m_TopIndex+m_vScroll.LargeChange/m_ItemRowCount,m_ListItems.Count-1);
				int minItem=0;
				int maxItem=0;
				if (m_PrevSelectedIndex<0 || m_PrevSelectedIndex<m_TopIndex)
				{
					minItem = m_TopIndex;
					maxItem = Index2;
				}
				else if (m_PrevSelectedIndex>=m_TopIndex && m_PrevSelectedIndex<=Index2)
				{
					minItem = Math.Min(m_PrevSelectedIndex,m_SelectedIndex);
					maxItem = Math.Max(m_PrevSelectedIndex,m_SelectedIndex);
				}
				else if (m_PrevSelectedIndex>Index2)
				{
					minItem = m_TopIndex;
					maxItem = Index2;
				}
				if (minItem<=maxItem)
					for (int i=minItem;i<=maxItem;++i)
					{
						ItemPaint(gr,i);
					}
			}
			// Copies the bitmap to the screen directly instead of invalidating, so the new
			// selection shows before the events below are raised.
			DrawBorder(gr);
			Graphics gr2 = CreateGraphics();
			gr2.DrawImage(m_BmpOffScrn,0,0);

			// The first selection adds SelItemRowCount-ItemRowCount rows to the scroll maximum.
			if (m_PrevSelectedIndex<0)
				SetScrollRange(); // if the scroll bar changed then may need new scroll range
			if (Clicked!=null)
				Clicked(this,eventArgs);
			RaiseSelectedIndexChanged(eventArgs);
			// Added m_PrevSelectedIndex>=0 and m_PrevSelectedIndex==SelectedIndex so user
			// cannot select a second one and fire the double click action
			if (m_PrevSelectedIndex>=0 && m_PrevSelectedIndex==SelectedIndex)
				RaiseSecondClick(eventArgs);
			gr2.Dispose();
			gr.Dispose();
			base.OnMouseUp(eventArgs);
		}
		/// <summary>
		/// Scrolls only when the item's scroll value lies before the current top or at or past
		/// top+LargeChange. Example: Value 10, LargeChange 8 and a target of 18 scrolls to 18. A
		/// return of true means ValueChanged has already refreshed the control; false leaves the
		/// repaint to the caller.
		/// </summary>
		internal bool EnsureVisible(int index)
		{
			int OriginalScrollValue = m_vScroll.Value;
			int NewScrollValue = Index2ScrollValue(index);
			if (NewScrollValue<OriginalScrollValue || NewScrollValue>=OriginalScrollValue+m_vScroll.LargeChange)
			{
				m_vScroll.Value = NewScrollValue;
				return true; // update index scroll needed
			}
 			return false;
		}
		/// <summary>
		/// Keys act only while something is selected. PageUp and PageDown move by LargeChange,
		/// which is a count of rows, and the result is clamped to the list bounds.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs eventArgs)
		{
			if (HasSelection())
			{
				int maxIndex = m_ListItems.Count-1;
				m_PrevSelectedIndex = m_SelectedIndex;


				switch (eventArgs.KeyCode)
				{
					case Keys.Down:
						if (m_SelectedIndex<maxIndex)
							++m_SelectedIndex;
						break;

					case Keys.Up:
						if (m_SelectedIndex>0)
							--m_SelectedIndex;
						break;

					case Keys.PageDown:
						m_SelectedIndex = Math.Min(maxIndex,m_SelectedIndex+m_vScroll.LargeChange);
						break;
					case Keys.PageUp:
						m_SelectedIndex = Math.Max(0,m_SelectedIndex-m_vScroll.LargeChange);
						break;

					case Keys.Home:
						m_SelectedIndex = 0;
						break;

					case Keys.End:
						m_SelectedIndex = maxIndex;
						break;

					case Keys.Enter:
						RaiseSecondClick(eventArgs);
						break;
					case Keys.Space:
						RaiseSecondClick(eventArgs);
						break;
					case Keys.Left:
						break;
					case Keys.Right:
						break;
					default:
						break;
				}
				// SelectedIndexChanged is raised only when the index really moved.
				if (m_PrevSelectedIndex!=m_SelectedIndex)
				{
					if (!EnsureVisible(m_SelectedIndex))
						Refresh();
					base.OnKeyDown (eventArgs);
					RaiseSelectedIndexChanged(eventArgs);
				}
				else
					base.OnKeyDown (eventArgs);
			}
			else
				base.OnKeyDown (eventArgs);
		}

		/// <summary>
		/// Gives the number of rows above an item; items after the selection shift by the selected
		/// item's extra rows. Example: ItemRowCount 2, SelItemRowCount 4 and selection 3 put item 5
		/// at 10+2 = 12. The result is capped at Maximum.
		/// </summary>
		int Index2ScrollValue(int Index)
		{
			int iScrollValue = Index*m_ItemRowCount;
			if (HasSelection() && Index>m_SelectedIndex)
			{
				int ScrollAdjust = m_SelItemRowCount - m_ItemRowCount;
				iScrollValue += ScrollAdjust;
			}
			int Maximum = m_vScroll.Maximum;
			if (iScrollValue>Maximum)
				iScrollValue = Maximum;
			return iScrollValue;
		}
		/// <summary>
		/// The inverse of Index2ScrollValue. With ItemRowCount 2, SelItemRowCount 4 and selection
		/// 3, the selected item covers rows 6 to 9, so row 5 gives item 2, row 7 gives item 3 and
		/// row 11 gives (11-4)/2+1 = 4. The result is clamped to the last item, which is -1 for an
		/// empty list.
		/// </summary>
		void ItemHeights2Index(int ItemHeights, out int Index)
		{
			if (ItemHeights<0)
				ItemHeights = 0;
			// ItemHeights is the rectangle of the list of items that would be revealed from the top of the control
			// to the bottom of the control if only single height rows were displayed.
			// So to compute the rectangle of a particular item at item index, simply
			//		Rectangle.Y = (ItemIndex*ItemHeight-VertScrollValue)*ItemHeight
			//		Rectangle.Height = ItemHeight
			// Again this assumes that all the row heights are the same (ItemHeight)
			if (HasSelection())
			{
				int UnselectedItemStart = m_SelectedIndex*m_ItemRowCount;
				int UnselectedItemEnd = UnselectedItemStart+m_SelItemRowCount-1;
				// This could probably be simplified into one line of code, but it's not worth it as the underlying
				// algorithm is not readily apparent from just reading the statement.
				// We also need to account for the weirdness of the vertical scroll bar shortening up the maximum
				// when an item row height is higher than one.
				if (ItemHeights<UnselectedItemStart)
					Index = ItemHeights/m_ItemRowCount;
				else  if (ItemHeights > UnselectedItemEnd)
					Index = (ItemHeights-m_SelItemRowCount)/m_ItemRowCount+1;
				else
					Index = m_SelectedIndex;
			}
			else // there is no selected item
			{
				Index = ItemHeights/m_ItemRowCount;
			}
			// Normalize to real item fits larger than unselected row heights
			if (Index>=m_ListItems.Count)
				Index = m_ListItems.Count-1;
		}
		int m_ItemWidth;
		/// <summary>
		/// The item width excludes the scroll bar when it is visible; DrawItem rectangles and
		/// separator lines use this width.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			m_ItemWidth = m_vScroll.Visible ? (Width-m_vScroll.Width) : Width;
			if (m_ShowScrollbar)
			{
				ItemHeights2Index(m_vScroll.Value,out m_TopIndex);
				if (m_TopIndex<0)
					m_TopIndex = 0;
			}
			else
				m_TopIndex = 0;
			PaintFromIndexToEndOfView(m_TopIndex,e.Graphics);
		}
		/// <summary>
		/// Returns a Graphics on the bitmap with the area from Index down already cleared, or null
		/// when no bitmap can be made; the caller disposes it. Example: top index 2, Index 5, one
		/// row per item, no selection and 20-pixel rows clear everything from y = 60.
		/// </summary>
		Graphics CreateOffScreenGraphics(int Index)
		{
			if (m_BmpOffScrn==null && !MoveSBCreateOffScrBmp())
				return null;
			Graphics rc=Graphics.FromImage(m_BmpOffScrn);
			// "Index" is in terms of the unscrolled view.
			// Erase the area from the top of the ViewPort to the bottom in multi-height lines if Index-line (item) is toward the top
			//		or
			// Erase the coresponding rectangle bounded by Index
			if (Index<=m_TopIndex)
			{
				rc.Clear(BackColor);
			}
			else
			{
				int BoundedBy = Index2ScrollValue(Index);
				int ViewPortTop = Index2ScrollValue(m_TopIndex);
				int ScrolledYOriginPxl = BoundedBy - ViewPortTop;
				if (ScrolledYOriginPxl<0)
					ScrolledYOriginPxl = 0;
				ScrolledYOriginPxl *= m_ItemHeight;

				Rectangle rc2 = new Rectangle(0,ScrolledYOriginPxl,ClientSize.Width,ClientSize.Height-ScrolledYOriginPxl);
				Region ClientRegion = new Region(rc2);
				Region old = rc.Clip;
				rc.Clip = new Region(rc2);
				rc.Clear(BackColor);
				rc.Clip = old;
			}
			return rc;
		}

		/// <summary>
		/// With a scroll bar, this paints one more item than fits whole in the view, so a partly
		/// visible bottom item is drawn too; without one, it paints to the end of the list. An
		/// empty list shows HelpText instead.
		/// </summary>
		void PaintFromIndexToEndOfView(int Index, Graphics GraphTo)
		{
			if (m_BmpOffScrn==null && !MoveSBCreateOffScrBmp())
				return;

			if (m_ListItems.Count==0)
			{
				PaintHelpText(GraphTo);
				return;
			}

			// Compute end index for paint
			int PaintLineCount = m_ShowScrollbar ? m_vScroll.LargeChange/m_ItemRowCount+1 : m_ListItems.Count;
			int EndIndex = PaintLineCount + Index;

			// Make sure the end is not after the end of the list
			if (EndIndex>=m_ListItems.Count)
				EndIndex = m_ListItems.Count-1;

			// Compute off-screen graphics to paint into
			Graphics gr = CreateOffScreenGraphics(Index);
			if (gr!=null) // may not be if out-of-memory errors
				using (gr)
				{
					// Paint items
					if (Index>=0)
						for (int i=Index;i<=EndIndex;++i)
						{
							ItemPaint(gr,i);
						}

					DrawBorder(gr);
					GraphTo.DrawImage(m_BmpOffScrn,0,0);
				}
		}
		/// <summary>
		/// Only reached after PaintFromIndexToEndOfView has made sure the bitmap exists. The width
		/// shrinks by the scroll-bar width less the inset, then Inflate pulls every edge in by four
		/// border widths.
		/// </summary>
		void PaintHelpText(Graphics GraphTo)
		{
			Graphics gr = Graphics.FromImage(m_BmpOffScrn);
			if (gr != null)
			{
				using (gr)
				{
					gr.Clear(BackColor);
					if (!String.IsNullOrEmpty(HelpText))
					{
						int Inflate = SystemInformation.BorderSize.Width * 4;
						Rectangle R = ClientRectangle;
						R.Width -= SBWidth-Inflate;
						R.Inflate(-Inflate, -Inflate);
						gr.DrawString(HelpText, Font, m_TextBrush, R);
					}
					GraphTo.DrawImage(m_BmpOffScrn, 0, 0);
				}
			}
		}
		/// <summary>
		/// The rectangle is one pixel smaller than the client area so that the right and bottom
		/// edges are drawn inside the control.
		/// </summary>
		void DrawBorder(Graphics gr)
		{
			Rectangle R = ClientRectangle;
			R.Height -= 1;
			R.Width -= 1;
			gr.DrawRectangle(Focused ? m_FocusPen : m_BlackPen, R);
		}
		/// <summary>
		/// Example: item height 20, one row per item, SelItemRowCount 3, selection 2 and Value 1
		/// place item 4 at row 6, so y = 100 and the height is 20; the selected item gets y = 20
		/// and height 60. X starts at 1 to leave the border visible.
		/// </summary>
		Rectangle Index2PaintInfo(int Index)
		{
			int ItemHeights = Index*m_ItemRowCount;
			int Height = m_ItemRowCount * m_ItemHeight;
			if (HasSelection())
			{
				if (Index>m_SelectedIndex)
					ItemHeights += m_SelItemRowCount - m_ItemRowCount;
				else if (Index==m_SelectedIndex)
					Height = m_SelItemRowCount * m_ItemHeight;
			}

			int PaintYPxl = (ItemHeights-m_vScroll.Value)*m_ItemHeight;
			int PaintXPxl = 1;
			Rectangle Rect = new Rectangle(PaintXPxl,PaintYPxl,m_ItemWidth,Height);
			return Rect;
		}

		/// <summary>
		/// Handlers learn whether the item is selected only from ItemState; the optional separator
		/// runs along the bottom pixel row of the item.
		/// </summary>
		void ItemPaint(Graphics graphics, int Index)
		{
			Rectangle R = Index2PaintInfo(Index);
			DrawItemState ItemState = Index==m_SelectedIndex ? DrawItemState.Selected : 0;
			DrawItemEventArgs args = new DrawItemEventArgs(graphics,Font,R,Index,ItemState);
			RaiseDrawItem(this,args);
			if (m_LineSeparator)
			{
				int LineEnd = R.Bottom-1;
				graphics.DrawLine(m_BlackPen,GetXStart(),LineEnd,m_ItemWidth,LineEnd);
			}
		}
		/// <summary>
		/// LineSeparatorStart is read in thousandths of the item width: 250 with a width of 200
		/// starts at 50; 0 or less starts at 1, and above 1000 starts at the right end.
		/// </summary>
		int GetXStart()
		{
			if (m_LineSeparatorStart<=0)
				return 1;
			if (m_LineSeparatorStart>1000)
				return m_ItemWidth;
			return m_ItemWidth*m_LineSeparatorStart/1000;
		}

		#region Data Management Section
		internal IList GetDataSource()
		{
			return m_ListItems;
		}
		/// <summary>
		/// Copies the entries into the existing list; the selection is kept and nothing is
		/// repainted or rescrolled.
		/// </summary>
		internal void SetDataSource(IList value)
		{
			m_ListItems.Clear();
			if (value!=null)
				m_ListItems.AddRange(value);
		}


		protected internal int Capacity
		{
			set 
			{
				m_ListItems.Capacity = value;
			}
			get
			{
				return m_ListItems.Capacity;
			}
		}
		/// <summary>
		/// Returns the live list, so changes made through it bypass the scroll-range updates and
		/// repaints done by the Item* methods.
		/// </summary>
		public ArrayList Items
		{
			get 
			{
				return m_ListItems;
			}
		}
		/// <summary>
		/// Out-of-range reads return null and out-of-range writes are ignored; a write does not
		/// repaint.
		/// </summary>
		public object this[int index]
		{
			get
			{
				if (ItemValidIndex(index))
					return m_ListItems[index];
				return null;
			}
			set
			{
				if (ItemValidIndex(index))
					m_ListItems[index]=value;
			}
		}

		public int SelectedIndex
		{
			get
			{
				return m_SelectedIndex;
			}
			// Any index outside the list becomes -1. The event is raised even when the value did
			// not change, and the control invalidates only while visible.
			set 
			{
				m_PrevSelectedIndex = m_SelectedIndex;
				m_SelectedIndex = value>=0 && value<m_ListItems.Count ? value : -1;
				RaiseSelectedIndexChanged(EventArgs.Empty);
				if (Visible)
					Invalidate();
			}
		}
		public object SelectedItem
		{
			get
			{
				if (ItemValidIndex(m_SelectedIndex))
					return m_ListItems[SelectedIndex];
				return null;
			}
			// Null clears the selection; an object that is not in the list leaves it unchanged.
			set 
			{
				if (value != null)
				{
					int Index = m_ListItems.IndexOf(value);
					if (ItemValidIndex(Index))
					{
						SelectedIndex = Index;
						return;
					}
				}
				else
					SelectedIndex = -1;
			}
		}
		/// <summary>
		/// An Index of -1 inserts after the selection, or at 0 when nothing is selected; -2
		/// appends; any other value must be at most Count. Index is passed by reference and returns
		/// the real position. If something is selected, the new item becomes selected and
		/// repainting starts at the lower of the two positions, since rows from there shift:
		/// selection 5 with -1 inserts at 6 and repaints from 5.
		/// </summary>
		internal bool ItemInsertAt(ref int Index, object NewItem)
		{
			bool rc = true;
			if (Index==-1) // insert after currently selected
				Index = HasSelection() ? m_SelectedIndex+1 : 0;
			else if (Index==-2)
				Index = m_ListItems.Count;
			else
				rc = Index<=m_ListItems.Count;
			if (rc)
			{
				try
				{
					m_ListItems.Insert(Index,NewItem);
					int height=Index;
					if (HasSelection())
					{
						height = Math.Min(m_SelectedIndex,Index);
						m_SelectedIndex = Index;
						RaiseSelectedIndexChanged(EventArgs.Empty);
					}

					if (!m_BatchUpdate)
						SetScrollPaintFromIndex(height);
				}
				catch (Exception e)
				{
					rc = false;
					throw e;
				}
			}
			return rc;
		}
		/// <summary>
		/// Removing and re-inserting keeps the position and the selection, so only that one item
		/// needs repainting.
		/// </summary>
		internal bool ItemReplaceAt(int Index, object NewItem)
		{
			bool rc = ItemValidIndex(Index);
			if (rc)
			{
				try
				{
					m_ListItems.RemoveAt(Index);
					m_ListItems.Insert(Index,NewItem);
					ItemUpdateAt(Index);
				}
				catch (Exception e)
				{
					rc = false;
					throw e;
				}
			}
			return rc;
		}
		/// <summary>
		/// Without a bitmap this just invalidates; otherwise it paints the single item into the
		/// bitmap and copies it to the screen. During a batch it does nothing.
		/// </summary>
		internal bool ItemUpdateAt(int Index)
		{
			bool rc = ItemValidIndex(Index);
			if (rc && !m_BatchUpdate && m_BmpOffScrn==null)
				Invalidate();
			else if (rc && !m_BatchUpdate)
			{
				Graphics gr = Graphics.FromImage(m_BmpOffScrn);
				ItemPaint(gr,Index);
				Graphics gr2 = CreateGraphics();
				gr2.DrawImage(m_BmpOffScrn,0,0);
				gr2.Dispose();
				gr.Dispose();
			}
			return rc;
		}

		/// <summary>
		/// An Index of -1 deletes the selection. Afterwards the selection stays at the same
		/// position or moves to the new last item, and m_PrevSelectedIndex is reset so the next tap
		/// cannot count as a second click.
		/// </summary>
		internal bool ItemDeleteAt(int Index)
		{
			bool rc = true;
			if (Index==-1)
			{
				if (HasSelection())
					Index = m_SelectedIndex;
				else
					rc = false;
			}
			else
				rc = ItemValidIndex(Index);
			if (rc)
			{
				try
				{
					m_ListItems.RemoveAt(Index);
					if (HasSelection())
					{
						m_SelectedIndex = Index;
						if (m_SelectedIndex>=m_ListItems.Count)
							--m_SelectedIndex;
						m_PrevSelectedIndex = -1;
						RaiseSelectedIndexChanged(EventArgs.Empty);
					}
					if (!m_BatchUpdate)
					{
						SetScrollRange();
						Refresh();
					}
				}
				catch (Exception e)
				{
					rc = false;
					throw e;
				}
			}
			return rc;
		}

		/// <summary>
		/// The scroll range is updated even during a batch; only the refresh waits.
		/// </summary>
		internal void ItemDeleteAll()
		{
			m_ListItems.Clear();
			m_SelectedIndex = -1;
			SetScrollRange();
			if (!m_BatchUpdate)
				Refresh();
		}

		/// <summary>
		/// Used to bracket many Item* calls; ResumeLayout2 then does one range update and refresh
		/// for all of them.
		/// </summary>
		internal void SuspendLayout2()
		{
			m_BatchUpdate = true;
		}
		internal void ResumeLayout2()
		{
			m_BatchUpdate = false;
			SetScrollRange();
			Refresh();
		}
		#endregion

		// Instance vars
		int m_SelectedIndex;
		/// <summary>
		/// The first item drawn at the top of the view; OnPaint sets it from the scroll value.
		/// </summary>
		int m_TopIndex;
		/// <summary>
		/// Its Value, LargeChange and Maximum all count item rows.
		/// </summary>
		ScrollBar m_vScroll;
		bool m_BatchUpdate;
		bool m_ShowScrollbar;
		/// <summary>
		/// Created lazily by MoveSBCreateOffScrBmp and dropped on resize.
		/// </summary>
		Bitmap m_BmpOffScrn;
		int m_SelItemRowCount;
		int m_ItemRowCount;
		ThumbScroller m_ThumbScroller;
		Color m_EvenColor;

		protected ArrayList m_ListItems;


		/// <summary>
		/// Initialized to white and only stored here; DrawItem handlers can use it to alternate row
		/// colours.
		/// </summary>
		public Color EvenColor
		{
			get {return m_EvenColor; }
			set 
			{
				m_EvenColor = value; 
			}
		}
		public Color SelBackBeginColor
		{
			get {return m_SelBackBeginColor; }
			set 
			{
				m_SelBackBeginColor = value; 
			}
		}
		public Color SelBackEndColor
		{
			get {return m_SelBackEndColor; }
			set 
			{
				m_SelBackEndColor = value; 
			}
		}
		public Color SelTextColor
		{
			get {return m_SelTextColor; }
			set 
			{
				m_SelTextColor = value;
			}
		}
		public bool LineSeparator
		{
			get {return m_LineSeparator; }
			set 
			{
				m_LineSeparator = value; 
			}
		}
		/// <summary>
		/// Thousandths of the item width; see GetXStart.
		/// </summary>
		public int LineSeparatorStart
		{
			get {return m_LineSeparatorStart; }
			set 
			{
				m_LineSeparatorStart = value; 
			}
		}
		bool m_LineSeparator;
		int m_LineSeparatorStart;
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// OwnerDrawList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "OwnerDrawList";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
