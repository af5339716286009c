/*
 * Edits a list of saved report definitions for transaction records and runs the selected one. The
 * constructor prepares m_TableTrans, the Reporter that reads and writes TTSystem.ReportTransFile,
 * and the ReportTransView helper, then fills cmbReports. Choosing a report makes it m_CrntRep and
 * pushes its settings into the controls through m_View. The control handlers write edits back into
 * m_CrntRep and set m_AnyModified, which the Closed handler uses to offer a save. m_IsInitializing
 * keeps handlers from recording changes while the code itself is filling controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlServerCe;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using TimeTrackMobile.Properties;




namespace TimeTrackMobile
{
  internal partial class FormReport : FormEditBase
  {
    #region private members
    /// <summary>
    /// Set after the done dialog confirms an action on the transaction rows, and read by callers
    /// through TransTableDirty.
    /// </summary>
    private bool m_TransTableDirty;
    private Reporter m_Reporter;
    private Report m_CrntRep;
    private ReportTransView m_View;
    private TableTrans m_TableTrans;             // Needed by Report. The columns declare Name and an overloaded IColumn.ToString() will be used in report.
    private DateRangeHandler m_DateRangeHandler;
    /// <summary>
    /// True while any report edit has not been written to XML. Handlers set it; LoadReports and
    /// SaveReporter clear it.
    /// </summary>
    private bool m_AnyModified = false;
    #endregion

    #region public methods
    internal FormReport()
    {
      // Raised for the whole constructor so events fired while controls are built and filled are
      // not counted as user edits.
      m_IsInitializing = true;
      InitializeComponent();
      this.buttOK.Click -= new System.EventHandler(base.buttOK_Click);   // Remove standard behaviour to exit form w OK-butt click.
      // Create and initialize the object needed by the view
      m_DateRangeHandler = new DateRangeHandler(cmbDateRange, false, buttPrevNoTranslate, buttNextNoTranslate, lblTime);
      m_TableTrans = new TableTrans(false, null);
      m_TableTrans.CreateColumnNames();
      m_TableTrans.DateRangeHandler = m_DateRangeHandler;
      m_View = new ReportTransView();
      // m_TableTrans needs its column names and date handler before the Reporter gets it, and
      // LoadReports can only run once the Reporter exists.
      m_Reporter = new Reporter(TTSystem.ReportTransFile, m_TableTrans);
      LoadReports();
      SetLookAndFeel();
      m_IsInitializing = false;
    }
    /// <summary>
    /// Rebuilds the combo from the XML file. A ReporterIOException is swallowed, and if the
    /// reporter then holds no reports a default one from m_TableTrans is added, so the list is
    /// never empty.
    /// </summary>
    private void LoadReports()
    {
      try
      {
        cmbReports.Items.Clear();
        m_Reporter.LoadFromXML();
      }
      catch (ReporterIOException)
      {
      }
      // One must always have an item loaded. We load a default if loaded list is empty.
      if (m_Reporter.Count <= 0)
      {
        m_Reporter.AddReport(m_TableTrans.ReportCreateDefault());
      }
      m_Reporter.ListReports(cmbReports);
      m_AnyModified = false;
    }
    protected void FormReport_Load(object sender, EventArgs e)
    {
      TranslateMenuItem(buttOK, Resources.buttCreate);      // Create report and view
      TranslateMenuItem(buttCancel, Resources.buttDone);    // Close report dlg
      m_TransTableDirty = false;
      InitTabs();
      // When edits were left unsaved, the definitions are reloaded from the file, which drops
      // those edits.
      if (m_AnyModified) { LoadReports(); }
      Cursor.Current = Cursors.Default;
    }
    private void FormReport_Closed(object sender, EventArgs e)
    {
      try
      {
        // Asks only when something changed. Any exception from the question or the save is shown
        // as a save failure and is not rethrown.
        if (m_AnyModified && TTSystem.QBoxYesNo(Resources.strReportQSave))
        { SaveReporter(); }
      }
      catch (Exception)
      {
        TTSystem.WarnBoxOnlyOK(Resources.strReportSaveFailed);
      }
    }
    private void SaveReporter()
    {
      m_Reporter.SaveToXML();
      m_AnyModified = false;
    }
    protected internal override void CleanUp() 
    {
    }
    private void InitTabs()
    {
      tabPage1.Text = Resources.lblReportTab;
      tabPage2.Text = Resources.lblFields;
      tabPage3.Text = Resources.lblArrange;
      HideTabsFromIndexGotoPrevFocus(3, cmbReports);
    }
    private void SetLookAndFeel()
    {
      TabOnUpDown = true;
      // Aligns the Sum and Newline headers over each list's second checkbox column. For example, a
      // list at Left 89 with Spacing 10 puts the header at 99 plus Col2Start.
      lblSum.Left = chklbGroupBys.Left + chklbGroupBys.Col2Start + chklbGroupBys.Spacing;
      lblNewline.Left = chklbColumns.Left + chklbColumns.Col2Start + chklbColumns.Spacing;
      chklbColumns.SelectedIndex = 0;       // force code2/”NL"-bit to be sent as event for display
      chklbGroupBys.SelectedIndex = 0;      // force code2/”NL"-bit to be sent as event for display
      bool vga = TTSystem.IsVGA();          // instatiate icon
      buttGroupByUp.Image = vga ? Resources.yeallowuparrow32 : Resources.yeallowuparrow16;
      buttGroupByDown.Image = vga ? Resources.yeallowdownarrow32 : Resources.yeallowdownarrow16;
      buttFieldsUp.Image = buttGroupByUp.Image;
      buttFieldsDown.Image = buttGroupByDown.Image;
      if (vga)
      {
        buttPrevNoTranslate.Image = Resources.prevarrow32;
        buttNextNoTranslate.Image = Resources.nextarrow32;
      }
      else
      {
        buttPrevNoTranslate.Image = Resources.prevarrow16;
        buttNextNoTranslate.Image = Resources.nextarrow16;
      }
    }
    #region handlers of controls
    /// <summary>
    /// Only sets the result. The report is built in FormReport_BeforeClosing, and the rest of this
    /// form is left open.
    /// </summary>
    protected void buttOK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
    }
    /// <summary>
    /// When OK is set, writes the current report to a temp file, shows it, and lets the user mark
    /// the reported rows as invoiced or delete them. It always cancels the close, so the user comes
    /// back to this form.
    /// </summary>
    private void FormReport_BeforeClosing(object sender, CancelEventArgs e)
    {
      if (DialogResult == DialogResult.OK)
      {
        FormReportView formReportView = null;
        // Make a temporary file
        string filePath = Path.GetTempFileName();
        // GetTempFileName creates the file, and FileMode.Create reopens it truncated for the
        // report output.
        var fileForReport = new FileStream(filePath, FileMode.Create);

        try
        {
          // With no current report nothing is executed, but the finally block still removes the
          // temp file and cancels closing.
          if (m_CrntRep != null)
          {
            // Check if any changes made after last report was listed.
            m_CrntRep.Title = txtTitle.Text;
            m_CrntRep.SubTitle = txtSubTitle.Text;
            m_CrntRep.Footer = txtFooter.Text;

            var conn = new SqlCeConnection(TTSystem.ConnectionString);
            Cursor.Current = Cursors.WaitCursor;
            // The stream is closed before the viewer opens the same file by its path.
            if (fileForReport != null && m_CrntRep.Execute(conn, fileForReport))
            {
              fileForReport.Close();
              formReportView = new FormReportView();
              formReportView.Owner = this;
              formReportView.Url = filePath;
              if (formReportView.ShowDialog() == DialogResult.OK)
              {
                FormTransProcessDone formDone = null;
                try
                {
                  formDone = new FormTransProcessDone();
                  formDone.Owner = this;
                  // The table is changed only if the done dialog returns OK and its Nothing flag
                  // is false. Mark as invoiced takes precedence over delete, and delete asks for
                  // one more confirmation.
                  if (formDone.ShowDialog() == DialogResult.OK && !formDone.Nothing)
                  {
                    var whereObject = m_CrntRep.SqlWhereObject;

                    DBTask dbTask = null;
                    try
                    {
                      dbTask = new DBTask();
                      if (formDone.MarkAsInvoiced)
                      {
                        dbTask.ExecuteNonQuery(m_TableTrans.ReportMarkAsInvoicedSqlCmd(), m_TableTrans.Name);
                      }
                      else
                        if (formDone.Delete && TTSystem.QBoxYesNo(Resources.strQDeleteItems))
                      {
                        dbTask.ExecuteNonQuery(m_TableTrans.ReportDeleteRecordsSqlCmd(), m_TableTrans.Name);
                      }
                      // Set whenever the done dialog was confirmed, whichever branch ran.
                      m_TransTableDirty = true;           // force trans view to update next time it's accessed
                    }
                    finally
                    {
                      if (dbTask != null) { dbTask.ConnClose(); }
                    }
                  }
                }
                finally
                {
                  FormBase.DisposeObject(formDone);
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          TTSystem.ShowException(ex);
        }
        finally
        {
          FormBase.DisposeObject(formReportView);

          // Close and remove temporary file
          try
          {
            if (fileForReport != null)
            {
              fileForReport.Close();
              // Any error while closing or deleting the temp file is ignored.
              File.Delete(filePath);
            }
          }
          catch (Exception)
          { }
          Cursor.Current = Cursors.Default;

          // Cancels the close in every OK case so the report editor stays open for another run.
          e.Cancel = true;
        }
      }
    }
    /// <summary>
    /// The move buttons and checkboxes pass the list to m_View, which updates the current report;
    /// each action counts as an edit.
    /// </summary>
    private void buttGroupByUp_Click(object sender, EventArgs e)
    {
      m_View.MoveGroupByInGUI(chklbGroupBys, true);
      m_AnyModified = true;
    }
    private void buttGroupByDown_Click(object sender, EventArgs e)
    {
      m_View.MoveGroupByInGUI(chklbGroupBys, false);
      m_AnyModified = true;
    }
    private void chklbGroupBys_CheckBoxClicked(object sender, EventArgs e)
    {
      m_View.UpdateGroupByUse(chklbGroupBys);
      m_AnyModified = true;
    }
    /// <summary>
    /// The second checkbox in the group-by list is the Sum column.
    /// </summary>
    private void chklbGroupBys_CheckBox2Clicked(object sender, EventArgs e)
    {
      m_View.UpdateGroupBySum(chklbGroupBys);
      m_AnyModified = true;
    }
    private void buttFieldsUp_Click(object sender, EventArgs e)
    {
      m_View.MoveColumnInGUI(chklbColumns, true);
      m_AnyModified = true;
    }
    private void buttFieldsDown_Click(object sender, EventArgs e)
    {
      m_View.MoveColumnInGUI(chklbColumns, false);
      m_AnyModified = true;
    }
    private void chklbColumns_CheckBoxClicked(object sender, EventArgs e)
    {
      m_View.UpdateColumnUse(chklbColumns);
      m_AnyModified = true;
    }
    /// <summary>
    /// The second checkbox in the column list is the Newline column.
    /// </summary>
    private void chklbColumns_CheckBox2Clicked(object sender, EventArgs e)
    {
      m_View.UpdateColumnNL(chklbColumns);
      m_AnyModified = true;
    }
    private void cmbReports_SelectedIndexChanged(object sender, EventArgs e)
    {
      Report report = (Report)cmbReports.SelectedItem;
      // Picking the report that is already current does nothing, so the controls are not refilled
      // over the user's entries.
      if (report != null && !report.Equals(m_CrntRep))
      {
        m_CrntRep = report;
        m_View.ViewReport = m_CrntRep;
        // SetReportInGUI sets the radio buttons, checkbox and text boxes; the flag stops their
        // handlers from writing back or marking the report modified.
        m_IsInitializing = true;
        m_View.SetReportInGUI(m_TableTrans, txtTitle, txtSubTitle, txtFooter, buttFilterLong,
                              rbDetailed, rbSummed, cbBreakLines, chklbGroupBys, chklbColumns);
        m_IsInitializing = false;
      }
    }
    private void buttDel_Click(object sender, EventArgs e)
    {
      // The last remaining report cannot be deleted, so the list never becomes empty. The same
      // index is removed from the reporter and from the combo, which keeps their orders aligned.
      if (m_Reporter.Count > 1)
      {
        int index = cmbReports.SelectedIndex;
        if (index >= 0 && TTSystem.QBoxYesNo(Resources.strReportQDel))
        {
          m_Reporter.DelReport(index);
          cmbReports.Items.RemoveAt(index);
          // Selecting index 0 loads the first report into the controls through
          // cmbReports_SelectedIndexChanged.
          cmbReports.SelectedIndex = 0;
          m_AnyModified = true;
        }
      }
    }
    private void buttSaveAll_Click(object sender, EventArgs e)
    {
      SaveReporter();
    }
    private void buttRename_Click(object sender, EventArgs e)
    {
      FormString formString = null;
      try
      {
        int index = cmbReports.SelectedIndex;
        if (index >= 0 && m_CrntRep != null)
        {
          formString = new FormString(Resources.strReportName, m_CrntRep.Name, 50, false);
          formString.Owner = this;
          // A rename is dropped if the entered value has no data according to XmlHelper.HasData.
          if (formString.ShowDialog() == DialogResult.OK && XmlHelper.HasData(formString.Value))
          {
            m_CrntRep.Name = formString.Value;
            // Assigning the item again makes the combo show the new name, and resetting the index
            // keeps the report selected.
            cmbReports.Items[index] = m_CrntRep;
            cmbReports.SelectedIndex = index;
            m_AnyModified = true;
          }
        }
      }
      finally
      { FormBase.DisposeObject(formString); }
    }
    private void buttNew_Click(object sender, EventArgs e)
    {
      FormString formString = null;
      try
      {
        formString = new FormString(Resources.strReportName, Resources.strReportNew, 50, false);
        formString.Owner = this;
        if (formString.ShowDialog() == DialogResult.OK)
        {
          // The new report starts from the table defaults and is appended to both the reporter and
          // the combo, so their indices stay aligned. Selecting it loads it into the controls.
          Report report = m_TableTrans.ReportCreateDefault();
          report.Name = formString.Value;
          m_Reporter.AddReport(report);
          int index = cmbReports.Items.Add(report);
          cmbReports.SelectedIndex = index;
          m_AnyModified = true;
        }
      }
      finally
      { FormBase.DisposeObject(formString); }
    }
    private void buttFilterLong_Click(object sender, EventArgs e)
    {
      if (m_CrntRep != null)
      {
        FormFilter formFilter = null;
        try
        {
          Cursor.Current = Cursors.WaitCursor;
          // A report without a TransWhereObject gets a new empty one attached, so the filter
          // dialog has somewhere to store its definition.
          TransWhereObject whereObject = m_CrntRep.SqlWhereObject as TransWhereObject;
          if (whereObject == null)
          {
            whereObject = new TransWhereObject();
            m_CrntRep.SqlWhereObject = whereObject;
          }
          formFilter = new FormFilter();      // Doesn't use FilterTable
          formFilter.Owner = this;
          formFilter.DefaultFilterDef = whereObject.FilterDef;
          // When Filter is changed the handler is called. Thus local value used next time Report.Execute is called
          formFilter.FilterChanged += new FormFilter.OnFilterChangedEvent(Form_FilterChanged);
          if (formFilter.ShowDialog() == DialogResult.OK)
          { m_AnyModified = true; }
        }
        catch (Exception ex)
        {
          TTSystem.ShowException(ex);
        }
        finally
        { FormBase.DisposeObject(formFilter); }
      }
    }
    /// <summary>
    /// Copies the dialog's filter into the report and into m_TableTrans, then recolors the filter
    /// button to show the filter state.
    /// </summary>
    private void Form_FilterChanged(FormFilter formFilter)
    {
      if (m_CrntRep != null)
      {
        TransWhereObject whereObject = m_CrntRep.SqlWhereObject as TransWhereObject;
        if (whereObject != null)
        {
          whereObject.FilterDef = formFilter.FilterDef;
          m_TableTrans.FilterDef = whereObject.FilterDef;
          // Handle SqlWhereObject change
          m_TableTrans.SetButtFilterColors(buttFilterLong);
        }
      }
    }
    /// <summary>
    /// Detailed and Summed both switch the single SUMMED code, to false and true.
    /// </summary>
    private void rbDetailed_Click(object sender, EventArgs e)
    {
      if (m_CrntRep != null && !m_IsInitializing)
      {
        m_CrntRep.SetCode(Report.Codes.SUMMED, false);
        m_AnyModified = true;
      }
    }
    private void rbSummed_Click(object sender, EventArgs e)
    {
      if (m_CrntRep != null && !m_IsInitializing)
      {
        m_CrntRep.SetCode(Report.Codes.SUMMED, true);
        m_AnyModified = true;
      }
    }
    /// <summary>
    /// Text edits reach the report only on focus loss, or when the report is run. TextChanged only
    /// marks the form as modified.
    /// </summary>
    private void txtTitle_LostFocus(object sender, EventArgs e)
    {
      if (m_CrntRep != null)
      {
        m_CrntRep.Title = txtTitle.Text;
      }
    }
    private void txtSubTitle_LostFocus(object sender, EventArgs e)
    {
      if (m_CrntRep != null)
      {
        m_CrntRep.SubTitle = txtSubTitle.Text;
      }
    }
    private void txtFooter_LostFocus(object sender, EventArgs e)
    {
      if (m_CrntRep != null)
      {
        m_CrntRep.Footer = txtFooter.Text;
      }
    }
    private void cbBreakLines_Click(object sender, EventArgs e)
    {
      if (m_CrntRep != null && !m_IsInitializing)
      { 
        m_CrntRep.SetCode(Report.Codes.BREAKLINES, cbBreakLines.Checked);
        m_AnyModified = true;
      }
    }

    #endregion

    public bool TransTableDirty
    {
      get { return m_TransTableDirty; }
    }
    #endregion


    private void FormReport_Resize(object sender, EventArgs e)
    {
      // Stretches the column list down to the tab's bottom, leaving half an item of margin. For
      // example, a tab height of 242, a header bottom of 16 and an ItemHeight of 20 give 216.
      chklbColumns.Height = tabPage2.Height - lblUse2.Bottom - chklbColumns.ItemHeight / 2;
    }

    private void txtCtrl_GotFocus(object sender, EventArgs e)
    {
      // Brings up the soft input panel whenever one of the text boxes gets focus.
      FormBase.SIPEnabled = true;
    }

    private void txtCtrl_Changed(object sender, EventArgs e)
    {
      if (!m_IsInitializing) m_AnyModified = true;
    }

    /// <summary>
    /// Copies the caller's date range settings into this form's handler, which m_TableTrans also
    /// uses.
    /// </summary>
    internal void CopySettings(DateRangeHandler dateRangeHandler)
    {
      m_DateRangeHandler.CopySettings(dateRangeHandler);
    }
  }
}
