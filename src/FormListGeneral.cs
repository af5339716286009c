/*
 * Shows the records of one TableBase in a RecordList, with a bottom panel for choosing a group,
 * choosing rows per item and searching text. The constructor removes and relabels menu items
 * according to the select mode and the allow flags. Load fills the groups combo and the records,
 * and the handlers pass menu actions and search input on to the RecordList. In select mode, OK or
 * a second click on a non-empty list closes with DialogResult.OK, so the caller can then read
 * SelectedRecordPrimaryKey. Modified changes only through edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using static TimeTrackMobile.DBTask;
using Microsoft.WindowsCE.Forms;
using TimeTrackMobile.Properties;

namespace TimeTrackMobile
{
    // form for displaying lists of all objects that are not of tt_work type
    internal partial class FormListGeneral : FormBase
    {
        private bool m_Modified = false;    // whether list items were modified
        private TableBase m_Table = null;   // db table class
        private bool m_SelectMode = false;   // whether single selection should be used
        private bool m_AllowEdit = false;   // whether the items are readonly (only delete is avail)
        /// <summary>
        /// Static, so the capacity saved in BeforeClosing carries over to the next instance of this
        /// form.
        /// </summary>
        private static int m_PrevCapacity = 50;
        /// <summary>
        /// Static rows per unselected item, shared by all instances and reapplied by each
        /// constructor; CheckItemRC caps it at the selected item row count.
        /// </summary>
        private static int m_ItemRowCount = 1;

        internal FormListGeneral(TableBase tableBase, int SelItemRowCount,bool SelectMode,bool AllowDel,bool AllowNew,bool AllowEdit)
        {
            // While this flag is set, the cmbRC and txtFind handlers do nothing, so setting up the
            // controls here does not reload or redraw the list.
            m_IsInitializing = true;

            InitializeComponent();

            TTSystem.ListSetColors(recordList);

            
            recordList.Anchor |= AnchorStyles.Bottom;
            pnlSelect.Anchor |= AnchorStyles.Bottom; 

            m_Table = tableBase;
            recordList.SetTable(m_Table);
            m_SelectMode = SelectMode;
            recordList.Capacity = m_PrevCapacity;
            recordList.ItemRowCount = m_ItemRowCount;
            recordList.SelItemRowCount = SelItemRowCount;

            cmbRC.Items.Add("1");
            cmbRC.Items.Add("2");
            cmbRC.Items.Add("3");
            cmbRC.Items.Add("4");
            // The combo index is the row count minus one, e.g. a stored count of 2 selects "2" at
            // index 1.
            cmbRC.SelectedIndex = m_ItemRowCount-1;

            m_AllowEdit = AllowEdit;
            
            // In select mode Del, New, Export and Edit are all removed, which leaves only OK and
            // Cancel.
            if (!AllowDel||m_SelectMode)
            {
                Menu.MenuItems.Remove(buttDel);
            }
            else
            {
                TranslateMenuItem(buttDel, Resources.buttDel);
            }
   
            if (!AllowNew || m_SelectMode)
            {
                Menu.MenuItems.Remove(buttNew);
            }
            else
            {
                TranslateMenuItem(buttNew, Resources.buttNew);
            }


            if (m_SelectMode)
            {
                Menu.MenuItems.Remove(buttExport);
            }
            else
            {
                TranslateMenuItem(buttExport, Resources.buttExport);
            }



            if (m_SelectMode)
            {
                TranslateMenuItem(buttCancel, Resources.buttCancel);
                TranslateMenuItem(buttOK, Resources.buttOK);
                Menu.MenuItems.Remove(buttEdit);
                // force menu refresh
                Menu = null;
                Menu = mainMenu1;
            }
            else
            {
                // Without edit rights the Edit item is labelled View, and OK acts as Back.
                TranslateMenuItem(buttEdit, m_AllowEdit ? Resources.buttEdit : Resources.buttView);
                TranslateMenuItem(buttOK, Resources.buttBack);
                Menu.MenuItems.Remove(buttCancel);
            }
            m_IsInitializing = false;
        }

        void CheckItemRC()
        {
            // Index 3 gives 4 rows; with SelItemRowCount 2 the count is capped to 2 below, so
            // unselected items are never taller than the selected one.
            m_ItemRowCount = cmbRC.SelectedIndex + 1;
            if (m_ItemRowCount < 0)
            {
                m_ItemRowCount = 1;
                return;
            }
            if (m_ItemRowCount > recordList.SelItemRowCount)
            {
                m_ItemRowCount = recordList.SelItemRowCount;
            }
        }

        private void cmbRC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_IsInitializing)
            {
                int oldrc = recordList.ItemRowCount;
                CheckItemRC();
                // Redraws only when the capped count differs from what the list already uses.
                if (oldrc != m_ItemRowCount)
                {
                    recordList.ItemRowCount = m_ItemRowCount;
                    recordList.Invalidate();
                }
            }
        }

        protected void FormListGeneral_Load(object sender, EventArgs e)
        {
            this.Text = m_Table.Caption;
            m_Modified = false;
            
            // load groups
            recordList.LoadGroupsCombo(cmbGroups,false);
            

            // loads records, -1 to disable any selection
            recordList.Load(-1, true);
            
            // In select mode the soft input panel is turned on at load, and BeforeClosing turns it
            // off again.
            if (m_SelectMode)
            {
                FormBase.SIPEnabled = true;
            }
            // set the same height for txtFind and cmbRC
            txtFind.Height = cmbRC.Height;
            
            txtFind.Focus();
        }

        private void FormListGeneral_BeforeClosing(object sender, CancelEventArgs e)
        {
            // Stored in the static field for the next instance.
            m_PrevCapacity = recordList.Capacity;
            FormBase.SIPEnabled = false;
        }

        // cleanup for dlg to release all object it holds
        protected internal override void CleanUp()
        {
        }

        internal bool Modified
        {
            get { return m_Modified; }
        }
        
        public long SelectedRecordPrimaryKey
        {
            // Meant to be read by the caller after the form returns OK in select mode.
            get { return recordList.SelRecPK; }
        }

        // buttons for context menu
        private void buttDelete_Click(object sender, EventArgs e)
        {
            recordList.RecordDeleteSelected();
        }

        private void buttEdit_Click(object sender, EventArgs e)
        {
            OnEdit();
            
        }

        private void buttNew_Click(object sender, EventArgs e)
        {
            recordList.RecordNew(null,true);
        }

        private void recordList_Click(object sender, EventArgs e)
        {
        }

        private void OnEdit()
        {
            // Combined with OR, so once any edit reports a change, Modified stays true even if
            // later edits report none.
            m_Modified |= recordList.RecordEditSelected(m_AllowEdit);
        }

        private void recordList_SecondClick(object sender, EventArgs e)
        {
            // In select mode a second click confirms the choice only when the list has items;
            // otherwise it opens the selected record, as Edit does.
            if (m_SelectMode)
            {
                if (recordList.Items.Count > 0)
                {
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                OnEdit();
            }
       }

        private void txtFind_GotFocus(object sender, EventArgs e)
        {
            FormBase.SIPEnabled = true;
        }

        protected override void InputPanelEnabledChanged()
        {
            SuspendLayout();
            if (FormBase.SIPEnabled)
            {
                // Lifts the bar above the input panel, e.g. a form 268 high with an 80-high panel
                // and a 22-high bar puts the bar at 166, and the list then ends there.
                pnlSelect.Top = Height - FormBase.InputPanel.Bounds.Height - pnlSelect.Height;
            }
            else
            {
                pnlSelect.Top = Height - pnlSelect.Height;
            }
            recordList.Height = pnlSelect.Top;
            ResumeLayout();
        }

        private void buttFind_Click(object sender, EventArgs e)
        {
            // The button passes true, while each keystroke in txtFind passes false to the same
            // Find call.
            recordList.Find(txtFind.Text, true);
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            if (!m_IsInitializing)
            {
                recordList.Find(txtFind.Text, false);
            }
        }

        private void cmbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection leaves the current list unchanged.
            DBListItem item = (DBListItem) cmbGroups.SelectedItem;
            if (item != null)
            {
                // The group's nr is narrowed to short for the load.
                recordList.Load((short)item.nr, true);
            }
        }

        private void buttCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and returns this value to ShowDialog.
            DialogResult = DialogResult.Cancel;
        }

        private void buttOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttExport_Click(object sender, EventArgs e)
        {
            bool Modified;
            recordList.Export(this, out Modified);
        }
        
    }
}
