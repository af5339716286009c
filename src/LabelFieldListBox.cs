/*
 * Shows a vertical, scrolling column of label and text box pairs inside a docked auto-scroll
 * panel. Setting ItemCount rebuilds every pair, stacking each row below the previous one.
 * FieldNameDS fills in the label texts from a list or list source. LabelWidthPercent, OnResize and
 * Font re-lay out or restyle the pairs that already exist. Labels are written only for existing
 * items, so ItemCount must be set before FieldNameDS for the labels to show.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;

namespace TimeTrackMobile
{
    /// <summary>
    /// Scrollable list of labelled text fields.
    /// </summary>
    class LabelFieldListBox : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds one row: a label and a text box added to the shared panel. The ref y argument
        /// carries the top of the next row from one row to the next.
        /// </summary>
        private class FieldItem
        {
            private Font m_Font;

            private Label m_Label;
            private TextBox m_TextBox;

            /// <summary>
            /// Half the menu height is taken off each text box's width to leave room at the right
            /// edge.
            /// </summary>
            private static int m_ScrollBarAdjust = SystemInformation.MenuHeight / 2;

            /// <summary>
            /// Index feeds both the control names and TabIndex, so tab order follows the rows from
            /// top to bottom.
            /// </summary>
            internal FieldItem(Panel panel, int Index, ref int y, int LabelWidth, int RightMax)
            {
                string sItem = Index.ToString();

                m_Label = new Label();
                panel.Controls.Add(m_Label);
                m_Label.Name = "label" + sItem;
                m_Label.Text = string.Empty;

                m_TextBox = new TextBox();
                panel.Controls.Add(m_TextBox);
                m_TextBox.Name = "textBox" + sItem;
                m_TextBox.TabIndex = Index;
                m_TextBox.Text = string.Empty;

                OnPosChanged(ref y, LabelWidth, RightMax);
            }

            internal string Label
            {
                set { m_Label.Text = value; }
            }

            internal int LabelWidth
            {
                get { return m_Label.Width; }
            }

            internal TextBox TextBox
            {
                get { return m_TextBox; }
            }

            internal void OnPosChanged(ref int y, int LabelWidth, int RightMax)
            {
                // The label sits 2 pixels lower than its text box.
                m_Label.Location = new System.Drawing.Point(m_MarginWidth, y + 2);
                m_Label.Width = LabelWidth;

                m_TextBox.Location = new System.Drawing.Point(m_Label.Location.X + LabelWidth + 4, y);
                // For example, RightMax 175 with LabelWidth 52 puts the text box at 4+52+4 = 60.
                // Its width is then 175 minus the scroll-bar adjustment minus 4 minus 60.
                m_TextBox.Width = RightMax - m_ScrollBarAdjust - m_MarginWidth - m_TextBox.Location.X;

                // The next row starts one label height further down.
                y += m_Label.Height;
            }

            internal Font Font
            {
                get { return m_Font; }
                set
                {
                    m_Font = value;
                    m_Label.Font = value;
                    m_TextBox.Font = value;
                }
            }
        }

        /// <summary>
        /// The setter accepts an IList, or an IListSource whose GetList result is used.
        /// </summary>
        private object m_FieldNameDS = null;//IList,CurrencyManager or DataTable
        private int m_ItemCount = 0;
        private FieldItem[] m_Items = null;

        /// <summary>
        /// This margin is internal and static so FieldItem can use it for its left edge, and the
        /// list uses it for the first row's top.
        /// </summary>
        internal static int m_MarginWidth = 4;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;

        private int m_LabelWidthPercent = 30;

        public LabelFieldListBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();

            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(175, 150);
            // 
            // LabelFieldListBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panel1);
            this.Name = "LabelFieldListBox";
            this.Size = new System.Drawing.Size(175, 150);
            this.ResumeLayout(false);

        }
        #endregion

        public object FieldNameDS
        {
            get { return m_FieldNameDS; }
            set
            {
                // The labels are rebuilt only when a different object is assigned. If the value is
                // neither a list nor a list source, the stored source stays unchanged and every
                // label is cleared.
                if (value != m_FieldNameDS)
                {
                    //get label heaer names
                    IList lstFields = null;
                    lstFields = value as IList;
                    if (lstFields == null)
                    {
                        IListSource lstSource = value as IListSource;
                        if (lstSource != null)
                            lstFields = lstSource.GetList();
                    }
                    int i = 0;
                    if (lstFields != null)
                    {
                        m_FieldNameDS = value;

                        StringBuilder itemLabel = new StringBuilder(30);
                        for (; i < this.ItemCount && i < lstFields.Count; i++)
                        {
                            itemLabel.Length = 0;
                            try
                            {
                                // For a RowView the label is the first field of its
                                // UpdatableRecord. If that fails or is empty, the item's
                                // ToString() is used, and a colon is always appended.
                                RowView rvItem = lstFields[i] as RowView;
                                if (rvItem != null)
                                    itemLabel.Append(rvItem.UpdatableRecord[0].ToString());
                            }
                            catch (Exception) { }
                            if (itemLabel.Length == 0)
                                itemLabel.Append(lstFields[i].ToString());

                            itemLabel.Append(":");
                            if (m_Items != null)
                                m_Items[i].Label = itemLabel.ToString();
                        }
                    }
                    // Labels past the end of the list, or all labels when no list was found, are
                    // set to empty.
                    if (m_Items != null)
                        for (; i < m_ItemCount; i++)
                            m_Items[i].Label = string.Empty;
                }
            }
        }

        /// <summary>
        /// Label roughly takes 1/3 of the control 
        /// You can change it by changing the following property
        /// </summary>
        public int LabelWidthPercent
        {
            get { return m_LabelWidthPercent; }
            set
            {
                if (m_LabelWidthPercent != value)
                {
                    // Values below 10 are raised to 10. There is no upper bound.
                    if (value < 10)
                        value = 10;
                    m_LabelWidthPercent = value;
                    OnPosChanged();
                }
            }
        }

        private void OnPosChanged()
        {
            // For example, 30 percent of a width of 175 gives 5250/100 = 52.
            int LabelWidth = m_LabelWidthPercent * this.Width / 100;
            // Rows are moved only when the label width has changed, so a resize that keeps the
            // width leaves them where they are.
            if (m_Items != null && m_Items.Length > 0 && LabelWidth != m_Items[0].LabelWidth) //diff then reposition according to this new value
            {
                int y = m_MarginWidth;
                foreach (FieldItem fieldItem in m_Items)
                    fieldItem.OnPosChanged(ref y, LabelWidth, this.Width);
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            OnPosChanged();
        }

        /// <summary>
        /// overriden to set new font for all the components
        /// </summary>
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;

                // The font is pushed into every existing label and text box.
                if (m_Items != null)
                    for (int i = 0, iTot = m_Items.Length; i < iTot; i++)
                        m_Items[i].Font = value;
            }
        }

        /// <summary>
        /// Number of items to be contained in the panel control 
        /// </summary>
        public int ItemCount
        {
            get { return m_ItemCount; }
            set
            {
                if (m_ItemCount != value)
                {
                    // Any nonzero change discards all existing rows and rebuilds them from the top
                    // margin, so text already typed is lost. A negative value makes the array
                    // allocation throw.
                    this.panel1.SuspendLayout();

                    if (this.panel1.Controls.Count > 0)
                        this.panel1.Controls.Clear();

                    m_ItemCount = value;
                    m_Items = new FieldItem[m_ItemCount];

                    int y = m_MarginWidth;
                    for (int i = 0; i < m_Items.Length; i++)
                        m_Items[i] = new FieldItem(panel1, i, ref y, m_LabelWidthPercent * this.Width / 100, this.Width);

                    this.panel1.ResumeLayout();
                }
            }
        }

        internal TextBox GetItemTextBox(int Index)
        {
            // Out-of-range indexes, or a list with no items, return null instead of throwing.
            if (m_Items != null && Index >= 0 && Index < m_ItemCount)
                return m_Items[Index].TextBox;
            return null;
        }
    }
}
