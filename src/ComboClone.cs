using System;
using System.Drawing;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	/// <summary>
	/// The ComboList under the names the list and option forms use: ShowButton, BorderStyle,
	/// TextAlign, ShowScrollbar and SetDataSource map onto the ComboList's own members, and
	/// SelectedIndexChanged is the ComboList's event.
	/// </summary>
	public class ComboClone : ComboList
	{
		bool m_ShowScrollbar = true;

		public ComboClone()
		{
			foreach (Control ctrl in Controls)
			{
				if (ctrl is ListBox)
					ctrl.VisibleChanged += new EventHandler(List_VisibleChanged);
			}
		}

		/// <summary>
		/// As a combo box's, the dropped list lies on the form, under the box or, where the form
		/// ends first (the date bar at its foot), above it; in the box's panel it would be cut off.
		/// It is moved once the drop-down has been shown where the ComboList puts it.
		/// </summary>
		void List_VisibleChanged(object sender, EventArgs e)
		{
			Control list = (Control)sender;
			Form form = FindForm();
			if (list.Visible && form != null && list.Parent != form)
			{
				BeginInvoke((MethodInvoker)delegate
				{
					if (!list.Visible)
						return;
					Point at = form.PointToClient(Parent.PointToScreen(Location));
					list.Parent = form;
					list.Left = at.X;
					list.Top = at.Y + Height + list.Height <= form.ClientSize.Height ? at.Y + Height : Math.Max(0, at.Y - list.Height);
					list.BringToFront();
					list.Focus();
				});
			}
		}

		public bool ShowButton
		{
			get { return !HideButton; }
			set { HideButton = !value; }
		}

		public new BorderStyle BorderStyle
		{
			get { return Border ? BorderStyle.FixedSingle : BorderStyle.None; }
			set { Border = value != BorderStyle.None; }
		}

		/// <summary>
		/// Alignment of the shown text; it is the Align of the ComboList's label.
		/// </summary>
		public StringAlignment TextAlign
		{
			get
			{
				LinkLabel label = TextLabel();
				return label != null ? label.Align : StringAlignment.Near;
			}
			set
			{
				LinkLabel label = TextLabel();
				if (label != null)
					label.Align = value;
			}
		}

		/// <summary>
		/// Kept for the designer code only: the drop-down list box shows its scroll bar by itself
		/// when there are more items than VisibleRowCount.
		/// </summary>
		public bool ShowScrollbar
		{
			get { return m_ShowScrollbar; }
			set { m_ShowScrollbar = value; }
		}

		/// <summary>
		/// Replaces the items with a copy of the array; selects nothing.
		/// </summary>
		internal void SetDataSource(object[] value)
		{
			Items.Clear();
			if (value != null)
				Items.AddRange(value);
		}

		LinkLabel TextLabel()
		{
			foreach (Control ctrl in Controls)
			{
				LinkLabel label = ctrl as LinkLabel;
				if (label != null)
					return label;
			}
			return null;
		}
	}
}
