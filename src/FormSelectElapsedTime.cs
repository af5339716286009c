/*
 * Shows a modal dialog for picking an elapsed time as hours and minutes, optionally negative and
 * capped by a maximum. The value is kept both as seconds and as a string, and each property setter
 * rebuilds the other. Callers use one of two ShowSingleInstance overloads on a reused form. Load
 * copies the value into two up-down boxes and two quick-pick lists while m_IsInitializing keeps
 * the list handlers quiet. List taps only write the up-downs, and on OK BeforeClosing builds the
 * result from the up-downs, caps it and applies the sign box.
 */
namespace TimeTrackMobile
{
    using System ;
    using System.Windows.Forms ;
    using System.ComponentModel;
    using System.Drawing ;
    using Microsoft.WindowsCE.Forms ;
    using TimeTrackMobile.Properties ;

    internal class FormSelectElapsedTime : FormBase
        {
        /// <summary>
        /// Step of the minute list: 12 entries from 0 to 55, so an entry's index is its minute
        /// divided by 5.
        /// </summary>
        private const int m_MinuteIncrement = 5 ;
        private static FormSelectElapsedTime m_SingleInstance ;
        /// <summary>
        /// Read by the ElapsedTimeAsString setter when parsing, so it must be set before that
        /// property. It also controls whether the sign box is visible and whether OK applies a
        /// minus.
        /// </summary>
        private bool m_AllowNegative ;
        private string m_ElapsedTimeAsString ;
        private long m_ElapsedTimeAsSeconds ;
        private long m_MaxDiffSeconds ;
        private long m_DefaultInSeconds ;
        /// <summary>
        /// Height both lists get on resize; Load computes it from the minute list's entry count.
        /// </summary>
        private int m_LBHeight;
        private IContainer components;
        private ListBox lstbxHour;
        private ListBox lstbxMinute;
        /// <summary>
        /// The up-downs hold the real value; the lists are only quick picks that write into them.
        /// </summary>
        private NumericUpDown udHour;
        private NumericUpDown udMinute;
        /// <summary>
        /// Visible only when negatives are allowed; on OK its state gives the result's sign.
        /// </summary>
        private CheckBox cbNegative;
        private MainMenu mainMenu1;
        private MenuItem buttOK;
        private MenuItem buttCancel;
        private ImageButton buttDefault;

        internal bool AllowNegative
            {
            get { return m_AllowNegative ; }
            set { m_AllowNegative = value ; }
            }

        internal string ElapsedTimeAsString
            {
            get { return m_ElapsedTimeAsString ; }
            // Parsing uses m_AllowNegative as it is at the moment of assignment; changing
            // AllowNegative later does not reparse the stored string.
            set
                {
                m_ElapsedTimeAsString = value ;
                m_ElapsedTimeAsSeconds = TTSystem.ParseElapsedString2Seconds(
                    m_ElapsedTimeAsString , m_AllowNegative ) ;
                }
            }

        internal long ElapsedTimeAsSeconds
            {
            get { return m_ElapsedTimeAsSeconds ; }
            set
                {
                m_ElapsedTimeAsSeconds = value ;
                m_ElapsedTimeAsString = TTSystem.Seconds2String( m_ElapsedTimeAsSeconds ) ;
                }
            }

        /// <summary>
        /// Hours and Minutes read the up-downs, which hold the magnitude; the sign is only in the
        /// check box.
        /// </summary>
        internal int Hours
            {
            get { return ( int )udHour.Value ; }
            }

        internal int Minutes
            {
            get { return ( int )udMinute.Value ; }
            }

        internal static FormSelectElapsedTime GetSingleInstance ()
            {
            return m_SingleInstance ;
            }

        internal long MaxDiffSeconds
            {
            get { return m_MaxDiffSeconds ; }
            set { m_MaxDiffSeconds = value ; }
            }

        public long DefaultInSeconds
            {
            get { return m_DefaultInSeconds ; }
            set { m_DefaultInSeconds = value ; }
            }

        /// <summary>
        /// Sets AllowNegative before the string so the string is parsed with the right setting.
        /// Returns true only when the dialog closed with OK; any exception is shown and gives
        /// false. Owner is cleared afterwards so the kept form no longer refers to the caller.
        /// </summary>
        internal static bool ShowSingleInstance ( Form owner , string ControlText , bool AllowNegative , long MaxDiffSeconds, long DefaultInSeconds)
            {
            bool OKClicked = false ;
            try
                {
                if ( m_SingleInstance == null )
                    m_SingleInstance = new FormSelectElapsedTime() ;
                m_SingleInstance.AllowNegative = AllowNegative ;
                m_SingleInstance.ElapsedTimeAsString = ControlText ;
                m_SingleInstance.MaxDiffSeconds = MaxDiffSeconds ;
                m_SingleInstance.DefaultInSeconds = DefaultInSeconds;
                m_SingleInstance.Owner = owner ;
                m_SingleInstance.ShowDialog() ;
                OKClicked = (m_SingleInstance.DialogResult == DialogResult.OK) ;
                m_SingleInstance.Owner = null ;
                }
            catch ( Exception ex )
                {
                TTSystem.ShowException( ex ) ;
                }
            return OKClicked ;
            }

        /// <summary>
        /// Here the order of the first two assignments does not matter, since the seconds setter
        /// formats without reading AllowNegative.
        /// </summary>
        internal static bool ShowSingleInstance ( Form owner , long Seconds , bool AllowNegative , long MaxDiffSeconds, long DefaultInSeconds)
            {
            bool OKClicked = false;
            try
                {
                if ( m_SingleInstance == null )
                    m_SingleInstance = new FormSelectElapsedTime() ;
                m_SingleInstance.ElapsedTimeAsSeconds = Seconds ;
                m_SingleInstance.AllowNegative = AllowNegative ;
                m_SingleInstance.MaxDiffSeconds = MaxDiffSeconds ;
                m_SingleInstance.DefaultInSeconds = DefaultInSeconds;
                m_SingleInstance.Owner = owner ;
                m_SingleInstance.ShowDialog();
                OKClicked = (m_SingleInstance.DialogResult == DialogResult.OK);
                m_SingleInstance.Owner = null;
                }
            catch ( Exception ex )
                {
                TTSystem.ShowException( ex ) ;
                }
            return OKClicked ;
            }

        private FormSelectElapsedTime ()
            {
            this.InitializeComponent() ;
            this.TranslateMenuItem(buttOK, Resources.buttOK);
            this.TranslateMenuItem(buttCancel, Resources.buttCancel);
            this.ElapsedTimeAsSeconds = 0 ;
            m_AllowNegative = false ;
            this.SuspendLayout() ;
            // With 24 hour entries the index equals the hour; hours above 23 can only be entered
            // with the up-down, which allows up to 9999.
            for ( int i = 0 ; i <= 23 ; i++ )
                {
                this.lstbxHour.Items.Add( i ) ;
                }
            this.udHour.Maximum = 9999 ;
            for ( int i = 0; i <= 59; i += m_MinuteIncrement )
                {
                this.lstbxMinute.Items.Add( i ) ;
                } 
            this.udMinute.Maximum = 59 ;
            this.ResumeLayout() ;
            }

        private void FormSelectElapsedTime_Load ( object sender , EventArgs e )
            {
            // Called by SinglInstance.ShowDialog()
            this.Init();
            // The default button shows the translated label followed by the default time,
            // formatted the same way as the stored string.
            var x = TTSystem.Seconds2String(m_DefaultInSeconds);
            this.buttDefault.Text = string.Format("{0}: {1}",
                TTSystem.ResourceManager.GetString("buttDefault"), x);
            // One row per minute entry plus a border at top and bottom: with 12 entries of height
            // h and border b, the lists become 12h + 2b high, tall enough for all twelve entries.
            m_LBHeight = (this.lstbxMinute.Items.Count * GetItemHeight("A")) +
                SystemInformation.BorderSize.Height * 2;
            // This dialog keeps the input panel off; InputPanelEnabledChanged hides it again if it
            // turns on.
            SIPEnabled = false;
            TTSystem.SIPButtonHide(this.Handle);
            }

        private void Init ()
            {
            // Blocks the list handlers so the selections below do not push list values back into
            // the up-downs. For example, 37 minutes selects index 7, the 35 entry, while the
            // up-down keeps 37.
            m_IsInitializing = true;
            try
                {
                this.SetUpDownControls();
                // An hour above 23 has no list entry, so the index is out of range and raises an
                // exception. The empty catch absorbs it and leaves the up-downs holding the full
                // value.
                lstbxHour.SelectedIndex = (int)udHour.Value;
                lstbxMinute.SelectedIndex = (int)udMinute.Value / m_MinuteIncrement;
                }
            catch (Exception)
                {
                }
            // Outside the try, so the flag is cleared even when a selection throws.
            m_IsInitializing = false;
            }

        protected internal override void CleanUp ()
            {
            }

        private void SetUpDownControls ()
            {
            int Hours = 0 ;
            int Minutes = 0 ;
            // Math.Abs strips any sign the split gives, so the up-downs get the magnitude and the
            // sign goes only to cbNegative, which is checked when the stored seconds are below
            // zero.
            TTSystem.SplitSecondsIntoHoursAndMinutes( this.ElapsedTimeAsSeconds ,
                ref Hours , ref Minutes ) ;
            udHour.Value = Math.Abs( Hours ) ;
            udMinute.Value = Math.Abs( Minutes ) ;
            this.cbNegative.Visible = m_AllowNegative ;
            this.cbNegative.Checked = (this.ElapsedTimeAsSeconds < 0) ;
            }

        private void FormSelectElapsedTime_BeforeClosing ( object sender ,
            System.ComponentModel.CancelEventArgs e )
            {
            if ( this.DialogResult == DialogResult.OK )
                {
                // The up-downs hold a non-negative time, so this sum is the magnitude.
                this.ElapsedTimeAsSeconds = TTSystem.CombineHoursAndMinutesIntoSeconds(
                    ( int )udHour.Value , ( int )udMinute.Value ) ;
                // Read before the cap below, because SetUpDownControls resets the check box from
                // the now non-negative seconds and would clear it.
                bool Negative = this.cbNegative.Checked ;
                // Caps the magnitude: 2 h 0 min gives 7200, and with a maximum of 3600 the result
                // becomes 3600, or -3600 if the box is checked and negatives are allowed. A
                // maximum of zero caps every entry to zero.
                if ( m_ElapsedTimeAsSeconds > this.MaxDiffSeconds )
                    {
                    this.ElapsedTimeAsSeconds = this.MaxDiffSeconds ;
                    this.SetUpDownControls() ;
                    }
                // With negatives disallowed the box is hidden and its checked state is ignored, so
                // the result stays non-negative.
                if ( Negative && m_AllowNegative )
                    this.ElapsedTimeAsSeconds = - m_ElapsedTimeAsSeconds ;
                }
            }

        private void lstbxHours_SelectedIndexChanged ( object sender , EventArgs e )
            {
            object Selected = lstbxHour.SelectedItem ;
            if ( Selected != null && !m_IsInitializing )
                {
                // Copies the tapped hour into the up-down; the items are ints, so their text
                // converts straight back.
                udHour.Value = Convert.ToDecimal( Selected.ToString() ) ;
                }
            }

        private void lstbxMinutes_SelectedIndexChanged ( object sender , EventArgs e )
            {
            object Selected = lstbxMinute.SelectedItem ;
            if ( Selected != null && !m_IsInitializing )
                {
                udMinute.Value = Convert.ToInt32( Selected.ToString() ) ;
                }
            }

        protected override void InputPanelEnabledChanged ()
            {
            // Keeps the input panel off whenever it is switched on while this dialog is in use.
            if ( SIPEnabled )
                {
                SIPEnabled = false;
                TTSystem.SIPButtonHide(this.Handle);
                }
            }

        private void buttOK_Click ( object sender , EventArgs e )
            {
            this.DialogResult = DialogResult.OK ;
            }

        private void buttCancel_Click ( object sender , EventArgs e )
            {
            this.DialogResult = DialogResult.Cancel ;
            }

        private void buttDefault_Click ( object sender , EventArgs e )
            {
            // Loads the default into the controls and closes with OK. BeforeClosing then rebuilds
            // the result from the up-downs, so MaxDiffSeconds caps the default too. A negative
            // default keeps its sign only when negatives are allowed.
            this.ElapsedTimeAsSeconds = this.DefaultInSeconds;
            Init();
            this.DialogResult = DialogResult.OK ;
            }

        private void FormSelectElapsedTime_Resize ( object sender , EventArgs e )
            {
            // Sizes both lists to m_LBHeight and places each up-down just below its list,
            // overlapping by one border width: a list at top 0 with height 158 and border 1 puts
            // the up-down at 157.
            lstbxMinute.Height = m_LBHeight ;
            lstbxHour.Height = lstbxMinute.Height ;
            udHour.Top = lstbxHour.Top + (m_LBHeight - SystemInformation.BorderSize.Height);
            udMinute.Top = lstbxMinute.Top + (m_LBHeight - SystemInformation.BorderSize.Height);
            }

        protected override void Dispose ( bool disposing )
            {
            if ( disposing && (components != null) )
                {
                components.Dispose() ;
                }
            base.Dispose( disposing ) ;
            }

        private void InitializeComponent ()
            {
            this.lstbxHour = new System.Windows.Forms.ListBox();
            this.lstbxMinute = new System.Windows.Forms.ListBox();
            this.udHour = new System.Windows.Forms.NumericUpDown();
            this.udMinute = new System.Windows.Forms.NumericUpDown();
            this.cbNegative = new System.Windows.Forms.CheckBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.buttOK = new System.Windows.Forms.MenuItem();
            this.buttCancel = new System.Windows.Forms.MenuItem();
            this.buttDefault = new TimeTrackMobile.ImageButton();
            this.SuspendLayout();
            // 
            // lstbxHour
            // 
            this.lstbxHour.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lstbxHour.Location = new System.Drawing.Point(104, 0);
            this.lstbxHour.Name = "lstbxHour";
            this.lstbxHour.Size = new System.Drawing.Size(55, 171);
            this.lstbxHour.TabIndex = 2;
            this.lstbxHour.SelectedIndexChanged += new System.EventHandler(this.lstbxHours_SelectedIndexChanged);
            // 
            // lstbxMinute
            // 
            this.lstbxMinute.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lstbxMinute.Location = new System.Drawing.Point(170, 0);
            this.lstbxMinute.Name = "lstbxMinute";
            this.lstbxMinute.Size = new System.Drawing.Size(55, 171);
            this.lstbxMinute.TabIndex = 3;
            this.lstbxMinute.SelectedIndexChanged += new System.EventHandler(this.lstbxMinutes_SelectedIndexChanged);
            // 
            // udHour
            // 
            this.udHour.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.udHour.Location = new System.Drawing.Point(104, 173);
            // Same limit the constructor sets, so hours up to 9999 can be typed.
            this.udHour.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udHour.Name = "udHour";
            this.udHour.Size = new System.Drawing.Size(55, 20);
            this.udHour.TabIndex = 0;
            // 
            // udMinute
            // 
            this.udMinute.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.udMinute.Location = new System.Drawing.Point(170, 173);
            this.udMinute.Name = "udMinute";
            this.udMinute.Size = new System.Drawing.Size(55, 20);
            this.udMinute.TabIndex = 1;
            // 
            // cbNegative
            // 
            this.cbNegative.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbNegative.Location = new System.Drawing.Point(20, 173);
            this.cbNegative.Name = "cbNegative";
            this.cbNegative.Size = new System.Drawing.Size(78, 20);
            this.cbNegative.TabIndex = 5;
            this.cbNegative.Text = "Negative";
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.buttOK);
            this.mainMenu1.MenuItems.Add(this.buttCancel);
            // 
            // buttOK
            // 
            this.buttOK.Text = "OK";
            this.buttOK.Click += new System.EventHandler(this.buttOK_Click);
            // 
            // buttCancel
            // 
            this.buttCancel.Text = "Cancel";
            this.buttCancel.Click += new System.EventHandler(this.buttCancel_Click);
            // 
            // buttDefault
            // 
            this.buttDefault.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttDefault.Checked = false;
            this.buttDefault.DisabledImage = null;
            this.buttDefault.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttDefault.FillDirection = TimeTrackMobile.GradientFill.FillDirection.TopToBottom;
            this.buttDefault.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttDefault.ForeColor = System.Drawing.Color.Black;
            this.buttDefault.HostedInContainer = false;
            this.buttDefault.Image = null;
            this.buttDefault.IsToggle = false;
            this.buttDefault.Location = new System.Drawing.Point(4, 137);
            this.buttDefault.Name = "buttDefault";
            this.buttDefault.NoBorder = false;
            this.buttDefault.Size = new System.Drawing.Size(95, 21);
            this.buttDefault.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.buttDefault.TabIndex = 4;
            this.buttDefault.Text2 = "Default";
            this.buttDefault.Transparent = false;
            this.buttDefault.Click += new System.EventHandler(this.buttDefault_Click);
            // 
            // FormSelectElapsedTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.buttDefault);
            this.Controls.Add(this.cbNegative);
            this.Controls.Add(this.udMinute);
            this.Controls.Add(this.udHour);
            this.Controls.Add(this.lstbxHour);
            this.Controls.Add(this.lstbxMinute);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormSelectElapsedTime";
            this.Text = "";
            // Load, BeforeClosing and Resize drive the dialog's flow and must stay wired;
            // BeforeClosing is FormBase's event.
            this.Load += new System.EventHandler(this.FormSelectElapsedTime_Load);
            this.BeforeClosing += new TimeTrackMobile.FormBase.BeforeClosingEvent(this.FormSelectElapsedTime_BeforeClosing);
            this.Resize += new System.EventHandler(this.FormSelectElapsedTime_Resize);
            this.ResumeLayout(false);

            }
        }
    }
