/*
 * Builds the sync dialog's state, where most handlers are still empty. The constructor lays out
 * the designer controls, resets the auto mode to none and takes the caption from resources. When
 * FormBase raises BeforeClosing, CleanUp is called, though its body is empty. AutoMode is a plain
 * get/set over one field, so callers can set it before showing the form.
 */
using System;
using System.Windows.Forms;
//----------------------------
//----------------------------

namespace TimeTrackMobile
{
    partial class FormSync : FormBase
    {
        internal enum AutoModeEnum
        {
            /// <summary>
            /// AUTO_NONE is pinned to 0, so a default-initialised value of this enum means no
            /// automatic sync.
            /// </summary>
            AUTO_NONE = 0,
            AUTO_FULLSYNC,
            AUTO_PARTIALSYNC
        };

        private AutoModeEnum m_autoMode = AutoModeEnum.AUTO_NONE;

        internal AutoModeEnum AutoMode { get { return m_autoMode; } set { m_autoMode = value; } }

        public FormSync()
        {
            InitializeComponent();

            // Repeats the field initialiser, so every new form starts in AUTO_NONE.
            m_autoMode = AutoModeEnum.AUTO_NONE;

            this.Text = Properties.Resources.frmcapSync;
        }

        private void FormSync_Load(object sender, EventArgs e)
        {
        }

        private void FormSync_BeforeClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CleanUp();
        }

        private void FormSync_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void FormSync_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This override of the FormBase hook is reached through BeforeClosing, and its body is
        /// empty.
        /// </summary>
        protected internal override void CleanUp()
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void buttOK_Click(object sender, EventArgs e)
        {
        }

        private void buttCancel_Click(object sender, EventArgs e)
        {
        }

    } // class FormSync
} // namespace TimeTrackMobile
