/*
 * Pairs a checkbox with a date picker in one control and shows the picker only while the box is
 * checked. Text, Font and BackColor are pushed down to the child controls. OnResize places the
 * picker to the right of the checkbox and sizes the control to fit both.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace TimeTrackMobile
{
    public class NoDatePicker : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Read once from the current culture when the type is first used; a later culture change
        /// does not update it.
        /// </summary>
        public static string DatePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.ComponentModel.IContainer components;

        public NoDatePicker()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #region Properties

        public int TextWidth
        {
            get { return checkBox1.Width; }
            // Calling OnResize here moves the picker to the new checkbox edge and resizes the
            // whole control.
            set
            {
                checkBox1.Width = value;
                OnResize(EventArgs.Empty);
            }
        }

        public bool Checked
        {
            get { return checkBox1.Checked; }
            // Setting a different value raises CheckStateChanged, which shows or hides the picker.
            set { checkBox1.Checked = value; }
        }

        public DateTime Date
        {
            get { return dateTimePicker1.Value; }
            set { dateTimePicker1.Value = value; }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value; checkBox1.Text = value;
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
                base.Font = value; checkBox1.Font = value; dateTimePicker1.Font = value;
            }
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // Only the checkbox takes the new color; the picker keeps its own.
                base.BackColor = value; checkBox1.BackColor = value;
            }
        }

        #endregion

        #region Methods
        protected override void OnResize(EventArgs e)
        {
            // With the designer sizes, a 100-wide checkbox and a 93-wide picker give the picker
            // Left 100 and the control Width 194; Height is the picker height plus 1.
            Height = dateTimePicker1.Height + 1;
            dateTimePicker1.Left = checkBox1.Width;
            Width = dateTimePicker1.Left + dateTimePicker1.Width + 1;
            base.OnResize(e);
        }

        private void checkBox1_CheckStateChanged(object sender, System.EventArgs e)
        {
            dateTimePicker1.Visible = checkBox1.Checked;
        }
        #endregion

        #region Component Designer generated code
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
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();

            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(0, 1);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(100, 20);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Text";

            this.checkBox1.CheckStateChanged += new System.EventHandler(this.checkBox1_CheckStateChanged);

            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(101, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(93, 22);
            this.dateTimePicker1.TabIndex = 1;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.checkBox1);
            this.Name = "NoDatePicker";
            this.Size = new System.Drawing.Size(194, 24);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
