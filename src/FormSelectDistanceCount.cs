/*
 * Shows a modal dialog for picking a whole-number quantity in one of two modes, distance or count.
 * Three ten-entry lists each set one decimal digit, and a text box shows the value and accepts
 * typing. Callers go through ShowSingleInstance, which reuses one lazily created form, sets the
 * value, default, mode and unit, and returns whether OK closed it. Load turns the stored value
 * into list selections while m_IsInitializing blocks the list handler; each later tap rebuilds
 * m_DebQValue and rewrites the text box. On OK, BeforeClosing parses the text box back, so typed
 * text wins over the lists.
 */
namespace TimeTrackMobile
{
    using System ;
    using System.Windows.Forms ;
    using System.Drawing ;
    using System.ComponentModel;
    using Microsoft.WindowsCE.Forms ;
    using TimeTrackMobile.Properties ;

    internal class FormSelectDistanceCount : FormBase
        {
        /// <summary>
        /// Chooses which digits the lists edit and the type letter passed to TableTrans: "D" when
        /// true, "C" when false.
        /// </summary>
        private bool m_DistanceMode ;
        private string m_Unit ;
        /// <summary>
        /// Current value. List taps change it at once, and on OK it is replaced by the parsed text
        /// box, so after Cancel it can still hold tapped changes.
        /// </summary>
        private long m_DebQValue ;
        /// <summary>
        /// Value applied by the default button; Load also formats it into that button's caption.
        /// </summary>
        private long m_DefaultValue ;
        /// <summary>
        /// The one reused instance, created on the first ShowSingleInstance call and kept for later
        /// calls.
        /// </summary>
        private static FormSelectDistanceCount m_SingleInstance ;
        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu1;
        private ListBox lstbxHundreds;
        private Label lblValue;
        private ListBox lstbxTenths;
        private MenuItem buttOK;
        private MenuItem buttCancel;
        private TextBox txtValue;
        private ListBox lstbxSingle;
        private Label lblUnit;
        private ImageButton buttDefault;

        private FormSelectDistanceCount ()
            {
            this.InitializeComponent() ;
            // The item at index i is i, i times 10 or i times 100, so each list's SelectedIndex
            // equals the digit it stands for; Load and the list handler both depend on that.
            for ( int i = 0 ; i < 10 ; i++ )
                {
                this.lstbxSingle.Items.Add( i ) ;
                this.lstbxTenths.Items.Add( i * 10 ) ;
                this.lstbxHundreds.Items.Add( i * 100 ) ;
                }
            }

        private void FormSelectElapsedTime_Load ( object sender , EventArgs e )
            {
            // Set so that assigning SelectedIndex below does not run lstbx_SelectedIndexChanged,
            // which would rebuild and overwrite m_DebQValue before all three selections match it.
            m_IsInitializing = true ;
            if ( m_DistanceMode )
                {
                // Distance mode maps the lists to the last three digits of the value. For example,
                // 1234 selects 2, 3 and 4, and a tap keeps the thousands, which no list shows.
                // Math.Abs is needed because C# remainders keep the sign of the dividend, so -57
                // would give index -5.
                lstbxHundreds.SelectedIndex = Math.Abs( ( int )( m_DebQValue % 1000 ) / 100 ) ;
                lstbxTenths.SelectedIndex = Math.Abs( ( int )( m_DebQValue % 100 ) / 10 ) ;
                lstbxSingle.SelectedIndex = Math.Abs( ( int )m_DebQValue % 10 ) ;
                }
            else
                {
                // Count mode maps the lists to the ten-thousands, thousands and hundreds digits
                // instead. For example, 12345 selects 1, 2 and 3, and the tens and units have no
                // list.
                lstbxHundreds.SelectedIndex = Math.Abs( ( int )( m_DebQValue % 100000 ) / 10000 ) ;
                lstbxTenths.SelectedIndex = Math.Abs( ( int )( m_DebQValue % 10000 ) / 1000 ) ;
                lstbxSingle.SelectedIndex = Math.Abs( ( int )( m_DebQValue % 1000 ) / 100 ) ;
                }
            this.lblUnit.Text = m_Unit ;
            this.ShowNewValue() ;

            // The same mode letter picks how TableTrans formats the default for the button
            // caption, which, unlike the text box, is given the unit.
            string DebQType = m_DistanceMode ? "D" : "C" ;
            this.buttDefault.Text = TableTrans.DebQuantityAsString( m_DefaultValue , true ,
                DebQType , m_Unit ) ;
            // Focus plus full selection lets the first keystroke replace the shown value.
            this.txtValue.Focus() ;
            this.txtValue.SelectAll() ;
            // Turns the input panel on for typing; BeforeClosing turns it off again on every
            // close.
            FormBase.SIPEnabled = true ;
            m_IsInitializing = false ;
            }

        private void FormSelectDistanceCount_BeforeClosing ( object sender ,
            System.ComponentModel.CancelEventArgs e )
            {
            // Only OK takes the text box value. The text is parsed with the same mode letter it
            // was formatted with, so both a hand-typed value and one written by ShowNewValue are
            // read. The default button also ends here.
            if ( this.DialogResult == DialogResult.OK )
                m_DebQValue = TableTrans.String2DebQuantity( this.txtValue.Text ,
                    m_DistanceMode ? "D" : "C" ) ;
            // Turns off the input panel that Load turned on; the check skips the setter when it is
            // already off.
            if ( FormBase.SIPEnabled ) FormBase.SIPEnabled = false ;
            }

        protected internal override void CleanUp ()
            {
            }

        protected override void InputPanelEnabledChanged ()
            {
            // Moves controls by the input panel height: when the panel turns on, the lists shrink
            // and the bottom row rises by that height, and when it turns off they move back. With
            // a height of 80, each list loses 80 pixels and the text box moves up 80. The moves
            // are relative, so the layout only stays right while on and off changes alternate.
            int mult = FormBase.InputPanel.Bounds.Height ;
            this.ChangeCtrlsPos( FormBase.SIPEnabled ? -mult : mult ) ;
            }

        private void ChangeCtrlsPos ( int DeltaHeight )
            {
            // Lists change height but keep their top while the bottom row moves, so the gap
            // between the lists and the bottom row stays the same.
            this.lstbxHundreds.Height += DeltaHeight ;
            this.lstbxTenths.Height += DeltaHeight ;
            this.lstbxSingle.Height += DeltaHeight ;
            this.buttDefault.Top += DeltaHeight ;
            this.lblValue.Top += DeltaHeight ;
            this.txtValue.Top += DeltaHeight ;
            this.lblUnit.Top += DeltaHeight ;
            }

        /// <summary>
        /// Write-only; read by Load, the list handler and BeforeClosing, so it must be set before
        /// ShowDialog.
        /// </summary>
        public bool DistanceMode
            {
            set { m_DistanceMode = value ; }
            }

        /// <summary>
        /// Shown in lblUnit and on the default caption, never in the text box.
        /// </summary>
        public string Unit
            {
            set { m_Unit = value ; }
            }

        public long DebQValue
            {
            get { return m_DebQValue ; }
            set { m_DebQValue = value ; }
            }

        public long DefaultValue
            {
            get { return m_DefaultValue ; }
            set { m_DefaultValue = value ; }
            }

        internal static FormSelectDistanceCount GetSingleInstance ()
            {
            return m_SingleInstance ;
            }

        /// <summary>
        /// Sets every input before ShowDialog, because Load reads them when the dialog opens.
        /// Returns true only when the dialog closed with OK; an exception is shown to the user and
        /// gives false. Owner is cleared afterwards so the kept instance no longer refers to that
        /// form.
        /// </summary>
        internal static bool ShowSingleInstance ( Form owner , long DebQ , long DefaultValue ,
            bool DistanceMode , string Unit )
            {
            bool OKClicked = false ;
            try
                {
                if ( m_SingleInstance == null )
                    m_SingleInstance = new FormSelectDistanceCount() ;
                m_SingleInstance.DebQValue = DebQ ;
                m_SingleInstance.DefaultValue = DefaultValue ;
                m_SingleInstance.DistanceMode = DistanceMode ;
                m_SingleInstance.Unit = Unit ;
                m_SingleInstance.Owner = owner ;
                m_SingleInstance.ShowDialog() ;
                OKClicked = m_SingleInstance.DialogResult == DialogResult.OK ;
                m_SingleInstance.Owner = null ;
                }
            catch ( Exception ex )
                {
                TTSystem.ShowException( ex ) ;
                }
            return OKClicked ;
            }

        private void ShowNewValue ()
            {
            // Writes the value with an empty unit, so the text box holds only the number that
            // BeforeClosing parses with the same mode letter.
            this.txtValue.Text = TableTrans.DebQuantityAsString( m_DebQValue , true ,
                m_DistanceMode ? "D" : "C" , string.Empty ) ;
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
            // Applies the default and closes with OK in one tap. Because BeforeClosing then parses
            // the text box, the result is the default as written and read back through TableTrans,
            // not m_DefaultValue taken directly.
            m_DebQValue = m_DefaultValue ;
            this.ShowNewValue() ;
            this.DialogResult = DialogResult.OK ;
            }

        private void lstbx_SelectedIndexChanged ( object sender , EventArgs e )
            {
            if ( !m_IsInitializing )
                {
                // A list with no selection has SelectedIndex -1; Math.Max counts it as digit 0.
                int Hundreds = Math.Max( 0 , lstbxHundreds.SelectedIndex ) ;
                int Tenths = Math.Max( 0 , lstbxTenths.SelectedIndex ) ;
                int Single = Math.Max( 0 , lstbxSingle.SelectedIndex ) ;
                // Distance keeps the thousands and above of the absolute value and replaces the
                // last three digits: 5678 with 1, 2 and 3 selected gives 5000 + 123 = 5123, and
                // -5678 also gives 5123. Count builds the value from the three digits alone, so 1,
                // 2 and 3 give 12300, and any tens and units are dropped.
                if ( m_DistanceMode )
                    m_DebQValue = Math.Abs( m_DebQValue ) / 1000 * 1000 + Hundreds * 100 + Tenths * 10 + Single ;
                else
                    m_DebQValue = (Hundreds * 10000) + (Tenths * 1000) + (Single * 100) ;
                this.ShowNewValue() ;
                }
            }

        private void FormSelectDistanceCount_Resize ( object sender , EventArgs e )
            {
            // Stretches the lists down to the default button's top; in the designer layout that is
            // 242 - 3 = 239 pixels. Because the button also moves with the input panel, this stays
            // consistent with ChangeCtrlsPos.
            int lstHeight = this.buttDefault.Top - this.lstbxHundreds.Top ;
            this.lstbxHundreds.Height = lstHeight ;
            this.lstbxTenths.Height = lstHeight ;
            this.lstbxSingle.Height = lstHeight ;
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
            this.lstbxHundreds = new System.Windows.Forms.ListBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.lstbxTenths = new System.Windows.Forms.ListBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.buttOK = new System.Windows.Forms.MenuItem();
            this.buttCancel = new System.Windows.Forms.MenuItem();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lstbxSingle = new System.Windows.Forms.ListBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.buttDefault = new TimeTrackMobile.ImageButton();
            this.SuspendLayout();
            // 
            // lstbxHundreds
            // 
            this.lstbxHundreds.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lstbxHundreds.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lstbxHundreds.Location = new System.Drawing.Point(91, 3);
            this.lstbxHundreds.Name = "lstbxHundreds";
            this.lstbxHundreds.Size = new System.Drawing.Size(46, 236);
            this.lstbxHundreds.TabIndex = 1;
            // All three lists share one handler, which reads every selection each time any one
            // changes.
            this.lstbxHundreds.SelectedIndexChanged += new System.EventHandler(this.lstbx_SelectedIndexChanged);
            // 
            // lblValue
            // 
            this.lblValue.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblValue.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblValue.Location = new System.Drawing.Point(91, 246);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(46, 20);
            this.lblValue.Text = "Value:";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lstbxTenths
            // 
            this.lstbxTenths.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lstbxTenths.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lstbxTenths.Location = new System.Drawing.Point(141, 3);
            this.lstbxTenths.Name = "lstbxTenths";
            this.lstbxTenths.Size = new System.Drawing.Size(46, 236);
            this.lstbxTenths.TabIndex = 2;
            this.lstbxTenths.SelectedIndexChanged += new System.EventHandler(this.lstbx_SelectedIndexChanged);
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
            // txtValue
            // 
            this.txtValue.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.txtValue.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtValue.Location = new System.Drawing.Point(141, 244);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(60, 19);
            this.txtValue.TabIndex = 0;
            // 
            // lstbxSingle
            // 
            this.lstbxSingle.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lstbxSingle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lstbxSingle.Location = new System.Drawing.Point(191, 3);
            this.lstbxSingle.Name = "lstbxSingle";
            this.lstbxSingle.Size = new System.Drawing.Size(46, 236);
            this.lstbxSingle.TabIndex = 3;
            this.lstbxSingle.SelectedIndexChanged += new System.EventHandler(this.lstbx_SelectedIndexChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblUnit.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblUnit.Location = new System.Drawing.Point(205, 246);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(32, 20);
            this.lblUnit.Text = "pcs";
            // 
            // buttDefault
            // 
            this.buttDefault.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.buttDefault.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.buttDefault.Checked = false;
            this.buttDefault.DisabledImage = null;
            this.buttDefault.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.buttDefault.HostedInContainer = false;
            this.buttDefault.Image = null;
            this.buttDefault.IsToggle = false;
            this.buttDefault.Location = new System.Drawing.Point(0, 242);
            this.buttDefault.Name = "buttDefault";
            this.buttDefault.NoBorder = false;
            this.buttDefault.Size = new System.Drawing.Size(89, 21);
            this.buttDefault.TabIndex = 4;
            this.buttDefault.Text2 = "Default";
            this.buttDefault.Transparent = false;
            this.buttDefault.Click += new System.EventHandler(this.buttDefault_Click);
            // 
            // FormSelectDistanceCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.buttDefault);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lstbxSingle);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lstbxTenths);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lstbxHundreds);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormSelectDistanceCount";
            this.Text = "";
            // BeforeClosing is FormBase's event, and its handler is what turns the text box into
            // the result, so it must stay wired.
            this.BeforeClosing += new TimeTrackMobile.FormBase.BeforeClosingEvent(this.FormSelectDistanceCount_BeforeClosing);
            this.Resize += new System.EventHandler(this.FormSelectDistanceCount_Resize);
            this.Load += new System.EventHandler(this.FormSelectElapsedTime_Load);
            this.ResumeLayout(false);

            }
        }
    }
