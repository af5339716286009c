using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TimeTrackMobile
{
	/// <summary>
	/// Base of the edit forms. TableBase.RecordEdit hands in the row (RS), the connection, IsNew and
	/// AllowEdit, shows the form modally and asks FormModified afterwards; on true DBTask writes the
	/// row with Update, on false a new row is deleted again. OK checks the required fields and
	/// closes with DialogResult.OK, Cancel closes with DialogResult.Cancel and nothing is written.
	/// </summary>
	internal partial class FormEditBase : FormBase
	{
		/// <summary>
		/// One progress form for all edit forms: RecordEdit shows it before the form is built, the
		/// constructors and Load step it, and Load ends it.
		/// </summary>
		private static FormProgress m_ProgressForm = null;

		protected SqlCeResultSet m_RS = null;
		protected ResultSetView m_RSView = null;
		/// <summary>
		/// Buffer for building SQL and texts; each use sets Length to 0 first.
		/// </summary>
		protected StringBuilder m_Buff = new StringBuilder(100);
		private SqlCeConnection m_Conn = null;
		private bool m_IsNew = false;
		private bool m_AllowEdit = false;

		internal FormEditBase()
		{
			InitializeComponent();
			// OK stays disabled until the caller allows editing.
			buttOK.Enabled = m_AllowEdit;
		}

		#region properties
		internal SqlCeResultSet RS
		{
			get {return m_RS;}
			set {m_RS = value;}
		}

		internal SqlCeConnection Conn
		{
			get {return m_Conn;}
			set {m_Conn = value;}
		}

		internal bool IsNew
		{
			get {return m_IsNew;}
			set {m_IsNew = value;}
		}

		/// <summary>
		/// Without edit rights the form only shows the row: OK is disabled, so only Cancel closes it.
		/// </summary>
		internal bool AllowEdit
		{
			get {return m_AllowEdit;}
			set
			{
				m_AllowEdit = value;
				buttOK.Enabled = value;
			}
		}
		#endregion

		#region progress
		internal static FormProgress ProgressForm
		{
			get
			{
				if (m_ProgressForm == null || m_ProgressForm.IsDisposed)
				{
					m_ProgressForm = new FormProgress(Properties.Resources.ttctrlstrLoading);
				}
				return m_ProgressForm;
			}
		}

		internal static void ProgressBegin()
		{
			FormProgress progress = ProgressForm;
			progress.SetMin();
			progress.Show();
			progress.Refresh();
		}

		/// <summary>
		/// May run several times for one form (constructor, Load and RecordEdit each end it); only
		/// the first call hides the form.
		/// </summary>
		internal static void ProgressEnd()
		{
			if (m_ProgressForm != null && !m_ProgressForm.IsDisposed && m_ProgressForm.Visible)
			{
				m_ProgressForm.SetMax();
				m_ProgressForm.Hide();
			}
		}
		#endregion

		#region tabs
		/// <summary>
		/// Shows the tab pages before Index and hides the pages from Index on (an Index past the
		/// last page hides none). A form that is shown again gets back the pages an earlier call hid.
		/// When the selected page is hidden the first page is selected; FocusCtrl gets the focus
		/// when it is on the selected page, otherwise the focus stays where it was.
		/// </summary>
		protected void HideTabsFromIndexGotoPrevFocus(int Index, Control FocusCtrl)
		{
			TabPage[] pages = new TabPage[] {tabPage1, tabPage2, tabPage3, tabPage4, tabPage5};
			if (tabCtrl.SelectedIndex >= Index)
			{
				tabCtrl.SelectedIndex = 0;
			}
			tabCtrl.SuspendLayout();
			for (int i = 0; i < pages.Length; i++)
			{
				TabPage page = pages[i];
				bool shown = tabCtrl.TabPages.Contains(page);
				if (i < Index && !shown)
				{
					tabCtrl.TabPages.Insert(Math.Min(i, tabCtrl.TabPages.Count), page);
				}
				else if (i >= Index && shown)
				{
					tabCtrl.TabPages.Remove(page);
				}
			}
			tabCtrl.ResumeLayout();

			if (FocusCtrl != null && tabCtrl.SelectedTab != null && tabCtrl.SelectedTab.Contains(FocusCtrl))
			{
				// Called from Load, before the form is visible, where Focus() has no effect: the
				// active control gets the focus when the form shows.
				((ContainerControl)this).ActiveControl = FocusCtrl;
			}
		}
		#endregion

		#region closing
		/// <summary>
		/// True when the form closed with OK. Subclasses add changes that are saved apart from the
		/// row (client persons, project clients), so the caller updates its list for them too.
		/// </summary>
		public virtual bool FormModified()
		{
			return DialogResult == DialogResult.OK;
		}

		/// <summary>
		/// FormReport removes this handler to keep its own OK.
		/// </summary>
		protected void buttOK_Click(object sender, EventArgs e)
		{
			// Each required field that is empty shows the program's message and gets the focus;
			// the form then stays open.
			if (m_AllowEdit && ValidateFields())
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void buttCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Subclasses compare the row with their controls before they call this. A control's
		/// binding writes its value to the row only when the control is validated, which a menu
		/// click does not do for the focused one, so OK validates the controls here; then it writes
		/// the row (a new one too, which DBTask.RecordNew does not update): a name that is not
		/// unique is refused with the program's message and the form stays open. Then the Closing
		/// handlers run.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if (DialogResult == DialogResult.OK && m_RSView != null)
			{
				// Not Validate(): Mono leaves it empty, and Mono does not validate a UserControl
				// that had the focus itself (LinkLabel, CheckListBox) when the focus leaves it.
				ValidateChildren(ValidationConstraints.None);
				try
				{
					m_RS.Update();
				}
				catch (SqlCeException ex)
				{
					DBTask.ShowSqlError(ex);
					e.Cancel = true;
				}
			}
			base.OnClosing(e);
		}

		/// <summary>
		/// Mono binds a control, and validates it, only once the control has a window; the controls
		/// on the pages not shown yet and the hidden ones (FormEditTrans: task type, unit, timer
		/// flag) have none: they get theirs before the Load handlers bind them.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			CreateHandles(this);
			foreach (TabPage page in new TabPage[] {tabPage1, tabPage2, tabPage3, tabPage4, tabPage5})
			{
				CreateHandles(page);
			}
			base.OnLoad(e);
		}

		private static void CreateHandles(Control parent)
		{
			foreach (Control ctrl in parent.Controls)
			{
				IntPtr handle = ctrl.Handle;
				CreateHandles(ctrl);
			}
		}

		/// <summary>
		/// Load binds the controls again each time the form is shown, and the caller disposes the
		/// row after the dialog, so the bindings are dropped once the Closed handlers have run.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			UnBindTableColumns();
			m_RSView = null;
		}
		#endregion

		private void FormEditBase_Load(object sender, EventArgs e)
		{
			// Subclasses with other captions set them in their own Load, which runs after this one.
			TranslateMenuItem(buttOK, Properties.Resources.buttOK);
			TranslateMenuItem(buttCancel, Properties.Resources.buttCancel);
		}
	}
}
