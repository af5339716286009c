/*
 * An edit form for one employee record. The constructor pairs each column with its control through
 * typed wrappers in m_TblCols. On load it sets the title, takes the record's ResultSetView, binds
 * the columns to the controls, enables the SIP and sets up the tabs. A click on either work-time
 * label opens a shared elapsed-time picker and writes the chosen hours and minutes back into both
 * labels. On close, if the edited record is the signed-in employee, TTSystem is refreshed from it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using TimeTrackMobile.Properties;

namespace TimeTrackMobile
{
    /// <summary>
    /// Der Mitarbeiter ändern oder einen neuen Mitarbeiter erstellen
    /// </summary>
    partial class FormEditEmp : FormEditBase
    {
        /// <summary>
        /// Konstruktor mit existierenden Datensatz
        /// </summary>
        /// <param name="resultSet">Geladener Datensatz</param>
        public FormEditEmp(SqlCeResultSet resultSet)
        {
            ProgressForm.Step();

            // This must run before the wrappers below are built, because it creates the controls
            // they are handed; otherwise they would receive null controls.
            InitializeComponent();

            // Fields einrichten
            m_TblCols.Add(new FieldTextBox(EmpColName.nr, fldNr, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.init, fldInit, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.name, fldName, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.phone, fldPhone, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.mobphone, fldMobphone, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.homephone, fldHomephone, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.fax, fldFax, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.email, fldEmail, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.url, fldUrl, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.adr1, fldAdr1, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.adr2, fldAdr2, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.padr, fldPadr, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.zip, fldZip, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.state, fldState, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.country, fldCountry, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.dep, fldDep, resultSet));
            m_TblCols.Add(new FieldTextBox(EmpColName.comment, fldComment, resultSet));
            // The wrapper type follows the control kind: currency text boxes for salary and costs,
            // link labels for the two work-time parts, an up-down for rounding, and plain text
            // boxes for everything else.
            m_TblCols.Add(new FieldCurrency(EmpColName.salary, fldSalary, resultSet));
            m_TblCols.Add(new FieldCurrency(EmpColName.costs, fldCosts, resultSet));
            m_TblCols.Add(new FieldLinkLabel(EmpColName.worktimeh, fldWorkTimeHour, resultSet));
            m_TblCols.Add(new FieldLinkLabel(EmpColName.worktimem, fldWorkTimeMin, resultSet));
            m_TblCols.Add(new FieldUpDown(EmpColName.transround, fldTransRound, resultSet));

            ProgressForm.Step();

            TabOnUpDown = true; // für fldTransRound einrichten
        }

        /// <summary>
        /// Form laden
        /// </summary>
        private void FormEditEmp_Load(object sender, EventArgs e)
        {
            // Everything sits inside try so that ProgressEnd in finally still runs when titling,
            // binding or tab setup throws.
            try
            {
                // Titel des Form einrichten
                if (IsNew) this.Text = Properties.Resources.lblEmp;
                else this.Text = m_RS.GetString(16);

                // Datensatzadapter anlegen (muss nach dem Hauptform-Constructor erstellt werden)
                m_RSView = m_RS.ResultSetView;

                // Tabellenfelder an die Controls binden
                BindTableColumns2Controls(m_RSView);

                // SIP aktiv aktivieren
                SIPEnabled = true;

                // Tabs initialisieren
                InitTabs();
            }
            finally
            {
                ProgressEnd();
            }
        }

        /// <summary>
        /// Aufräumen
        /// </summary>
        protected internal override void CleanUp()
        {
        }

        private void InitTabs()
        {
            ProgressForm.Step();

            // Tab Headertexte einrichten
            tabPage1.Text = Resources.lblCommon;
            tabPage2.Text = Resources.lblMore;
            tabPage3.Text = Resources.lblComment;
            tabPage4.Text = Resources.lblSettings;

            // Tabs ausschalten falls fehlender Zugriff
            int idx;
            // The tab index is 4 only when column 0 of the record equals the signed-in employee
            // number and EmpHasCode(1024L) is true. Otherwise it is 3, so hiding starts one tab
            // earlier.
            if (TTSystem.EmpNr == m_RS.GetInt64(0) && TTSystem.EmpHasCode(1024L))
                idx = 4;
            else
                idx = 3;
            HideTabsFromIndexGotoPrevFocus(idx, fldName);
        }

        /// <summary>
        /// Label angeklickt - Worktime anzeigen
        /// </summary>
        private void WorkTimeClick(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws FormatException if either label's text is not a whole number.
            long wt = TTSystem.CombineHoursAndMinutesIntoSeconds(Convert.ToInt32(fldWorkTimeHour.Text),
                                                        Convert.ToInt32(fldWorkTimeMin.Text));
            // The current time is passed as text, together with false, TTSystem.DAYLEN and 28800L.
            // The labels change only when the picker returns true. In that case the chosen hours
            // and minutes are read from the single shared instance.
            if (FormSelectElapsedTime.ShowSingleInstance(this, TTSystem.Seconds2String(wt),
                                                           false, TTSystem.DAYLEN, 28800L))
            {   // Selektierte Zeit in Felder setzen
                FormSelectElapsedTime fsel = FormSelectElapsedTime.GetSingleInstance();
                fldWorkTimeHour.Text = fsel.Hours.ToString();
                fldWorkTimeMin.Text = fsel.Minutes.ToString();
            }
        }

        private void FormEditEmp_Closed(object sender, EventArgs e)
        {
            // The record's column 0 is compared with TTSystem.EmpNr. Other employees' records
            // leave TTSystem untouched.
            if (m_RS.GetInt64(0) == TTSystem.EmpNr)
            {   // EMP des Benutzers - Reload für Benutzeränderungen notwendig
                TTSystem.EmpUpdate(m_RS);
            }
        }
    }
}
