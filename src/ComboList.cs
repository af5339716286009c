/*
 * Presents a single-line selector made of a label and a button, with a ListBox kept hidden until
 * either one is clicked. A click sizes the list to a number of text rows and moves it into this
 * control's parent, or into the parent's parent when HostedInContainer is set. It then shows the
 * list just below the label, above the sibling controls. Picking an item copies its text into the
 * label, raises SelectedIndexChanged, hides the list and moves it back inside this control. Most
 * list properties, including data binding, go straight to the hidden ListBox, and focus goes to
 * the list while it is open and to the label otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TimeTrackMobile
{
    public class ComboList : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBox1;
        private TimeTrackMobile.LinkLabel fldText;
        private TimeTrackMobile.ImageButton imageButton1;
        /// <summary>
        /// When true, the button is hidden, the label takes the full width, and the label rather
        /// than the button gets focus after a selection.
        /// </summary>
        private bool m_HideButton = false;

        public ComboList()
        {
            // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();
            // GotFocus is raised by the platform and also by ctrl_Click through OnGotFocus, so
            // every click ends by sending focus through ComboList_GotFocus.
            GotFocus += new EventHandler(ComboList_GotFocus);
        }
        #region Focus
        void ComboList_GotFocus(object sender, EventArgs e)
        {
            // Sends focus to the open list so keys reach it, and otherwise to the label.
            if (listBox1.Visible)
            {
                listBox1.Focus();
            }
            else
            {
                fldText.Focus();
            }
        }
        #endregion

        public bool Border
        {
            get
            {
                // The getter reads only the button's NoBorder, which the setter keeps as the
                // inverse of the value; the label's border style is set but never read back.
                return !imageButton1.NoBorder;
            }
            set
            {
                fldText.BorderStyle = value?BorderStyle.FixedSingle:BorderStyle.None;
                imageButton1.NoBorder = !value;
            }
        }

        public ListBox.ObjectCollection Items
        {
            get
            {
                return listBox1.Items;
            }
        }

        public int SelectedIndex
        {
            get
            {
                return listBox1.SelectedIndex;
            }
            set
            {
                listBox1.SelectedIndex = value;
            }
        }

        public override string Text
        {
            get
            { 
                return fldText.Text;
            }
            set 
            {
                fldText.Text = value;
            }
        }

        public event System.EventHandler SelectedIndexChanged;
        
        /// <summary>
        /// Runs on every selection change of the list. This includes changes made by the
        /// SelectedIndex, SelectedItem and SelectedValue setters or by a new DataSource, so a
        /// selection made in code also updates the label and closes the list.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndexChanged reaches subscribers only when there is a real selection; an
            // empty list or a cleared selection just blanks the label.
            if (listBox1.Items.Count > 0 && listBox1.SelectedItem != null)
            {
                if (FieldBase.HasData(this.listBox1.Text))
                {
                    fldText.Text = this.listBox1.Text;
                }
                else
                {
                    ShowEmptyText();
                }

                if (SelectedIndexChanged != null) SelectedIndexChanged(sender, e);
            }
            else
            {
                ShowEmptyText();
            }

            // Focus is moved off the list before it is hidden; with the button hidden, the label
            // is the visible target.
            if (m_HideButton)
            {
                this.fldText.Focus();
            }
            else
            {
                this.imageButton1.Focus();
            }
            listBox1.Hide();
            // Returns the list from the parent or grandparent that ctrl_Click moved it to, so it
            // again belongs to this control while closed.
            listBox1.Parent = this;
        }

        private long m_DBKey = -1;
        public long DBKey
        {
            get
            {
                return m_DBKey;
            }
            set
            {
                // DBKeyChanged is raised on every set, even when the value is unchanged; the key
                // is only stored here and has no link to the list.
                m_DBKey = value;
                if (DBKeyChanged != null) DBKeyChanged(this, System.EventArgs.Empty);
            }
        }
        public event System.EventHandler DBKeyChanged;

        private void ShowEmptyText()
        {
            // With a border the label is emptied; without one it gets a run of spaces instead of
            // an empty string.
            if (Border)
            {
                fldText.Text = string.Empty;
            }
            else
            {
                fldText.Text = "            ";
            }
        }

        public object SelectedItem
        {
            get
            {
                return listBox1.SelectedItem;
            }
            set
            {
                listBox1.SelectedItem = value;
            }
        }
        public object SelectedValue
        {
            get
            {
                return listBox1.SelectedValue;
            }
            set
            {
                listBox1.SelectedValue = value;
            }
        }
        public object DataSource
        {
            get
            {
                return listBox1.DataSource;
            }
            set
            {
                // The label is cleared before binding; if binding makes a selection,
                // listBox1_SelectedIndexChanged fills it again.
                ShowEmptyText();
                listBox1.DataSource = value;
            }
        }
        public string ValueMember
        {
            get
            {
                return listBox1.ValueMember;
            }
            set
            {
                listBox1.ValueMember = value;
            }
        }
        public string DisplayMember
        {
            get
            {
                return listBox1.DisplayMember;
            }
            set
            {
                listBox1.DisplayMember = value;
            }
        }
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                fldText.Font = value;
                // The control's height follows the label's height under the new font; a change in
                // height goes through OnResize and PositionControls.
                this.Height = fldText.Height;
                imageButton1.Font = value;
                listBox1.Font = value;
            }
        }

        private bool m_HostedInContainer = false;
        //PocketOutlookForm
        public bool HostedInContainer
        {
            get
            {
                return m_HostedInContainer;
            }
            set
            {
                m_HostedInContainer = value;
            }
        }

        private int m_VisibleRowCount = 4;
        public int VisibleRowCount
        {
            get
            {
                return m_VisibleRowCount;
            }
            set
            {
                // Zero and negative counts are ignored, so there is always at least one row; the
                // default is four.
                if (m_VisibleRowCount != value && value > 0)
                {
                    m_VisibleRowCount = value;
                }
            }
        }

        private void SetListBoxHeight()
        {
            using (Graphics g = this.CreateGraphics())
            {
                // Row height is the measured height of a two-letter sample in this control's font.
                float height = g.MeasureString("Ag", this.Font).Height;
                // The cast truncates the row height before multiplying. Example: 13.6 px rows, 4
                // rows and a 1 px border give 13*4 + 2 = 54.
                listBox1.Height = (int)height * m_VisibleRowCount +
                    (SystemInformation.BorderSize.Height * 2);
            }
        }
        
        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            // The list can sit under another parent while open, so it is given this control's
            // context to keep its binding on the same currency managers.
            listBox1.BindingContext = this.BindingContext;
        }
        private bool m_NoClick = false;
        public bool NoClick
        {
            get
            {
                return m_NoClick;
            }
            set
            {
                m_NoClick = value;
                // The underline shows that the label can be clicked; with NoClick set, clicks do
                // nothing.
                fldText.UnderLine = !m_NoClick;
            }
        }
        public delegate bool ClickHandledEventHandler(object sender);
        public event ClickHandledEventHandler ClickHandled;

        private void ctrl_Click(object sender, EventArgs e)
        {
            // A disabled click returns before OnGotFocus, so focus stays where it was.
            if (m_NoClick)
            {
                return;
            }

            bool isHandled = false;
            if (ClickHandled != null)
            {
                // A subscriber returning true takes over the click and the list is not toggled;
                // with several subscribers, the last one's return value is the one used.
                isHandled = ClickHandled(this);
            }
            if (!isHandled)
            {
                if (listBox1.Visible)
                {
                    listBox1.Visible = false;
                    // Closing by a click also moves the list back inside this control.
                    listBox1.Parent = this;
                }
                else
                {
                    // The height is recomputed on every opening, so changes to Font or
                    // VisibleRowCount take effect.
                    this.SetListBoxHeight();
                    if (this.Parent != null)
                    {
                        if (m_HostedInContainer && this.Parent.Parent != null)
                        {
                            // PocketOutlookForm
                            listBox1.Parent = this.Parent.Parent;
                        }
                        else
                        {
                            // The list is moved to an outer control so it can be drawn beyond this
                            // control's own bounds.
                            listBox1.Parent = this.Parent;
                        }
                    }
                    listBox1.Left = this.Left;
                    // Uses this control's Left and Top to place the list directly below the label,
                    // as wide as this control.
                    listBox1.Top = this.Top + fldText.Height;
                    listBox1.Width = this.Width;
                    listBox1.Visible = true;
                    // BringToFront puts the list above the sibling controls it overlaps.
                    listBox1.BringToFront();
                    listBox1.Focus();
                }
            }
            // Raises GotFocus, which hands focus to the list when it is open, or to the label
            // after it closes.
            this.OnGotFocus(e);
        }

        public bool Transparent
        {
            get
            {
                return fldText.Transparent;
            }
            set
            {
                fldText.Transparent = value;
                imageButton1.Transparent = value;
            }
        }

        public bool HideButton
        {
            get
            {
                return m_HideButton;
            }
            set
            {
                m_HideButton = value;
                imageButton1.Visible = !m_HideButton;
                PositionControls();
            }
        }

        private void PositionControls()
        {
            // Both children take the full control height, and the label takes the width the button
            // leaves. Example: a width of 121 and a 21 px button give a 100 px label with the
            // button at left 100.
            this.fldText.Height = this.Height;
            imageButton1.Height = this.Height;
            if (m_HideButton)
            {
                this.fldText.Width = this.Width;
            }
            else
            {
                fldText.Width = this.Width - imageButton1.Width;
                imageButton1.Left = fldText.Width;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            PositionControls();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged (e);
            if (this.Parent != null)
            {
                // The parent's background is copied to this control and to both children, so the
                // composite matches its container.
                Color doIt = this.Parent.BackColor;
                this.BackColor = doIt;
                this.Refresh();
                fldText.BackColor = doIt;
                imageButton1.BackColor = doIt;
            }
        }

        private void ctrl_LostFocus(object sender, EventArgs e)
        {
            // Hides the list when it loses focus without moving it back; the next click or
            // selection sets its parent again.
            listBox1.Visible = false;
        }

        private void ComboList_EnabledChanged(object sender, EventArgs e)
        {
            // Repaints so the composite's look follows the enabled state.
            this.Invalidate();
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.imageButton1 = new TimeTrackMobile.ImageButton();
            this.fldText = new TimeTrackMobile.LinkLabel();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(3, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(91, 72);
            this.listBox1.TabIndex = 2;
            this.listBox1.Visible = false;         
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.LostFocus += new System.EventHandler(this.ctrl_LostFocus);
            // 
            // imageButton1
            // 
            this.imageButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.imageButton1.Checked = false;
            this.imageButton1.DisabledImage = null;
            this.imageButton1.HostedInContainer = true;
            this.imageButton1.Image = null;
            this.imageButton1.IsToggle = false;
            this.imageButton1.Location = new System.Drawing.Point(100, 0);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.NoBorder = false;
            this.imageButton1.Size = new System.Drawing.Size(21, 21);
            this.imageButton1.TabIndex = 4;
            this.imageButton1.Text2 = "...";
            this.imageButton1.Transparent = true;
            this.imageButton1.Click += new System.EventHandler(this.ctrl_Click);
            // 
            // fldText
            // 
            this.fldText.Align = System.Drawing.StringAlignment.Near;
            this.fldText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.fldText.HostedInContainer = true;
            this.fldText.Location = new System.Drawing.Point(0, 0);
            this.fldText.MaxLength = -1;
            this.fldText.Name = "fldText";
            this.fldText.Size = new System.Drawing.Size(99, 21);
            this.fldText.TabIndex = 3;
            this.fldText.Transparent = true;
            this.fldText.UnderLine = true;
            this.fldText.Click += new System.EventHandler(this.ctrl_Click);
            // 
            // ComboList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.fldText);
            this.Controls.Add(this.listBox1);
            this.Name = "ComboList";
            this.Size = new System.Drawing.Size(121, 21);
            this.EnabledChanged += new System.EventHandler(this.ComboList_EnabledChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
