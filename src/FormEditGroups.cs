/*
 * Lets the user pick one of nine registers (client types, project types, business areas, and the
 * user fields and user code boxes for clients, attendance and projects) and rename its entries.
 * Choosing a register builds that register's select command, opens a result set through DBTask,
 * and binds both the list box and the text box to it, so text typed in the box edits the row
 * selected in the list. Pending edits are committed with EndCurrentEdit before switching registers
 * and before closing. CleanUp releases the result set and connection when the form closes or a
 * load fails.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlServerCe;
using Microsoft.WindowsCE.Forms;

namespace TimeTrackMobile 
{
	/// <summary>
	/// Prejmenovani jednotlivych zaznamu jednotlivych registru
	/// </summary>
	internal class FormEditGroups : FormBase
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Each index must match the position of its caption in the combo array built in the
		/// constructor.
		/// </summary>
		private const int TABLE_CLITYPE = 0;
		private const int TABLE_PROJTYPE = 1;
		private const int TABLE_BUSAREA = 2;
		private const int TABLE_CLI_USERFIELDS = 3;
		private const int TABLE_CLI_USERCODE = 4;
		private const int TABLE_ATT_USERFIELDS = 5;
		private const int TABLE_ATT_USERCODE = 6;
		private const int TABLE_PROJ_USERFIELDS = 7;
		private const int TABLE_PROJ_USERCODE = 8;

		private System.Windows.Forms.MainMenu mainMenu;

		private DBTask m_DBTask;
		/// <summary>
		/// The result set currently shown; null until the first register is loaded, then replaced
		/// on every register change.
		/// </summary>
		private SqlCeResultSet m_ResultSet;
		private TableCliType  m_TableCliType;
		private TableProjType m_TableProjType;
		private TableBusarea  m_TableBusarea;
		/// <summary>
		/// One instance serves all six user field and user code registers, each through its own
		/// select method.
		/// </summary>
		private TableColName  m_TableColName;
		private System.Windows.Forms.ComboBox cmbRegister;
		private System.Windows.Forms.Label lblRegister;
		private System.Windows.Forms.Label lblGroups;
		private System.Windows.Forms.ListBox lstbxGroups;
		private System.Windows.Forms.Label lblNewValue;
		private System.Windows.Forms.TextBox fldNewValue;
		private System.Windows.Forms.MenuItem buttOK;
		private System.ComponentModel.IContainer components = null;

		public FormEditGroups()
		{
			// While this flag is true the register handler does nothing, so filling the combo
			// below opens no result set; Load runs the handler once the form is shown.
			m_IsInitializing = true;

			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_DBTask = new DBTask();
			m_ResultSet = null;
			m_TableCliType  = new TableCliType();
			m_TableProjType = new TableProjType();
			m_TableBusarea  = new TableBusarea();
			m_TableColName  = new TableColName();

			// The order of these captions defines the combo indices tested against the TABLE_
			// constants.
			string[] arrComboReg =
			  { m_TableCliType.Caption, m_TableProjType.Caption, m_TableBusarea.Caption,
			    TTSystem.ResourceManager.GetString("strCliUserFields"), TTSystem.ResourceManager.GetString("strCliUserCBs"),
			    TTSystem.ResourceManager.GetString("strAttUserFields"), TTSystem.ResourceManager.GetString("strAttUserCBs"),
			    TTSystem.ResourceManager.GetString("strProjUserFields"), TTSystem.ResourceManager.GetString("strProjUserCBs") };
			cmbRegister.DataSource = arrComboReg;

			TranslateMenuItem(buttOK, TimeTrackMobile.Properties.Resources.buttOK);

			m_IsInitializing = false;
		}

		private void FormEditGroups_Load(object sender, System.EventArgs e)
		{
			FormBase.SIPEnabled = true;

			m_ResultSet = null;

			// Loads the register selected by default, normally index 0, client types.
			cmbRegister_SelectedIndexChanged(null, EventArgs.Empty);
		}

		private void FormEditGroups_BeforeClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateChildren(); // Mono's EndCurrentEdit does not take the box's text first, as .NET's does
			// Writes the last rename into the current row before the form closes.
			if (m_ResultSet != null)
				this.BindingContext[m_ResultSet].EndCurrentEdit();
		}

		private void FormEditGroups_Closed(object sender, System.EventArgs e)
		{
			CleanUp();
		}

		protected internal override void CleanUp()
		{
			// The binding is removed first so the text box no longer refers to the result set
			// being disposed.
			fldNewValue.DataBindings.Clear();
			if (m_ResultSet != null)
				m_ResultSet.Dispose();
			m_DBTask.ConnClose();
		}

		private void cmbRegister_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!m_IsInitializing)
			{
				try
				{
					TableBase tableActive = null;
					string cmdRsSel = null;
					switch (cmbRegister.SelectedIndex)
					{
						case TABLE_PROJTYPE:
							tableActive = m_TableProjType;
							cmdRsSel = tableActive.ListSelTextCmd(-1);
							break;
						case TABLE_BUSAREA:
							tableActive = m_TableBusarea;
							cmdRsSel = tableActive.ListSelTextCmd(-1);
							break;
						case TABLE_PROJ_USERCODE:
							tableActive = m_TableColName;
							cmdRsSel = m_TableColName.ListSelectProjUserCode();
							break;
						case TABLE_PROJ_USERFIELDS:
							tableActive = m_TableColName;
							cmdRsSel = m_TableColName.ListSelectProjUserFields();
							break;
						case TABLE_CLI_USERCODE:
							tableActive = m_TableColName;
							cmdRsSel = m_TableColName.ListSelectCliUserCode();
							break;
						case TABLE_CLI_USERFIELDS:
							tableActive = m_TableColName;
							cmdRsSel = m_TableColName.ListSelectCliUserFields();
							break;
						case TABLE_ATT_USERCODE:
							tableActive = m_TableColName;
							cmdRsSel = m_TableColName.ListSelectAttUserCode();
							break;
						case TABLE_ATT_USERFIELDS:
							tableActive = m_TableColName;
							cmdRsSel = m_TableColName.ListSelectAttUserFields();
							break;
						case TABLE_CLITYPE:
						// Any index not matched above falls back to client types.
						default:
							tableActive = m_TableCliType;
							cmdRsSel = tableActive.ListSelTextCmd(-1);
							break;
					}
					// Members are set before DataSource so the list binds to the right columns.
					lstbxGroups.ValueMember = tableActive.ListValueMember();
					lstbxGroups.DisplayMember = tableActive.ListDisplayMember();

					if (m_ResultSet != null) this.BindingContext[m_ResultSet].EndCurrentEdit(); // the rename typed in the register left
					m_ResultSet = m_DBTask.ExecuteResultSet(cmdRsSel, DBTask.DBTASK_RS_TYPE.NORM, true);

					fldNewValue.DataBindings.Clear();
					// Because the box and the list share one binding source, the box follows the
					// list's current row and edits its display column.
					fldNewValue.DataBindings.Add("Text", m_ResultSet, tableActive.ListDisplayMember());
					lstbxGroups.DataSource = m_ResultSet;
				}
				catch (System.Exception ex)
				{
					// On a failure the result set and connection are released and the error is
					// shown.
					CleanUp();
					TTSystem.ShowException(ex);
				}
			}
		}

		private void lstbxGroups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Selecting the whole name lets the next keystrokes replace it outright.
			fldNewValue.Focus();
			fldNewValue.SelectAll();
		}

		protected override void InputPanelEnabledChanged()
		{
			InputPanel ip = FormBase.InputPanel;
			int heightIp = ip.Bounds.Height;
			// Showing the panel shrinks the list and moves the edit field up by the panel's
			// height, and hiding it reverses this; with an 80-pixel panel the list goes from 198
			// to 118 and the box top from 239 to 159.
			ChangeCtrlsPos(FormBase.SIPEnabled ? -heightIp : heightIp);
		}

		private void ChangeCtrlsPos(int DeltaHeight)
		{
			lstbxGroups.Height += DeltaHeight;
			lblNewValue.Top += DeltaHeight;
			fldNewValue.Top += DeltaHeight;
		}

		private void buttOK_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the form, and BeforeClosing then commits the edit.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.buttOK = new System.Windows.Forms.MenuItem();
			this.cmbRegister = new System.Windows.Forms.ComboBox();
			this.lblRegister = new System.Windows.Forms.Label();
			this.lblGroups = new System.Windows.Forms.Label();
			this.lstbxGroups = new System.Windows.Forms.ListBox();
			this.lblNewValue = new System.Windows.Forms.Label();
			this.fldNewValue = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.buttOK);
			// 
			// buttOK
			// 
			this.buttOK.Text = "OK";
			this.buttOK.Click += new System.EventHandler(this.buttOK_Click);
			// 
			// cmbRegister
			// 
			this.cmbRegister.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cmbRegister.Location = new System.Drawing.Point(74, 7);
			this.cmbRegister.Name = "cmbRegister";
			this.cmbRegister.Size = new System.Drawing.Size(163, 22);
			this.cmbRegister.TabIndex = 3;
			this.cmbRegister.SelectedIndexChanged += new System.EventHandler(this.cmbRegister_SelectedIndexChanged);
			// 
			// lblRegister
			// 
			this.lblRegister.Location = new System.Drawing.Point(1, 9);
			this.lblRegister.Name = "lblRegister";
			this.lblRegister.Size = new System.Drawing.Size(67, 20);
			this.lblRegister.Text = "Register:";
			this.lblRegister.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblGroups
			// 
			this.lblGroups.Location = new System.Drawing.Point(1, 34);
			this.lblGroups.Name = "lblGroups";
			this.lblGroups.Size = new System.Drawing.Size(67, 20);
			this.lblGroups.Text = "Groups:";
			this.lblGroups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lstbxGroups
			// 
			this.lstbxGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lstbxGroups.Location = new System.Drawing.Point(74, 35);
			this.lstbxGroups.Name = "lstbxGroups";
			this.lstbxGroups.Size = new System.Drawing.Size(163, 198);
			this.lstbxGroups.TabIndex = 2;
			this.lstbxGroups.SelectedIndexChanged += new System.EventHandler(this.lstbxGroups_SelectedIndexChanged);
			// 
			// lblNewValue
			// 
			this.lblNewValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblNewValue.Location = new System.Drawing.Point(1, 241);
			this.lblNewValue.Name = "lblNewValue";
			this.lblNewValue.Size = new System.Drawing.Size(67, 20);
			this.lblNewValue.Text = "New name:";
			this.lblNewValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fldNewValue
			// 
			this.fldNewValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fldNewValue.Location = new System.Drawing.Point(74, 239);
			this.fldNewValue.Name = "fldNewValue";
			this.fldNewValue.Size = new System.Drawing.Size(163, 21);
			this.fldNewValue.TabIndex = 0;
			// 
			// FormEditGroups
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = false;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.fldNewValue);
			this.Controls.Add(this.lblNewValue);
			this.Controls.Add(this.lstbxGroups);
			this.Controls.Add(this.lblGroups);
			this.Controls.Add(this.lblRegister);
			this.Controls.Add(this.cmbRegister);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Name = "FormEditGroups";
			this.Text = "";
			this.BeforeClosing += new TimeTrackMobile.FormBase.BeforeClosingEvent(this.FormEditGroups_BeforeClosing);
			this.Closed += new System.EventHandler(this.FormEditGroups_Closed);
			this.Load += new System.EventHandler(this.FormEditGroups_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
