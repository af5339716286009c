/*
 * Serves as the base for the application's forms and keeps state shared by all of them in static
 * fields: one on-screen input panel, the font, the background colour, the resource manager and the
 * form currently in front. Loading a form records the input panel state and the previous front
 * form, translates control texts once, hooks check boxes and applies the shared font. Closing,
 * unless a BeforeClosing handler cancels, restores both. Text boxes bound to certain field types
 * bring up the input panel on focus, in number or text mode, and scroll their tab page to show
 * themselves. Other helpers bind and validate the FieldBase list m_TblCols, draw frames, place the
 * form on screen and turn Up and Down keys at the ends of lists into synthetic key presses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections;
using System.Resources;
using System.Data.SqlServerCe;
using Microsoft.WindowsCE.Forms;
using TimeTrackMobile;

namespace TimeTrackMobile
{
    public class FormBase : System.Windows.Forms.Form
	{
        /// <summary>
        /// Shared by every form; the first FormBase constructed creates and hooks it, so
        /// SIP_EnabledChanged is subscribed once.
        /// </summary>
        private static Microsoft.WindowsCE.Forms.InputPanel m_SIP = null;
        private static Font m_NewFont = null;
        private static Font m_NewBoldFont = null;
        private static ResourceManager m_ResMgr = null;

        public delegate void BeforeClosingEvent (object sender, CancelEventArgs e);
        private FormBase.BeforeClosingEvent BeforeClosed;

        protected bool m_PrevSIPEnabled;
        private bool m_HideSIP = false;
        protected bool m_IsInitializing;
        /// <summary>
        /// The form in front. Each form stores the one it replaced in m_PrevCrntForm at load and
        /// puts it back when it closes, forming a chain.
        /// </summary>
        private static FormBase m_CrntForm = null;
        private FormBase m_PrevCrntForm = null;
        private static Color m_NewBackColor = Color.White;
        /// <summary>
        /// Per instance, so each form is translated and has its check boxes hooked on its first
        /// load only, even if it is shown again.
        /// </summary>
        private bool m_Translated = false;
        /// <summary>
        /// Two pixels wide on VGA screens and one otherwise; FrameControl uses this width to inset
        /// its lines.
        /// </summary>
        private static Pen m_BlackPen = new Pen (Color.Black, TTSystem.IsVGA()?2f:1f);
        /// <summary>
        /// Holds the FieldBase objects that derived forms add; binding, unbinding and validation
        /// cast every entry to FieldBase, so any other type throws.
        /// </summary>
        protected System.Collections.ArrayList m_TblCols = null;
        private bool m_TabOnUpDown = false;
        private System.ComponentModel.IContainer components = null;

        internal FormBase()
        {
            m_Translated = false;
            InitializeComponent();
            // Sets capacity only; the list starts empty.
            m_TblCols = new ArrayList (this.Controls.Count);

            if (m_SIP == null)
            {
                m_SIP = new Microsoft.WindowsCE.Forms.InputPanel();
                m_SIP.EnabledChanged += new System.EventHandler (SIP_EnabledChanged);
            }
        }

        protected void FormBase_Load (object sender, EventArgs e)
        {
            // Saved so FormBase_Closing can put the input panel back as it was when this form
            // appeared.
            m_PrevSIPEnabled = SIPEnabled;

            m_PrevCrntForm = m_CrntForm;
            m_CrntForm = this;

            this.BackColor = m_NewBackColor;
            // Kept inside the once-only guard, so a reused form does not subscribe its check boxes
            // twice and raise the event twice per change.
            if (!m_Translated)
            {
                Translate();
                m_Translated = true;
                RaiseCheckStateChangedOnChecked(this);
            }
            // Applied on every load, picking up a NewFont set since the last showing.
            Fontify();
        }

        /// <summary>
        /// Mono raises CheckStateChanged when CheckState is set (a tap), not when Checked is (a
        /// binding, the forms' code); the device raises it for both, and the forms act on it.
        /// </summary>
        private static void RaiseCheckStateChangedOnChecked(Control parent)
        {
            // Walks the whole control tree depth-first, hooking each CheckBox at any nesting
            // level.
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is CheckBox)
                {
                    ((CheckBox)ctrl).CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
                }
                RaiseCheckStateChangedOnChecked(ctrl);
            }
        }

        private static void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Searches the current call stack; if the change came through the CheckState setter,
            // the event was already raised, so it returns.
            foreach (StackFrame frame in new StackTrace().GetFrames())
            {
                if (frame.GetMethod().Name == "set_CheckState")
                {
                    return;
                }
            }
            // Otherwise calls the protected OnCheckStateChanged through reflection, raising
            // CheckStateChanged for a change made through Checked.
            typeof(CheckBox).GetMethod("OnCheckStateChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(sender, new object[] { e });
        }

        public event BeforeClosingEvent BeforeClosing
        {
            // The add and remove accessors are synchronized on the instance; raising the event
            // goes through the private BeforeClosed delegate.
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add
            {
                BeforeClosed += value;
            }
            [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove
            {
                BeforeClosed -= value;
            }
        }

        protected void FormBase_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Handlers run first and can cancel by setting e.Cancel; in that case the front form
            // and the input panel state are left as they are.
            if (BeforeClosed != null)
            {
                BeforeClosed(sender, e);
            }

            if (!e.Cancel)
            {
                m_CrntForm = m_PrevCrntForm;

                // Because this goes through SIPEnabled, an input panel that was on before is
                // turned back on only for devices without a keyboard.
                if (SIPEnabled != m_PrevSIPEnabled)
                {
                    SIPEnabled = m_PrevSIPEnabled;
                }
            }
        }

        /// <summary>
        /// Mono's ShowDialog keeps the result of the form's last showing; a reused dialog starts
        /// without one, as on the device, so closing it by the window's close button is no OK.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // Resets only on a change from hidden to shown, so showing a form that is already
            // visible keeps any result set while it is open.
            if (value && !Visible)
            {
                DialogResult = DialogResult.None;
            }
            base.SetVisibleCore(value);
        }

        internal static void DisposeObject (IDisposable obj)
        {
            if (obj != null)
            {
                // Forms are detached from their owner before disposal, other objects are just
                // disposed, and null is ignored.
                Form form = obj as Form;
                if (form != null)
                {
                    // Clear the reference to parent so that we won't crash everything here.
                    form.Owner = null;
                }
                obj.Dispose();
            }
        }

        // The screen keyboard on a mobilephone.
        internal static Microsoft.WindowsCE.Forms.InputPanel InputPanel
        {
            get
            {
                return m_SIP;
            }
        }

		
        internal static bool SIPEnabled
        {
            get
            {
                return m_SIP.Enabled;
            }
            set
            {
                // Turning the panel off always goes through; turning it on is applied only when
                // TTSystem reports no hardware keyboard, and is ignored otherwise.
                if (!value || !TTSystem.HasKeyBoard) // enable when for tablets without keyboard only
                {
                    EnableSIP(value);
                }
            }
        }

        internal static void EnableSIP(bool value)
        {
            // When the panel is already in the requested state, the handler is called directly, so
            // the current form is still notified although nothing changes.
            bool sameValue = m_SIP.Enabled == value;
            if (sameValue)
            {
                SIP_EnabledChanged(null, null);
            }
            else
            {
                m_SIP.Enabled = value;
            }
        }

        internal static void ForceSIPShow()
        {
            // Sets Enabled directly, bypassing the keyboard check in SIPEnabled; the following
            // EnableSIP then finds the value unchanged and notifies the current form.
            m_SIP.Enabled = true;
            EnableSIP(true);
        }

        // Sets input to be number (as opposed to characters) when the SIP keyboard is shown.
        internal static void SetSIPNumeric(IntPtr hwnd)
        {
            Process proc = Process.GetCurrentProcess();
            Win32Helper.SHSetImeMode(hwnd, Win32Helper.SHIME_MODE.SHIME_MODE_NUMBERS);
        }

        internal static void SetSIPNormal(IntPtr hwnd)
        {
            Process proc = Process.GetCurrentProcess();
            Win32Helper.SHSetImeMode(hwnd, Win32Helper.SHIME_MODE.SHIME_MODE_NONE);
        }

        protected static void SIP_EnabledChanged(object sender, EventArgs e)
        {
            // Only the form in front is told, and there may be none before any form has loaded.
            if (m_CrntForm != null)
            {
                m_CrntForm.InputPanelEnabledChanged();
            }
        }

        /// <summary>
        /// Derived forms override this to react when the input panel is shown or hidden.
        /// </summary>
        protected virtual void InputPanelEnabledChanged() {}

        protected internal bool HideSIP
        {
            get {return m_HideSIP;}
            set {m_HideSIP = value;}
        }

        protected internal static void InputPanelShowFromField (object sender)
        {
            // Any sender that is not a bound text box turns the input panel off, because enable
            // stays false.
            bool enable = false;
            bool numeric = false;

            TextBox txtBox = sender as TextBox;

            if (txtBox != null && txtBox.DataBindings.Count > 0)
            {
                // Will bring up the input panel if this is a text box bound to a string field with WantsFocus equals true.
                FieldBinding binding = txtBox.DataBindings[0] as FieldBinding;
                if (binding != null)
                {
                    FieldBase fld = binding.FieldBase;
                    // Only the first data binding is examined. Currency, decimal range and integer
                    // range fields get number input, FieldTextBox gets normal text, and any other
                    // field type gets no input panel.
                    numeric = fld is FieldCurrency || fld is FieldDecimalRange || fld is FieldIntRange;
                    enable = numeric;
                    if (!numeric)
                    {
                        enable = (fld is FieldTextBox);
                    }
            }
            }
            SIPEnabled = enable;

            if (enable && txtBox != null)
            {
                // The whole text is selected so that typing replaces it.
                txtBox.SelectAll();
                
                if (numeric)
                {
                    SetSIPNumeric (txtBox.Handle);
                }
                else
                {
                    SetSIPNormal (txtBox.Handle);
                }

                // If this is inside a tabpage, need to scroll the whole page to the position of the textbox.
                Point ptTextBoxPos = txtBox.Location;
                Control ctrlParent = txtBox.Parent;
                TabPage tabPageParent = null;
                while (ctrlParent != null)
                {
                    // Adds each ancestor's Location to find the box's position in the coordinates
                    // of the TabPage's parent; the loop stops at the first TabPage, after counting
                    // its Location too.
                    ptTextBoxPos.X += ctrlParent.Location.X;
                    ptTextBoxPos.Y += ctrlParent.Location.Y;
                    if (ctrlParent is TabPage)
                    {
                        tabPageParent = (TabPage) ctrlParent;
                        break;
                    }
                    ctrlParent = ctrlParent.Parent;
                }
                if (tabPageParent != null)
                {
                    if (tabPageParent.AutoScroll)
                    {
                        // Scrolls vertically to bring the box into view and sets X to 0.
                        // AutoScrollPosition reads back negative offsets, so subtracting it adds
                        // the current scroll. Example: a summed Y of 300 on an unscrolled page
                        // asks for position (0, 300).
                        tabPageParent.AutoScrollPosition = new Point (0, ptTextBoxPos.Y - tabPageParent.AutoScrollPosition.Y);
                    }
                }
            }
        }

        public static void Ctrl_GotFocus(object sender, EventArgs e)
        {
            // Attached to a control's GotFocus; the input mode is worked out from the sender.
            InputPanelShowFromField(sender); // Bring up SIP to edit data.
        }

        internal static FormBase CrntForm
        {
            get{return m_CrntForm;}
            set{m_CrntForm = value;}
        }

        protected void EnableControlsNoLabels (Control.ControlCollection controls, bool enable)
        {
            // Program might be crashing here if these is a control that is disposed but still needed. No idea how to fix it as of yet.
            int count = controls.Count;
            Control ctrl;
            for (int i = 0; i < count; i++)
            {
                // Panels are not disabled themselves; their children are handled one by one
                // instead. Labels keep their state, and every other control, TabControls included,
                // is set directly.
                ctrl = controls [i];
                Panel pnl = ctrl as Panel;
                if (pnl != null)
                {
                    EnableControlsNoLabels (pnl.Controls, enable);
                }
                else if (! (ctrl is Label))
                {
                    ctrl.Enabled = enable;
                }
            }
        }

        private void FontifyChilds (Control ParentCtrl)
        {
            int count = ParentCtrl.Controls.Count;
            Control ctrl;
            for (int i = 0; i < count; i++)
            {
                ctrl = ParentCtrl.Controls [i];
                try
                {
                    // Panels and the pages of TabControls are descended into first; afterwards the
                    // panel or TabControl itself gets a font too.
                    Panel pnl = ctrl as Panel;
                    if (pnl != null)
                    {
                        FontifyChilds (pnl);
                    }
                    else
                    {
                        TabControl tab = ctrl as TabControl;
                        if (tab != null)
                        {
                            foreach (TabPage page in tab.TabPages)
                            {
                                FontifyChilds (page);
                            }
                        }
                    }

                    // A control whose style is exactly Bold gets NewBoldFont, and every other
                    // style gets NewFont.
                    if (ctrl.Font.Style == System.Drawing.FontStyle.Bold)
                    {
                        ctrl.Font = NewBoldFont;
                    }
                    else
                    {
                        ctrl.Font = NewFont;
                    }
                }
                catch (System.NotSupportedException)
                {
                    // Some controls don't support fonts such as WebBrowser.
                }
            }
        }

        internal static System.Drawing.Font NewFont
        {
            get {return m_NewFont;}
            set 
            {
                m_NewFont = value;
                // A bold companion is built from the same name and size, so the value must not be
                // null.
                m_NewBoldFont = new Font (m_NewFont.Name, m_NewFont.Size, FontStyle.Bold);
            }
        }

        internal static Font NewBoldFont
        {
            get {return m_NewBoldFont;}
        }

        internal void Fontify()
        {
            // Does nothing until NewFont has been set, so the designer's fonts stay.
            if (m_NewFont != null)
            {
                // This routine causes refresh quite a number of time. Suspend the layout
                // to save multiple refreshes and hopefully a bit faster screen display.
                SuspendLayout();
                // The form's own font is set before its children's.
                Font = m_NewFont;
                FontifyChilds (this);
                ResumeLayout();
            }
        }

        internal static System.Resources.ResourceManager ResMgr
        {
            get {return m_ResMgr;}
            set {m_ResMgr = value;}
        }

        private void TranslateThisAndChilds (Control ParentCtrl)
        {
            int count = ParentCtrl.Controls.Count;
            Control ctrl;
            for (int i = 0; i < count; i++)
            {
                ctrl = ParentCtrl.Controls [i];
                Panel pnl = ctrl as Panel;
                if (pnl != null)
                {
                    // Translates panel contents and every tab page with its contents, then the
                    // control itself, panels and TabControls included.
                    TranslateThisAndChilds (pnl);
                }
                else
                {
                    TabControl tab = ctrl as TabControl;
                    if (tab != null)
                    {
                        foreach (TabPage page in tab.TabPages)
                        {
                            TranslateOne (page);
                            TranslateThisAndChilds (page);
                        }
                    }
                }
                TranslateOne (ctrl);
            }
        }

        private static void TranslateOne (Control Ctrl)
        {
            // The control's Name is the resource key; a missing or empty string, or no ResMgr,
            // leaves the designer's text.
            string name = Ctrl.Name;
            if (name != null && m_ResMgr != null)
            {
                string newText = m_ResMgr.GetString (name);
                if (newText != null && newText != string.Empty)
                {
                    Ctrl.Text = newText;
                }
            }
        }

        internal void TranslateMenuItem (MenuItem menuItem, string newText)
        {
            // Null or empty text leaves the menu item unchanged.
            if (menuItem != null && newText != null && newText != string.Empty) 
            {
                menuItem.Text = newText;
            }
        }
    
        internal void Translate()
        {
            // This routine causes refresh quite a number of time. Suspend the layout
            // to save multiple refreshes and hopefully a bit faster screen display.
            SuspendLayout();

            TranslateThisAndChilds (this);

            ResumeLayout();
        }

        internal static System.Drawing.Color NewBackColor
        {
            get {return m_NewBackColor;}
            set {m_NewBackColor = value;}
        }

        internal enum FrameControlSides
        {
            /// <summary>
            /// Each side uses a separate bit, so sides combine with | and are tested with &amp;.
            /// </summary>
            Left = 0x00000001,
            Top = 0x00000010,
            Right = 0x00000100,
            Bottom = 0x00001000,
            All = Left | Top | Right | Bottom
        }

        internal void FrameControl (Graphics graphics, Control ctrl, FrameControlSides sides)
        {
            // Lines run from 1 to the size minus the pen width. Example: a 100 by 20 control with
            // a 2 px pen gets a box from (1,1) to (98,18).
            int len = (int) m_BlackPen.Width;
            int width = ctrl.Width - len;
            int left = 1;
            int top = 1;
            int height = ctrl.Height - len;

            if ((sides & FrameControlSides.Top) != 0)
            {
                graphics.DrawLine (m_BlackPen, left, top, width, top);
            }
            if ((sides & FrameControlSides.Right) != 0)
            {
                graphics.DrawLine (m_BlackPen, width, top, width, height);
            }
            if ((sides & FrameControlSides.Bottom) != 0)
            {
                graphics.DrawLine (m_BlackPen, width, height, left, height);
            }
            if ((sides & FrameControlSides.Left) != 0)
            {
                graphics.DrawLine (m_BlackPen, left, height, left, top);
            }
        }

        internal static System.Drawing.Rectangle GetVCenteredDrawRect(System.Drawing.Rectangle bounds, string text, Graphics graphics, Font font)
        {
            // Moves the rectangle down by half the space the text leaves and right by the border
            // width, keeping the given width and height. Example: a bounds height of 21 and a text
            // height of 13 give a Y offset of 4.
            return new Rectangle(bounds.X + SystemInformation.BorderSize.Width, (int)(bounds.Y + ((bounds.Height - graphics.MeasureString(text, font).Height) / 2d)), bounds.Width, bounds.Height);
        }

        internal int GetItemHeight (string str)
        {
            // The Graphics is disposed after measuring, and the height is truncated to whole
            // pixels.
            Graphics g = this.CreateGraphics();
            int h = (int) g.MeasureString (str, this.Font).Height;
            g.Dispose();
            return h;
        }
        
        protected void BindTableColumns2Controls(ResultSetView RSView)
        {
            // Binds each FieldBase in m_TblCols to the same result set view, in list order.
            int TblColsCount = m_TblCols.Count;
            for (int i = 0; i < TblColsCount; i++)
            {
                ((FieldBase)m_TblCols[i]).Bind(RSView);
            }
        }

        protected void UnBindTableColumns()
        {
            int TblColsCount = m_TblCols.Count;
            for (int i = 0; i < TblColsCount; i++)
            {
                ((FieldBase)m_TblCols[i]).UnBind();
            }
        }

        internal bool ValidateFields()
        {
            int count = m_TblCols.Count;
            for (int i = 0; i < count; i++)
            {
                // Stops at the first field whose CheckRequired fails; an empty list counts as
                // valid.
                if (!((FieldBase)m_TblCols[i]).CheckRequired())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// SetFormPos divisors by dialog kind: a small OK/Cancel dialog sits a quarter down the
        /// screen, like FormSelDates, leaving room for the SIP.
        /// </summary>
        internal static class BackButtonMode
        {
            internal const ushort RETURN_CANCEL = 4;
        }

        internal void SetFormPos (ushort div)
        {
            Rectangle ScreenBounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            // Centres the form horizontally on the primary screen. Example: a 240 px screen and a
            // 200 px form give Left 20.
            this.Left = (ScreenBounds.Right - ScreenBounds.Left - (this.Right - this.Left)) / 2;

            // Divisors from 1 to 4 are used as given, and 0 or anything above 4 falls back to 2,
            // which centres the form. Example: a 320 px screen and a 160 px form give Top 40 for 4
            // and 80 for 2.
            if (div > 0 && div <= 4)
            {
                // This method is used to position the General Options screen. (or perhaps more
                // screens in the future). Setting div to 4 allows the form to be positioned
                // 1/4 towards the bottom of the screen instead of half way towards the bottom
                // of the screen. This allows additional space for the SIP to be brought up. If
                // we wish to have room for about 10 lines, use 4. If we wish to have room for
                // about 5 lines, use 2.
                this.Top = (ScreenBounds.Bottom - ScreenBounds.Top - (this.Bottom - this.Top)) / div;
            }
            else
            {
                this.Top = (ScreenBounds.Bottom - ScreenBounds.Top - (this.Bottom - this.Top)) / 2;
            }
        }

        /// <summary>
        /// An empty hook where derived forms release their own resources.
        /// </summary>
        protected internal virtual void CleanUp() {}

        #region C# code to generate keypresses
        internal bool TabOnUpDown
        {
            get {return m_TabOnUpDown;}
            set
            {
                m_TabOnUpDown = value;
                // KeyPreview lets the form see KeyDown before the focused control does, which
                // FormBase_KeyDown relies on.
                KeyPreview = value;
            }
        }

        private void FormBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only when both this form's flag and the global TTSystem.TabOnUpDown setting are
            // on.
            if (m_TabOnUpDown)
            {
                if (TTSystem.TabOnUpDown)
                {
                    // Up
                    if (e.KeyCode == Keys.Up)
                    {
                        // Up leaves the control unless it is a ListBox, ComboBox, RecordList or
                        // CheckListBox with an item above the selection. Index 0 or no selection
                        // (-1) counts as the top, and any other kind of control always leaves.
                        bool topOfList = true;
                        Control focused = GetFocusedControl (this);
                        ListBox lst = focused as ListBox;
                        if (lst != null && lst.SelectedIndex > 0)
                        {
                            topOfList = false;
                        }
                        else
                        {
                            ComboBox cbx = focused as ComboBox;
                            if (cbx != null && cbx.SelectedIndex > 0)
                            {
                                topOfList = false;
                            }
                            else
                            {
                                RecordList rec = focused as RecordList;
                                if (rec != null && rec.SelectedIndex > 0)
                                {
                                    topOfList = false;
                                }
                                else
                                {
                                    CheckListBox chk = focused as CheckListBox;
                                    if (chk != null && chk.SelectedIndex > 0)
                                    {
                                        topOfList = false;
                                    }
                                }
                            }
                        }
                        if (topOfList)
                        {
                            // Presses and releases the second key while the first is held, then
                            // releases the first, and marks the key handled so the focused control
                            // does not also act on Up.
                            TTSystem.keybd_event (0x10, 0x10, 0, 0);
                            TTSystem.keybd_event (0x9, 0x9, 0, 0);
                            TTSystem.keybd_event (0x9, 0x9, TTSystem.KEYEVENTF_KEYUP, 0);
                            TTSystem.keybd_event (0x10, 0x10, TTSystem.KEYEVENTF_KEYUP, 0);
                            e.Handled = true;
                        }
                    }
                    else if (m_TabOnUpDown && e.KeyCode == Keys.Down)
                    {
                        // Down leaves the list when the index plus one equals the count. Example:
                        // with 5 items, index 4 leaves and no selection (-1) stays; an empty list
                        // with no selection also leaves.
                        bool bottomOfList = true;
                        Control focused = GetFocusedControl (this);
                        ListBox lst = focused as ListBox;
                        if (lst != null && lst.SelectedIndex + 1 != lst.Items.Count)
                        {
                            bottomOfList = false;
                        }
                        else
                        {
                            ComboBox cbx = focused as ComboBox;
                            if (cbx != null && cbx.SelectedIndex + 1 != cbx.Items.Count)
                            {
                                bottomOfList = false;
                            }
                            else
                            {
                                RecordList rec = focused as RecordList;
                                if (rec != null && rec.SelectedIndex + 1 != rec.Items.Count)
                                {
                                    bottomOfList = false;
                                }
                                else
                                {
                                    CheckListBox chk = focused as CheckListBox;
                                    if (chk != null && chk.SelectedIndex + 1 != chk.Items.Count)
                                    {
                                        bottomOfList = false;
                                    }
                                }
                            }
                        }
                        if (bottomOfList)
                        {
                            // Sends only the press and release of the key used inside the Up
                            // sequence, without the held key.
                            TTSystem.keybd_event (0x9, 0x9, 0, 0);
                            TTSystem.keybd_event (0x9, 0x9, TTSystem.KEYEVENTF_KEYUP, 0);
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        // This may be bugged when dealing with nested controls. Watch it. 
        public virtual Control ActiveControl
        {
            get
            {
                // Searches the control tree on every read instead of keeping track of focus.
                return GetFocusedControl (this);
            }
            set
            {
                // Focuses the control only if it is not focused already; the value must not be
                // null.
                if (!value.Focused)
                {
                    value.Focus();
                }
            }
        }
        #endregion

        private Control GetFocusedControl (Control parent)
        {
            // Searches depth-first in Controls order and returns the first focused control found,
            // or null when focus is outside this tree.
            if (parent.Focused)
                return parent;
            
            Control.ControlCollection ctrls = parent.Controls;
            int count = ctrls.Count;
            for (int i = 0; i < count; i++)
            {
                Control child = GetFocusedControl (ctrls [i]);
                if (child != null)
                {
                    return child;
                }
            }

            return null;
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
        /// Hooks Load, Closing and KeyDown, which drive the front-form chain, the input panel
        /// restore and the key handling.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // FormBase
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF (96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb (224, 224, 224);
            this.ClientSize = new System.Drawing.Size (240, 294);
            this.Name = "FormBase";
            this.Text = "FormBase";
            this.Closing += new System.ComponentModel.CancelEventHandler (this.FormBase_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler (this.FormBase_KeyDown);
            this.Load += new System.EventHandler (this.FormBase_Load);
            this.ResumeLayout (false);
        }

        #endregion
	}
}
