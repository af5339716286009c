/*
 * Shows export options and, once OK is chosen and the form is about to close, asks for a file and
 * writes records to it as delimited Unicode text. The closing handler reads the enclosure, field
 * delimiter, record delimiter and header option from the controls and builds an ExportCommand
 * around a StreamWriter they share. It then passes that command to IterateAll or IterateListed,
 * and the bool result decides whether the export counts as finished. The form is kept open when
 * Save As is cancelled or the iteration returns false. It closes after success or after an
 * exception has been shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlServerCe;

namespace TimeTrackMobile
{
    internal class FormExport : FormBase
    {
        /// <summary>
        /// Supplies both the table whose export query the command uses and the records to iterate.
        /// </summary>
        private RecordList m_RecordList = null;

        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu1;
        private MenuItem buttOK;
        private MenuItem buttCancel;
        private RadioButton rbExportInList;
        private RadioButton rbExportAll;
        private Label lblEncloseFieldsIn;
        private Label lblFieldDelimiter;
        private Label lblRecordDelimiter;
        private ComboBox cmbEncloseFieldsIn;
        private ComboBox cmbRecordDelimiter;
        private ComboBox cmbFieldDelimiter;
        private CheckBox cbAddFieldNamesRecord;

        internal FormExport(RecordList RecordList)
        {
            InitializeComponent();
            m_RecordList = RecordList;
        }

        void FormExport_Load(object sender, EventArgs e)
        {
            // TRANSLATE
            TranslateMenuItem(buttOK, TimeTrackMobile.Properties.Resources.buttOK);
            TranslateMenuItem(buttCancel, TimeTrackMobile.Properties.Resources.buttCancel);

            // Index 0 picks the first item added in InitializeComponent: a double quote, a comma
            // and NEWLINE.
            cmbEncloseFieldsIn.SelectedIndex = 0;
            cmbFieldDelimiter.SelectedIndex = 0;
            cmbRecordDelimiter.SelectedIndex = 0;
            FormBase.SIPEnabled = false;
            TTSystem.SIPButtonHide(this.Handle);
        }

        private void buttCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void buttOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Perform the actual exporting
        /// </summary>
        private void FormExport_BeforeClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Export happens only after OK set DialogResult; closing with Cancel skips all of
            // this.
            if (this.DialogResult == DialogResult.OK)
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = TimeTrackMobile.Properties.Resources.strExportFileFilter;
                    // The resource string is a format pattern that receives the current time as a
                    // file-name string.
                    dlg.FileName = String.Format(TimeTrackMobile.Properties.Resources.strExportFileName, TTSystem.GetNowFileString());

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // Export
                            bool Finished = false;

                            // FileMode.Create truncates an existing file of the same name.
                            using (FileStream fs = new FileStream(dlg.FileName, FileMode.Create))
                            {
                                this.Refresh();
                                FormBase.SIPEnabled = false;

                                // Encoding.Unicode writes UTF-16 with a byte-order mark, and
                                // disposing the writer flushes it before the FileStream closes.
                                using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Unicode))
                                {
                                    string FieldEnclose = GetComboValue(cmbEncloseFieldsIn);
                                    string FieldSep = GetComboValue(cmbFieldDelimiter);
                                    string RecordSep = GetComboValue(cmbRecordDelimiter);

                                    ExportCommand cmd = new ExportCommand(m_RecordList, sw, FieldEnclose, FieldSep, RecordSep, cbAddFieldNamesRecord.Checked);

                                    if (rbExportAll.Checked)
                                        Finished = m_RecordList.IterateAll(cmd);
                                    else
                                        Finished = m_RecordList.IterateListed(cmd);
                                }
                            }

                            // A false result leaves whatever was written in the file, shows no
                            // message and cancels the close.
                            if (Finished)
                                TTSystem.InfoBoxOnlyOK(TimeTrackMobile.Properties.Resources.strExportSucceeded);
                            else
                                e.Cancel = true;
                            return;
                        }
                        catch (Exception ex)
                        {
                            TTSystem.ShowException(ex);
                            return;
                        }
                    }
                    // Cancel since Save As was cancelled
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Turns the display words TAB and NEWLINE, matched case-insensitively, into a tab or CR LF
        /// and returns any other item text unchanged. With no selection, the null item matches
        /// neither word, and null is returned.
        /// </summary>
        private string GetComboValue(ComboBox cmb)
        {
            string value = (string)cmb.SelectedItem;
            if (String.Compare(value, "TAB", true) == 0)
                return "\x9";
            else if (String.Compare(value, "NEWLINE", true) == 0)
                return "\r\n";
            else
                return value;
        }

        internal class ExportCommand : RecordList.Command
        {
            private StreamWriter m_StreamWriter = null;
            private string m_FieldEnclose = null;
            private string m_FieldSep = null;
            private string m_RecordSep = null;
            private bool m_WriteFieldNames = false;

            /// <summary>
            /// Stores the writer and the formatting choices, and gives the base class the list and
            /// its table's ExportSelectCommand.
            /// </summary>
            internal ExportCommand(RecordList RecordList, StreamWriter streamWriter, string FieldEnclose, string FieldSep, string RecordSep, bool WriteFieldNames)
                : base(RecordList, RecordList.GetTable().ExportSelectCommand)
            {
                m_StreamWriter = streamWriter;
                m_FieldEnclose = FieldEnclose;
                m_FieldSep = FieldSep;
                m_RecordSep = RecordSep;
                m_WriteFieldNames = WriteFieldNames;
            }

            internal override bool Execute(SqlCeResultSet ExportRS, int RecordIndex)
            {
                // Writing the header only before index 0 puts it once, ahead of the first data
                // row.
                if ((RecordIndex == 0) && m_WriteFieldNames)
                    WriteFieldNames(ExportRS);

                int FieldCount = ExportRS.FieldCount;
                for (int i = 0; i < FieldCount; i++)
                {
                    // A database NULL is written like an empty string, so the two look the same in
                    // the file.
                    string strVal = (ExportRS.IsDBNull(i)) ? String.Empty : ExportRS.GetValue(i).ToString();
                    WriteAValue(strVal, FieldCount, i);
                }
                m_StreamWriter.Write(m_RecordSep);
                return true;
            }

            /// <summary>
            /// For example, with enclosure " and separator a comma, the value a"b at index 0 of 2
            /// is written as "a""b", with the trailing comma.
            /// </summary>
            private void WriteAValue(String StrVal, int Count, int Index)
            {
                // Values are enclosed and an enclosure character inside a value is doubled, so
                // separators and line breaks inside a value stay within its field.
                if (!String.IsNullOrEmpty(m_FieldEnclose))
                    StrVal = StrVal.Replace(m_FieldEnclose, m_FieldEnclose + m_FieldEnclose);
                m_StreamWriter.Write(m_FieldEnclose);
                m_StreamWriter.Write(StrVal);
                m_StreamWriter.Write(m_FieldEnclose);

                // The last field (Index equals Count - 1) gets no field separator; the caller
                // writes the record separator after it.
                if (Index < Count - 1)
                    m_StreamWriter.Write(m_FieldSep);
            }

            private void WriteFieldNames(SqlCeResultSet ExportRS)
            {
                // GetSchemaTable returns one row per result column in ordinal order, so row i
                // describes field i.
                DataTable Table = ExportRS.GetSchemaTable();

                int FieldCount = ExportRS.FieldCount;
                for (int i = 0; i < FieldCount; i++)
                {
                    DataRow Column = Table.Rows[i];
                    WriteAValue(Column["ColumnName"].ToString(), FieldCount, i);
                }
                m_StreamWriter.Write(m_RecordSep);
            }
        }

        #region Props
        /// <summary>
        /// Lets the caller read the "all records" choice after the dialog closes.
        /// </summary>
        internal bool ExportAll
        {
            get { return rbExportAll.Checked; }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from a finalizer.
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
        /// Builds the controls: "listed records" is checked by default, and NEWLINE is also offered
        /// as a field delimiter.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.buttOK = new MenuItem();
            this.buttCancel = new MenuItem();
            this.rbExportInList = new RadioButton();
            this.rbExportAll = new RadioButton();
            this.lblEncloseFieldsIn = new Label();
            this.lblFieldDelimiter = new Label();
            this.lblRecordDelimiter = new Label();
            this.cmbEncloseFieldsIn = new ComboBox();
            this.cmbRecordDelimiter = new ComboBox();
            this.cmbFieldDelimiter = new ComboBox();
            this.cbAddFieldNamesRecord = new CheckBox();
            this.SuspendLayout();
            //
            // mainMenu1
            //
            this.mainMenu1.MenuItems.Add(this.buttOK);
            this.mainMenu1.MenuItems.Add(this.buttCancel);
            //
            // buttOK
            //
            this.buttOK.Text = "OK";
            this.buttOK.Click += new EventHandler(this.buttOK_Click);
            //
            // buttCancel
            //
            this.buttCancel.Text = "Cancel";
            this.buttCancel.Click += new EventHandler(this.buttCancel_Click);
            //
            // rbExportInList
            //
            this.rbExportInList.Checked = true;
            this.rbExportInList.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.rbExportInList.Location = new Point(3, 10);
            this.rbExportInList.Name = "rbExportInList";
            this.rbExportInList.Size = new Size(222, 20);
            this.rbExportInList.TabIndex = 0;
            this.rbExportInList.Text = "Export only listed records";
            //
            // rbExportAll
            //
            this.rbExportAll.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.rbExportAll.Location = new Point(3, 32);
            this.rbExportAll.Name = "rbExportAll";
            this.rbExportAll.Size = new Size(222, 20);
            this.rbExportAll.TabIndex = 1;
            this.rbExportAll.TabStop = false;
            this.rbExportAll.Text = "Export all records";
            //
            // lblEncloseFieldsIn
            //
            this.lblEncloseFieldsIn.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.lblEncloseFieldsIn.Location = new Point(12, 62);
            this.lblEncloseFieldsIn.Name = "lblEncloseFieldsIn";
            this.lblEncloseFieldsIn.Size = new Size(103, 20);
            this.lblEncloseFieldsIn.Text = "Field enclosure:";
            //
            // lblFieldDelimiter
            //
            this.lblFieldDelimiter.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.lblFieldDelimiter.Location = new Point(12, 90);
            this.lblFieldDelimiter.Name = "lblFieldDelimiter";
            this.lblFieldDelimiter.Size = new Size(103, 20);
            this.lblFieldDelimiter.Text = "Field delimiter:";
            //
            // lblRecordDelimiter
            //
            this.lblRecordDelimiter.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.lblRecordDelimiter.Location = new Point(12, 118);
            this.lblRecordDelimiter.Name = "lblRecordDelimiter";
            this.lblRecordDelimiter.Size = new Size(103, 20);
            this.lblRecordDelimiter.Text = "Record delimiter:";
            //
            // cmbEncloseFieldsIn
            //
            this.cmbEncloseFieldsIn.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.cmbEncloseFieldsIn.Items.Add("\"");
            this.cmbEncloseFieldsIn.Items.Add("'");
            this.cmbEncloseFieldsIn.Location = new Point(117, 59);
            this.cmbEncloseFieldsIn.Name = "cmbEncloseFieldsIn";
            this.cmbEncloseFieldsIn.Size = new Size(76, 20);
            this.cmbEncloseFieldsIn.TabIndex = 2;
            //
            // cmbRecordDelimiter
            //
            this.cmbRecordDelimiter.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.cmbRecordDelimiter.Items.Add("NEWLINE");
            this.cmbRecordDelimiter.Items.Add("TAB");
            this.cmbRecordDelimiter.Location = new Point(117, 115);
            this.cmbRecordDelimiter.Name = "cmbRecordDelimiter";
            this.cmbRecordDelimiter.Size = new Size(76, 20);
            this.cmbRecordDelimiter.TabIndex = 4;
            //
            // cmbFieldDelimiter
            //
            this.cmbFieldDelimiter.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.cmbFieldDelimiter.Items.Add(",");
            this.cmbFieldDelimiter.Items.Add(";");
            this.cmbFieldDelimiter.Items.Add("TAB");
            this.cmbFieldDelimiter.Items.Add("NEWLINE");
            this.cmbFieldDelimiter.Location = new Point(117, 87);
            this.cmbFieldDelimiter.Name = "cmbFieldDelimiter";
            this.cmbFieldDelimiter.Size = new Size(76, 20);
            this.cmbFieldDelimiter.TabIndex = 3;
            //
            // cbAddFieldNamesRecord
            //
            this.cbAddFieldNamesRecord.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.cbAddFieldNamesRecord.Location = new Point(15, 146);
            this.cbAddFieldNamesRecord.Name = "cbAddFieldNamesRecord";
            this.cbAddFieldNamesRecord.Size = new Size(213, 20);
            this.cbAddFieldNamesRecord.TabIndex = 8;
            this.cbAddFieldNamesRecord.Text = "Add record first with field names";
            //
            // FormExport
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(240, 268);
            this.Controls.Add(this.cbAddFieldNamesRecord);
            this.Controls.Add(this.cmbFieldDelimiter);
            this.Controls.Add(this.cmbRecordDelimiter);
            this.Controls.Add(this.cmbEncloseFieldsIn);
            this.Controls.Add(this.lblRecordDelimiter);
            this.Controls.Add(this.lblFieldDelimiter);
            this.Controls.Add(this.lblEncloseFieldsIn);
            this.Controls.Add(this.rbExportAll);
            this.Controls.Add(this.rbExportInList);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FormExport";
            this.Text = "";
            this.BeforeClosing += new FormBase.BeforeClosingEvent(this.FormExport_BeforeClosing);
            this.Load += new EventHandler(this.FormExport_Load);
            this.ResumeLayout(false);
        }
    }
}
