/*
 * Edits application-wide options in a tabbed form. On load it copies the current TTSystem settings
 * into check boxes, password boxes, font combos and a per-term value list. On an OK close it
 * writes them back and saves them. Change flags for password, font, terminology and list reload
 * are raised by key, selection and check events, while m_IsInitializing keeps the selections made
 * during loading from counting as user edits. The form refuses to close with OK while the two
 * password boxes differ.
 */
namespace TimeTrackMobile
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    internal class FormOptions : FormEditBase
    {
        // Fields
        private bool m_PWChanged;
        private bool m_FontChanged;
        /// <summary>
        /// Holds one value per term key from FirstTermKey to LastTermKey, in the same order as the
        /// cmbTermName items, so combo index i maps to key FirstTermKey + i.
        /// </summary>
        private ArrayList m_TermValues;
        private bool m_TermChanged;
        /// <summary>
        /// Raised when the user toggles day names or decimal times; callers read it through
        /// ReloadList after the form closes.
        /// </summary>
        private bool m_ReloadList = false;
        private System.ComponentModel.IContainer components;
        private ComboClone cmbFontSize;
        private Label lblFontSize;
        private ComboClone cmbFontName;
        private Label lblFontName;
        private ImageButton buttSetDefaults;
        private TextBox txtTermValue;
        private Label lblTermValue;
        private Label lblTerm;
        private ComboClone cmbTermName;
        private Label lblPassword;
        private TextBox txtPassword;
        private CheckBox cbShowDayNames;
        private TextBox txtConfirmPW;
        private Label lblConfirmPW;
        private CheckBox cbTabOnUpDown;
        private CheckBox cbTimerOnNew;
        private CheckBox cbShowInfoBar;
        private CheckBox cbShowCommandBar;
        private Label lblOptionsNote;
        private Label lblOptionsNote2;
        private CheckBox cbAutoSetMeter;
        private SyncSettings syncSettings;
        private CheckBox cbDecTimes;
        
        // Methods
        internal FormOptions()
        {
            this.InitializeComponent();
            this.AllowEdit = true;
            // Capacity is the number of term keys; for example, keys 10 through 14 give 5.
            this.m_TermValues = new ArrayList(TTSystem.LastTermKey - TTSystem.FirstTermKey + 1);
            this.Text = TimeTrackMobile.Properties.Resources.frmcapOptions;
        }

        private void FormOptions_Load(object sender, EventArgs e)
        {
            try
            {
                // Set before the loaders run so that the selection and check events they fire
                // don't set m_FontChanged or m_ReloadList; it is cleared only after every loader
                // has finished.
                m_IsInitializing = true;
                this.LoadCBs();
                this.ShowPassword();
                this.LoadFontCombos();
                this.LoadTerminology();
                this.SetLookAndFeel();
                this.InitTabs();
                m_ReloadList = false;
                // Keeps the input panel off until a text control gets focus, which turns it back
                // on in TextControl_GotFocus.
                FormBase.SIPEnabled = false;
                m_IsInitializing = false;
            }
            catch (Exception ex)
            {
                CleanUp();
                throw ex;
            }
        }

        private void LoadCBs()
        {
            this.cbShowDayNames.Checked = TTSystem.ShowDayNames;
            this.cbTimerOnNew.Checked = TTSystem.TimerOnNew;
            this.cbDecTimes.Checked = TTSystem.DecTimes;
            this.cbTabOnUpDown.Checked = TTSystem.TabOnUpDown;
            this.cbAutoSetMeter.Checked = TTSystem.AutoSetMeter;
            this.cbShowCommandBar.Checked = TTSystem.GetSettingAsBool(TTSystem.PersistKeyEnum.KEY_SHOWCOMMANDBAR);
            this.cbShowInfoBar.Checked = TTSystem.GetSettingAsBool(TTSystem.PersistKeyEnum.KEY_SHOWINFOBAR);
        }

        protected internal override void CleanUp()
        {
        }

        private void FormOptions_BeforeClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only OK closes are checked. On a mismatch it shows the first tab, where both
            // password boxes sit, and cancels the close so the user can correct them.
            if ((this.DialogResult == DialogResult.OK) && (this.txtPassword.Text != this.txtConfirmPW.Text))
            {
                this.tabCtrl.SelectedIndex = 0;
                this.txtPassword.Focus();
                TTSystem.WarnBoxOnlyOK(TimeTrackMobile.Properties.Resources.strPWMismatch);
                e.Cancel = true;
            }
        }

        private void FormOptions_Closed(object sender, System.EventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                try
                {
                    // The password is stored only after a key was pressed in either password box,
                    // so an untouched password is not written again.
                    if (this.m_PWChanged)
                    {
                        TTSystem.SetCode(this.txtPassword.Text);
                    }
                    if (this.m_FontChanged)
                    {
                        // The size is parsed back from the combo text; for example, "8" becomes
                        // 8.0f.
                        TTSystem.Font = new System.Drawing.Font(this.cmbFontName.SelectedItem.ToString(), (float)Convert.ToDouble(this.cmbFontSize.SelectedItem.ToString()), System.Drawing.FontStyle.Regular);
                    }
                    if (this.m_TermChanged)
                    {
                        // Called directly because the term text box may still hold focus when the
                        // form closes, so its last edit would not yet be in m_TermValues.
                        this.txtTermValue_LostFocus(null, EventArgs.Empty);
                        for (TTSystem.PersistKeyEnum num = TTSystem.FirstTermKey; num <= TTSystem.LastTermKey; num++)
                        {
                            // The offset of the key from the first term key; FirstTermKey itself
                            // gives 0.
                            int index = num - TTSystem.FirstTermKey;
                            TTSystem.SetSetting(num, this.m_TermValues[index].ToString());
                        }
                    }
                    TTSystem.ShowDayNames = this.cbShowDayNames.Checked;
                    TTSystem.TabOnUpDown = this.cbTabOnUpDown.Checked;
                    TTSystem.AutoSetMeter = this.cbAutoSetMeter.Checked;
                    // When automatic meter setting is off, the stored last meter reading is reset
                    // to "0".
                    if (!TTSystem.AutoSetMeter)
                    {
                        // Clearing last meter
                        TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_LASTMETER, "0");
                    }
                    TTSystem.TimerOnNew = this.cbTimerOnNew.Checked;
                    TTSystem.DecTimes = this.cbDecTimes.Checked;
                    TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_SHOWCOMMANDBAR, this.cbShowCommandBar.Checked);
                    TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_SHOWINFOBAR, this.cbShowInfoBar.Checked);
                    TTSystem.SaveSettings();
                }
                catch (Exception ex)
                {
                    TTSystem.ShowException(ex);
                }
            }
            this.CleanUp();
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            this.m_PWChanged = true;
        }

        private void ShowPassword()
        {
            // Both boxes get the same stored text, so the mismatch check passes unless the user
            // edits one of them.
            TTSystem.GetCode(m_Buff);
            string s = m_Buff.ToString();
            this.txtPassword.Text = s;
            this.txtConfirmPW.Text = s;
            this.m_PWChanged = false;
        }

        private void LoadTerminology()
        {
            this.cmbTermName.Items.Clear();
            this.m_TermValues.Clear();
            for (TTSystem.PersistKeyEnum kenum = TTSystem.FirstTermKey; kenum <= TTSystem.LastTermKey; kenum++)
            {
                // The combo lists each term's default text as its name, while m_TermValues holds
                // the current value. The combo labels therefore stay the defaults even after a
                // term is renamed.
                this.cmbTermName.Items.Add(TTSystem.GetSettingDefault(kenum));
                this.m_TermValues.Add(TTSystem.GetSettingAsString(kenum));
            }
            this.cmbTermName.SelectedIndex = 0;
            // Filling the list is not an edit, so the flag is cleared after loading.
            this.m_TermChanged = false;
        }

        private void LoadFontCombos()
        {
            this.cmbFontName.SetDataSource(new string[] { "Courier New", "Tahoma" });
            // If the current font name is not in the list, the first entry is selected; the size
            // combo falls back the same way.
            int index = this.cmbFontName.Items.IndexOf(TTSystem.Font.OriginalFontName);
            if (index >= 0)
            {
                this.cmbFontName.SelectedIndex = index;
            }
            else
            {
                this.cmbFontName.SelectedIndex = 0;
            }
            this.cmbFontSize.SetDataSource(new string[] { "6", "7", "8", "9" });
            // The size is matched as text: 8f converts to "8" and matches, while a size such as
            // 8.5 finds no entry and falls back to index 0, "6".
            index = this.cmbFontSize.Items.IndexOf(Convert.ToString(TTSystem.Font.Size));
            if (index >= 0)
            {
                this.cmbFontSize.SelectedIndex = index;
            }
            else
            {
                this.cmbFontSize.SelectedIndex = 0;
            }
            this.m_FontChanged = false;
        }

        private void SetLookAndFeel()
        {
            this.TranslateMenuItem(this.buttOK, TimeTrackMobile.Properties.Resources.buttOK);
            this.TranslateMenuItem(this.buttCancel, TimeTrackMobile.Properties.Resources.buttCancel);
        }

        private void InitTabs()
        {
            this.tabPage1.Text = TimeTrackMobile.Properties.Resources.lblCommon;
            this.tabPage2.Text = TimeTrackMobile.Properties.Resources.lblTerminology;
            this.tabPage3.Text = TimeTrackMobile.Properties.Resources.lblAppearance;
            this.HideTabsFromIndexGotoPrevFocus(3, this.cbTimerOnNew);
        }

        internal bool FontChanged { get { return this.m_FontChanged; } }
        private void Font_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_IsInitializing)
            {
                m_FontChanged = true;
            }
        }

        public bool TermChanged { get { return this.m_TermChanged; } }
        /// <summary>
        /// Replaces every value with its default but persists nothing until an OK close. It sets
        /// m_TermChanged so the closing loop writes all the values.
        /// </summary>
        private void buttDefault_Click(object sender, EventArgs e)
        {
            this.m_TermValues.Clear();
            for (TTSystem.PersistKeyEnum kenum = TTSystem.FirstTermKey; kenum <= TTSystem.LastTermKey; kenum++)
            {
                this.m_TermValues.Add(TTSystem.GetSettingDefault(kenum));
            }
            int selectedIndex = this.cmbTermName.SelectedIndex;
            if (selectedIndex >= 0)
            {
                // Shows the default for the term that is currently selected.
                this.txtTermValue.Text = this.m_TermValues[selectedIndex].ToString();
            }
            this.txtTermValue.Focus();
            this.m_TermChanged = true;
        }

        private void txtTermValue_LostFocus(object sender, EventArgs e)
        {
            // Copies the box into the selected slot only after an edit or a default reset. Without
            // this, the typed text would be lost when another term is selected.
            if (this.m_TermChanged)
            {
                int selectedIndex = this.cmbTermName.SelectedIndex;
                if (selectedIndex >= 0)
                {
                    this.m_TermValues[selectedIndex] = this.txtTermValue.Text;
                }
            }
        }

        private void TextControl_GotFocus(object sender, EventArgs e)
        {
            SIPEnabled = true;
        }

        /// <summary>
        /// Any key counts as an edit, including keys that don't change the text.
        /// </summary>
        private void txtTermValue_KeyDown(object sender, KeyEventArgs e)
        {
            this.m_TermChanged = true;
        }

        private void cmbTermName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads the stored value of the newly selected term into the box for editing.
            int selectedIndex = this.cmbTermName.SelectedIndex;
            if (selectedIndex >= 0)
            {
                this.txtTermValue.Text = this.m_TermValues[selectedIndex].ToString();
                this.txtTermValue.Focus();
            }
        }

        public bool ReloadList { get { return this.m_ReloadList; } }
        /// <summary>
        /// Wired to the check-state events of the day-names and decimal-times boxes, whose values
        /// change how lists are displayed.
        /// </summary>
        private void ReloadListDepChange(object sender, EventArgs e)
        {
            if (!m_IsInitializing)
            {
                this.m_ReloadList = true;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tab contents: common options and the password on the first tab, terminology
        /// on the second, appearance on the third, and sync settings filling the fourth. Both
        /// password boxes share one KeyDown handler, so typing in either one marks the password as
        /// changed.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbFontSize = new ComboClone();
            this.lblFontSize = new Label();
            this.cmbFontName = new ComboClone();
            this.lblFontName = new Label();
            this.buttSetDefaults = new ImageButton();
            this.txtTermValue = new TextBox();
            this.lblTermValue = new Label();
            this.lblTerm = new Label();
            this.cmbTermName = new ComboClone();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.cbShowDayNames = new CheckBox();
            this.txtConfirmPW = new TextBox();
            this.lblConfirmPW = new Label();
            this.cbTimerOnNew = new CheckBox();
            this.cbTabOnUpDown = new CheckBox();
            this.cbShowCommandBar = new CheckBox();
            this.cbShowInfoBar = new CheckBox();
            this.lblOptionsNote = new Label();
            this.lblOptionsNote2 = new Label();
            this.cbAutoSetMeter = new CheckBox();
            this.syncSettings = new SyncSettings();
            this.cbDecTimes = new CheckBox();
            this.tabCtrl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            base.SuspendLayout();
            this.tabCtrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tabCtrl.Size = new System.Drawing.Size(240, 210);
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.cbDecTimes);
            this.tabPage1.Controls.Add(this.cbAutoSetMeter);
            this.tabPage1.Controls.Add(this.lblOptionsNote);
            this.tabPage1.Controls.Add(this.cbTabOnUpDown);
            this.tabPage1.Controls.Add(this.cbTimerOnNew);
            this.tabPage1.Controls.Add(this.txtConfirmPW);
            this.tabPage1.Controls.Add(this.lblConfirmPW);
            this.tabPage1.Controls.Add(this.txtPassword);
            this.tabPage1.Controls.Add(this.lblPassword);
            this.tabPage1.Size = new System.Drawing.Size(240, 187);
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.lblOptionsNote2);
            this.tabPage2.Controls.Add(this.buttSetDefaults);
            this.tabPage2.Controls.Add(this.txtTermValue);
            this.tabPage2.Controls.Add(this.lblTermValue);
            this.tabPage2.Controls.Add(this.lblTerm);
            this.tabPage2.Controls.Add(this.cmbTermName);
            this.tabPage2.Size = new System.Drawing.Size(186, 184);
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.cbShowInfoBar);
            this.tabPage3.Controls.Add(this.cbShowCommandBar);
            this.tabPage3.Controls.Add(this.cmbFontSize);
            this.tabPage3.Controls.Add(this.lblFontSize);
            this.tabPage3.Controls.Add(this.cmbFontName);
            this.tabPage3.Controls.Add(this.lblFontName);
            this.tabPage3.Controls.Add(this.cbShowDayNames);
            this.tabPage3.Size = new System.Drawing.Size(240, 187);
            this.tabPage4.Controls.Add(this.syncSettings);
            this.tabPage4.Size = new System.Drawing.Size(240, 187);
            this.tabPage5.Size = new System.Drawing.Size(186, 184);
            base.buttCancel.Text = "";
            this.cmbFontSize.BackColor = System.Drawing.SystemColors.Window;
            this.cmbFontSize.BorderStyle = BorderStyle.FixedSingle;
            this.cmbFontSize.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbFontSize.Location = new System.Drawing.Point(88, 0x17);
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.SelectedIndex = -1;
            this.cmbFontSize.SelectedItem = null;
            this.cmbFontSize.ShowButton = false;
            this.cmbFontSize.ShowScrollbar = false;
            this.cmbFontSize.Size = new System.Drawing.Size(0x1a, 20);
            this.cmbFontSize.TabIndex = 1;
            this.cmbFontSize.TextAlign = System.Drawing.StringAlignment.Center;
            this.cmbFontSize.VisibleRowCount = 4;
            this.cmbFontSize.SelectedIndexChanged += new EventHandler(this.Font_SelectedIndexChanged);
            this.lblFontSize.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblFontSize.Location = new System.Drawing.Point(2, 0x1a);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(80, 0x10);
            this.lblFontSize.Text = "Font size";
            this.cmbFontName.BackColor = System.Drawing.SystemColors.Window;
            this.cmbFontName.BorderStyle = BorderStyle.FixedSingle;
            this.cmbFontName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbFontName.Location = new System.Drawing.Point(88, 2);
            this.cmbFontName.Name = "cmbFontName";
            this.cmbFontName.SelectedIndex = -1;
            this.cmbFontName.SelectedItem = null;
            this.cmbFontName.ShowButton = false;
            this.cmbFontName.ShowScrollbar = false;
            this.cmbFontName.Size = new System.Drawing.Size(0x84, 20);
            this.cmbFontName.TabIndex = 0;
            this.cmbFontName.TextAlign = System.Drawing.StringAlignment.Near;
            this.cmbFontName.VisibleRowCount = 2;
            this.cmbFontName.SelectedIndexChanged += new EventHandler(this.Font_SelectedIndexChanged);
            this.lblFontName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblFontName.Location = new System.Drawing.Point(2, 5);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(80, 0x10);
            this.lblFontName.Text = "Font name";
            this.buttSetDefaults.AutoValidate = AutoValidate.Disable;
            this.buttSetDefaults.BeginColor = System.Drawing.Color.FromArgb(0xe8, 0xe8, 0xe8);
            this.buttSetDefaults.Checked = false;
            this.buttSetDefaults.DisabledImage = null;
            this.buttSetDefaults.EndColor = System.Drawing.Color.FromArgb(0x9a, 0x9a, 0x9a);
            this.buttSetDefaults.FillDirection = GradientFill.FillDirection.TopToBottom;
            this.buttSetDefaults.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttSetDefaults.ForeColor = System.Drawing.Color.Black;
            this.buttSetDefaults.HostedInContainer = false;
            this.buttSetDefaults.Image = null;
            this.buttSetDefaults.IsToggle = false;
            this.buttSetDefaults.Location = new System.Drawing.Point(0x70, 0x30);
            this.buttSetDefaults.Name = "buttSetDefaults";
            this.buttSetDefaults.NoBorder = false;
            this.buttSetDefaults.Size = new System.Drawing.Size(0x6c, 0x15);
            this.buttSetDefaults.TabIndex = 2;
            this.buttSetDefaults.Text2 = "Use defaults";
            this.buttSetDefaults.Transparent = false;
            this.buttSetDefaults.Click += new EventHandler(this.buttDefault_Click);
            this.txtTermValue.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTermValue.Location = new System.Drawing.Point(0x6c, 0x15);
            this.txtTermValue.MaxLength = 30;
            this.txtTermValue.Name = "txtTermValue";
            this.txtTermValue.Size = new System.Drawing.Size(0x74, 0x13);
            this.txtTermValue.TabIndex = 1;
            this.txtTermValue.WordWrap = false;
            this.txtTermValue.GotFocus += new EventHandler(this.TextControl_GotFocus);
            this.txtTermValue.KeyDown += new KeyEventHandler(this.txtTermValue_KeyDown);
            this.txtTermValue.LostFocus += new EventHandler(this.txtTermValue_LostFocus);
            this.lblTermValue.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblTermValue.Location = new System.Drawing.Point(0x6c, 4);
            this.lblTermValue.Name = "lblTermValue";
            this.lblTermValue.Size = new System.Drawing.Size(100, 15);
            this.lblTermValue.Text = "Value";
            this.lblTerm.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblTerm.Location = new System.Drawing.Point(3, 4);
            this.lblTerm.Name = "lblTerm";
            this.lblTerm.Size = new System.Drawing.Size(100, 15);
            this.lblTerm.Text = "Term";
            this.cmbTermName.BackColor = System.Drawing.SystemColors.Window;
            this.cmbTermName.BorderStyle = BorderStyle.FixedSingle;
            this.cmbTermName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbTermName.Location = new System.Drawing.Point(3, 0x15);
            this.cmbTermName.Name = "cmbTermName";
            this.cmbTermName.SelectedIndex = -1;
            this.cmbTermName.SelectedItem = null;
            this.cmbTermName.ShowButton = false;
            this.cmbTermName.ShowScrollbar = true;
            this.cmbTermName.Size = new System.Drawing.Size(100, 20);
            this.cmbTermName.TabIndex = 0;
            this.cmbTermName.TextAlign = System.Drawing.StringAlignment.Near;
            this.cmbTermName.VisibleRowCount = 8;
            this.cmbTermName.SelectedIndexChanged += new EventHandler(this.cmbTermName_SelectedIndexChanged);
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblPassword.Location = new System.Drawing.Point(2, 0x5d);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 0x11);
            this.lblPassword.Text = "Password";
            this.txtPassword.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtPassword.Location = new System.Drawing.Point(0x58, 90);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(0x74, 0x13);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.WordWrap = false;
            this.txtPassword.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
            this.cbShowDayNames.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbShowDayNames.Location = new System.Drawing.Point(1, 0x31);
            this.cbShowDayNames.Name = "cbShowDayNames";
            this.cbShowDayNames.Size = new System.Drawing.Size(0xdf, 20);
            this.cbShowDayNames.TabIndex = 2;
            this.cbShowDayNames.Text = "Show only name of day in current week";
            this.cbShowDayNames.CheckStateChanged += new EventHandler(this.ReloadListDepChange);
            this.txtConfirmPW.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtConfirmPW.Location = new System.Drawing.Point(0x58, 0x6d);
            this.txtConfirmPW.MaxLength = 20;
            this.txtConfirmPW.Name = "txtConfirmPW";
            this.txtConfirmPW.PasswordChar = '*';
            this.txtConfirmPW.Size = new System.Drawing.Size(0x74, 0x13);
            this.txtConfirmPW.TabIndex = 4;
            this.txtConfirmPW.WordWrap = false;
            this.txtConfirmPW.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
            this.lblConfirmPW.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblConfirmPW.Location = new System.Drawing.Point(2, 0x70);
            this.lblConfirmPW.Name = "lblConfirmPW";
            this.lblConfirmPW.Size = new System.Drawing.Size(80, 0x11);
            this.lblConfirmPW.Text = "Confirm";
            this.cbTimerOnNew.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbTimerOnNew.Location = new System.Drawing.Point(3, 3);
            this.cbTimerOnNew.Name = "cbTimerOnNew";
            this.cbTimerOnNew.Size = new System.Drawing.Size(0xdf, 20);
            this.cbTimerOnNew.TabIndex = 0;
            this.cbTimerOnNew.Text = "Start timer on new |TRANSSING|";
            this.cbTabOnUpDown.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbTabOnUpDown.Location = new System.Drawing.Point(3, 0x2d);
            this.cbTabOnUpDown.Name = "cbTabOnUpDown";
            this.cbTabOnUpDown.Size = new System.Drawing.Size(0xdf, 20);
            this.cbTabOnUpDown.TabIndex = 1;
            this.cbTabOnUpDown.Text = "Up/down tabs to previous/next control";
            this.cbShowCommandBar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbShowCommandBar.Location = new System.Drawing.Point(1, 70);
            this.cbShowCommandBar.Name = "cbShowCommandBar";
            this.cbShowCommandBar.Size = new System.Drawing.Size(0xdf, 20);
            this.cbShowCommandBar.TabIndex = 3;
            this.cbShowCommandBar.Text = "Show Commandbar";
            this.cbShowInfoBar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbShowInfoBar.Location = new System.Drawing.Point(1, 0x5b);
            this.cbShowInfoBar.Name = "cbShowInfoBar";
            this.cbShowInfoBar.Size = new System.Drawing.Size(0xdf, 20);
            this.cbShowInfoBar.TabIndex = 4;
            this.cbShowInfoBar.Text = "Show Infobar";
            this.lblOptionsNote.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblOptionsNote.Location = new System.Drawing.Point(3, 0x86);
            this.lblOptionsNote.Name = "lblOptionsNote";
            this.lblOptionsNote.Size = new System.Drawing.Size(0xe0, 0x5d);
            this.lblOptionsNote.Text = "NOTE:\r\nYou will find other settings (such as rounding of time) in the User register. Please select File/User from the main window menu.";
            this.lblOptionsNote2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblOptionsNote2.Location = new System.Drawing.Point(3, 0x49);
            this.lblOptionsNote2.Name = "lblOptionsNote2";
            this.lblOptionsNote2.Size = new System.Drawing.Size(0xe0, 0x41);
            this.lblOptionsNote2.Text = "NOTE:\r\nTo change the names of user-defined fields please select File/Groups/User fields from the main window menu.";
            this.cbAutoSetMeter.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbAutoSetMeter.Location = new System.Drawing.Point(3, 0x42);
            this.cbAutoSetMeter.Name = "cbAutoSetMeter";
            this.cbAutoSetMeter.Size = new System.Drawing.Size(0xdf, 20);
            this.cbAutoSetMeter.TabIndex = 2;
            this.cbAutoSetMeter.Text = "Save previous car meter reading";
            this.syncSettings.BackColor = System.Drawing.Color.White;
            this.syncSettings.Dock = DockStyle.Fill;
            this.syncSettings.Location = new System.Drawing.Point(0, 0);
            this.syncSettings.Name = "syncSettings";
            this.syncSettings.Size = new System.Drawing.Size(0xf0, 0xbb);
            this.syncSettings.TabIndex = 3;
            this.cbDecTimes.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbDecTimes.Location = new System.Drawing.Point(3, 0x18);
            this.cbDecTimes.Name = "cbDecTimes";
            this.cbDecTimes.Size = new System.Drawing.Size(0xdf, 20);
            this.cbDecTimes.TabIndex = 7;
            this.cbDecTimes.Text = "Decimal times";
            this.cbDecTimes.CheckStateChanged += new EventHandler(this.ReloadListDepChange);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.BeforeClosing += new BeforeClosingEvent(this.FormOptions_BeforeClosing);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Name = "FormOptions";
            this.Text = "";
            base.Load += new EventHandler(this.FormOptions_Load);
            base.Closed += new EventHandler(this.FormOptions_Closed);
            this.tabCtrl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
