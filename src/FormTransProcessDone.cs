/*
 * Asks what to do with the processed records. OK only sets DialogResult to OK, and the caller then
 * reads the three flags, which mirror the radio buttons.
 */
using System;
using System.Windows.Forms;
//----------------------------
//----------------------------

namespace TimeTrackMobile
{
    partial class FormTransProcessDone : FormBase
    {
        public FormTransProcessDone()
        {
            InitializeComponent();

            HideSIP = true;

        }

        private void FormTransProcessDone_Load(object sender, EventArgs e)
        {
            SIPEnabled = false;
        }

        private void buttOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The buttons share one parent, so they are mutually exclusive; because rbNothing starts
        /// checked, exactly one flag is true.
        /// </summary>
        internal bool Nothing { get { return rbNothing.Checked; } }
        internal bool MarkAsInvoiced { get { return rbMarkAsInvoiced.Checked; } }
        internal bool Delete { get { return rbDelete.Checked; } }
    } // class FormTransProcessDone
} // namespace TimeTrackMobile
