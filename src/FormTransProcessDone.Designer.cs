namespace TimeTrackMobile
{
    partial class FormTransProcessDone
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.buttOK = new System.Windows.Forms.MenuItem();
            this.rbNothing = new System.Windows.Forms.RadioButton();
            this.rbMarkAsInvoiced = new System.Windows.Forms.RadioButton();
            this.rbDelete = new System.Windows.Forms.RadioButton();
            this.lblExportWhatToDo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.buttOK);
            // 
            // buttOK
            // 
            this.buttOK.Text = "OK";
            this.buttOK.Click += new System.EventHandler(this.buttOK_Click);
            // 
            // rbNothing
            // 
            this.rbNothing.Checked = true;
            this.rbNothing.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.rbNothing.Location = new System.Drawing.Point(20, 51);
            this.rbNothing.Name = "rbNothing";
            this.rbNothing.Size = new System.Drawing.Size(155, 20);
            this.rbNothing.TabIndex = 0;
            this.rbNothing.Text = "Nothing";
            // 
            // rbMarkAsInvoiced
            // 
            this.rbMarkAsInvoiced.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.rbMarkAsInvoiced.Location = new System.Drawing.Point(20, 73);
            this.rbMarkAsInvoiced.Name = "rbMarkAsInvoiced";
            this.rbMarkAsInvoiced.Size = new System.Drawing.Size(155, 20);
            this.rbMarkAsInvoiced.TabIndex = 1;
            this.rbMarkAsInvoiced.TabStop = false;
            this.rbMarkAsInvoiced.Text = "Mark as invoiced";
            // 
            // rbDelete
            // 
            this.rbDelete.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.rbDelete.Location = new System.Drawing.Point(20, 95);
            this.rbDelete.Name = "rbDelete";
            this.rbDelete.Size = new System.Drawing.Size(155, 20);
            this.rbDelete.TabIndex = 2;
            this.rbDelete.TabStop = false;
            this.rbDelete.Text = "Delete";
            // 
            // lblExportWhatToDo
            // 
            this.lblExportWhatToDo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblExportWhatToDo.Location = new System.Drawing.Point(2, 13);
            this.lblExportWhatToDo.Name = "lblExportWhatToDo";
            this.lblExportWhatToDo.Size = new System.Drawing.Size(223, 36);
            this.lblExportWhatToDo.Text = "What would you like to do with the records:";
            // 
            // FormTransProcessDone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lblExportWhatToDo);
            this.Controls.Add(this.rbDelete);
            this.Controls.Add(this.rbMarkAsInvoiced);
            this.Controls.Add(this.rbNothing);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormTransProcessDone";
            this.Text = "";
            this.Load += new System.EventHandler(this.FormTransProcessDone_Load);
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem buttOK;
        private System.Windows.Forms.RadioButton rbNothing;
        private System.Windows.Forms.RadioButton rbMarkAsInvoiced;
        private System.Windows.Forms.RadioButton rbDelete;
        private System.Windows.Forms.Label lblExportWhatToDo;
    }
}
