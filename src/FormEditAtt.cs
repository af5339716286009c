/*
 * Implements an edit form for one record of an SqlCeResultSet. The constructor pairs result-set
 * column ordinals with controls in m_TblCols: text boxes, a check list at ordinal 4, and up to
 * seven user-field boxes. On Load, two lookup queries feed the user-code list and the user-field
 * labels, then the result-set view is bound to the controls and the tabs are set up. CleanUp
 * disposes both lookup result sets. Closing with OK passes the record to Cache.AttUpdate, and the
 * small buttons hand the phone, fax, e-mail or URL text to TTSystem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;
using System.Text;
using System.Data.SqlServerCe;

namespace TimeTrackMobile
{
	/// <summary>
	/// Summary description for FormEditAtt.
	/// </summary>
	internal class FormEditAtt : FormEditBase
	{
		/// <summary>
		/// Source of the SQL text for both lookup queries run during Load.
		/// </summary>
		TableColName		m_TableColName;
		/// <summary>
		/// Scrollable set of user-field names, opened in LoadUserFields and disposed in CleanUp.
		/// </summary>
		SqlCeResultSet		m_UserFieldsRS;
		/// <summary>
		/// Scrollable set of user codes, opened in LoadUserCode and disposed in CleanUp.
		/// </summary>
		SqlCeResultSet		m_UserCodeRS;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox fldName;
		private System.Windows.Forms.Label lblFax;
		private System.Windows.Forms.TextBox fldFax;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox fldTitle;
		private System.Windows.Forms.Label lblDep;
		private System.Windows.Forms.TextBox fldDep;
		private System.Windows.Forms.Label lblCountry;
		private System.Windows.Forms.TextBox fldCountry;
		private System.Windows.Forms.Label lblPadr;
		private System.Windows.Forms.TextBox fldPadr;
		private System.Windows.Forms.Label lblAdr2;
		private System.Windows.Forms.TextBox fldAdr2;
		private System.Windows.Forms.Label lblAdr1;
		private System.Windows.Forms.TextBox fldAdr1;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.TextBox fldEmail;
		private System.Windows.Forms.Label lblUrl;
		private System.Windows.Forms.TextBox fldUrl;
		private System.Windows.Forms.Label lblPhone2;
		private System.Windows.Forms.TextBox fldPhone2;
		private System.Windows.Forms.Label lblMobphone;
		private System.Windows.Forms.TextBox fldMobphone;
		private System.Windows.Forms.Label lblPhone;
		private System.Windows.Forms.TextBox fldPhone;
		private System.Windows.Forms.Label lblCommentWithSemi;
		private System.Windows.Forms.TextBox fldComment;
		private System.Windows.Forms.Panel panel1;
		private TimeTrackMobile.CheckListBox fldUserCode;
		private System.Windows.Forms.Splitter splitter1;
		private TimeTrackMobile.LabelFieldListBox fldUserFields;
		private System.Windows.Forms.Label lblZip;
		private System.Windows.Forms.TextBox fldZip;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.TextBox fldState;
		private ImageButton buttEMail;
		private ImageButton buttUrl;
		private ImageButton buttFax;
		private ImageButton buttMobile;
		private ImageButton buttPhone2;
		private ImageButton buttPhone;

		internal FormEditAtt(SqlCeResultSet rs)
		{
			try
			{
				ProgressForm.Step();
					//
					// Required for Windows Form Designer support
					//
				InitializeComponent();
				// Created here because LoadUserCode and LoadUserFields, run later from Load, ask
				// it for their query text.
				m_TableColName = new TableColName();

				ProgressForm.Step();
						//
						// Add stuffs to columns array 
						//
				m_TblCols.Add(new FieldTextBox(17, fldName, rs));
				m_TblCols.Add(new FieldTextBox(19, fldDep, rs));
				m_TblCols.Add(new FieldTextBox(18, fldTitle, rs));
				m_TblCols.Add(new FieldTextBox(20, fldAdr1, rs));
				m_TblCols.Add(new FieldTextBox(21, fldAdr2, rs));
				m_TblCols.Add(new FieldTextBox(22, fldPadr, rs));
				m_TblCols.Add(new FieldTextBox(23, fldState, rs));
				m_TblCols.Add(new FieldTextBox(24, fldZip, rs));
				m_TblCols.Add(new FieldTextBox(25, fldCountry, rs));
				m_TblCols.Add(new FieldTextBox(28, fldPhone, rs));
				m_TblCols.Add(new FieldTextBox(29, fldPhone2, rs));
				m_TblCols.Add(new FieldTextBox(31, fldMobphone, rs));
				m_TblCols.Add(new FieldTextBox(26, fldEmail, rs));
				m_TblCols.Add(new FieldTextBox(27, fldUrl, rs));
				m_TblCols.Add(new FieldTextBox(30, fldFax, rs));
				m_TblCols.Add(new FieldTextBox(40, fldComment, rs));

				// Column 4 is bound to the check list rather than to a text box.
				m_TblCols.Add(new FieldCheckListBox(4, fldUserCode, rs));
				// start is the first user-field ordinal and end is a count, not an ordinal. With
				// the designer's ItemCount of 7 the loop binds ordinals 32 to 38. With ItemCount 3
				// it binds only 32 to 34.
				ushort start = 32;
				ushort end = 7;
				for(ushort i = 0; i < fldUserFields.ItemCount && i < end; i++)
				{
					FieldTextBox field = new FieldTextBox((ushort)(start + i), 
						fldUserFields.GetItemTextBox(i), rs);
					m_TblCols.Add(field);
				}
				SetLookAndFeel();
			}
			catch(Exception e)
			{
				CleanUp();
				throw e;
			}
		}

		private void SetLookAndFeel()
		{
			// Without phone support the four dial buttons are hidden, while the e-mail and URL
			// buttons stay visible.
			if(!TTSystem.HasPhone)
			{
				buttPhone.Visible = false;
				buttPhone2.Visible = false;
				buttMobile.Visible = false;
				buttFax.Visible = false;
			}
			TabOnUpDown = true;
		}

		protected void FormEditAtt_Load(object sender, System.EventArgs e)
		{
			// The flag is cleared only when no exception escapes the try block; on failure it
			// stays set.
			m_IsInitializing = true;
			try
			{
				// A new record gets a localized caption, and an existing one shows column 17, the
				// same column bound to fldName.
				if(IsNew)
					Text = TTSystem.ResourceManager.GetString("lblAtt");
				else
					Text = m_RS.GetString(17);

				// Both lookup sets are opened before the view is bound to the controls.
				LoadUserCode();
				LoadUserFields();
				m_RSView = m_RS.ResultSetView;
				BindTableColumns2Controls(m_RSView);
				SIPEnabled = true;
			}
			catch(Exception ex)
			{
				CleanUp();
				throw ex;
			}
			finally
			{
				// In finally, so the progress display ends whether loading succeeds or throws.
				ProgressEnd();
			}
			m_IsInitializing = false;
			// Runs only after a successful load, once the initializing flag is cleared.
			InitTabs();
		}

		internal protected override void CleanUp()
		{
			// Each set is disposed only if it was opened, and the control's data source is then
			// cleared so it no longer refers to the disposed set.
			if(m_UserFieldsRS != null)
			{
				DisposeObject(m_UserFieldsRS);
				fldUserFields.FieldNameDS = null;
			}
			if(m_UserCodeRS != null)
			{
				DisposeObject(m_UserCodeRS);
				fldUserCode.DataSource2 = null;
			}
		}

		#region Code added by user

		private void InitTabs()
		{
			tabPage1.Text = TimeTrackMobile.Properties.Resources.lblCommon; 
			tabPage2.Text = TimeTrackMobile.Properties.Resources.lblMore; 
			tabPage3.Text = TimeTrackMobile.Properties.Resources.lblComment;
			tabPage4.Text = TTSystem.ResourceManager.GetString("lblUserFields");
			HideTabsFromIndexGotoPrevFocus(4, fldName);
		}

		private void LoadUserFields() 
		{  
			// m_Buff is shared, so it is emptied before each query is built.
			m_Buff.Length = 0;
			m_Buff.Append(m_TableColName.ListSelectAttUserFields());

			SqlCeCommand command = Conn.CreateCommand();
			command.CommandText = m_Buff.ToString();
			m_UserFieldsRS = command.ExecuteResultSet(ResultSetOptions.Scrollable);
			fldUserFields.FieldNameDS = m_UserFieldsRS;
			ProgressForm.Step();
		}

		private void LoadUserCode() 
		{  
			m_Buff.Length = 0;
			m_Buff.Append(m_TableColName.ListSelectAttUserCode());

			SqlCeCommand command = Conn.CreateCommand();
			command.CommandText = m_Buff.ToString();
			m_UserCodeRS = command.ExecuteResultSet(ResultSetOptions.Scrollable);
			// The check list shows column 0 of the user-code query.
			fldUserCode.DisplayOrdinal = 0;
			fldUserCode.DataSource2 = m_UserCodeRS;
			ProgressForm.Step();
		}

		#endregion

		private void FormEditAtt_Closed(object sender, System.EventArgs e)
		{
			// Only an OK close writes the edited record to Cache; any other result leaves Cache
			// untouched.
			if(DialogResult == DialogResult.OK)
				Cache.AttUpdate(m_RS);
		}

		private void buttEMail_Click(object sender, System.EventArgs e)
		{
			// Passes both the contact name and the address, not just the address.
			TTSystem.SendMail(fldName.Text, fldEmail.Text);
		}

		private void buttUrl_Click(object sender, System.EventArgs e)
		{
			TTSystem.Execute(fldUrl.Text);
		}

		private void buttPhone_Click(object sender, System.EventArgs e)
		{
			TTSystem.Talk(fldPhone.Text);
		}

		private void buttPhone2_Click(object sender, System.EventArgs e)
		{
			TTSystem.Talk(fldPhone2.Text);
		}

		private void buttMobile_Click(object sender, System.EventArgs e)
		{
			TTSystem.Talk(fldMobphone.Text);
		}

		private void buttFax_Click(object sender, System.EventArgs e)
		{
			// The fax number is dialed through the same Talk call as the phone numbers.
			TTSystem.Talk(fldFax.Text);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.lblName = new System.Windows.Forms.Label();
			this.fldName = new System.Windows.Forms.TextBox();
			this.lblFax = new System.Windows.Forms.Label();
			this.fldFax = new System.Windows.Forms.TextBox();
			this.lblDep = new System.Windows.Forms.Label();
			this.fldDep = new System.Windows.Forms.TextBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.fldTitle = new System.Windows.Forms.TextBox();
			this.lblCountry = new System.Windows.Forms.Label();
			this.fldCountry = new System.Windows.Forms.TextBox();
			this.lblPadr = new System.Windows.Forms.Label();
			this.fldPadr = new System.Windows.Forms.TextBox();
			this.lblAdr2 = new System.Windows.Forms.Label();
			this.fldAdr2 = new System.Windows.Forms.TextBox();
			this.lblAdr1 = new System.Windows.Forms.Label();
			this.fldAdr1 = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.fldEmail = new System.Windows.Forms.TextBox();
			this.lblUrl = new System.Windows.Forms.Label();
			this.fldUrl = new System.Windows.Forms.TextBox();
			this.lblPhone2 = new System.Windows.Forms.Label();
			this.fldPhone2 = new System.Windows.Forms.TextBox();
			this.lblMobphone = new System.Windows.Forms.Label();
			this.fldMobphone = new System.Windows.Forms.TextBox();
			this.lblPhone = new System.Windows.Forms.Label();
			this.fldPhone = new System.Windows.Forms.TextBox();
			this.lblCommentWithSemi = new System.Windows.Forms.Label();
			this.fldComment = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.fldUserCode = new TimeTrackMobile.CheckListBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.fldUserFields = new TimeTrackMobile.LabelFieldListBox();
			this.lblZip = new System.Windows.Forms.Label();
			this.fldZip = new System.Windows.Forms.TextBox();
			this.lblState = new System.Windows.Forms.Label();
			this.fldState = new System.Windows.Forms.TextBox();
			this.buttUrl = new TimeTrackMobile.ImageButton();
			this.buttEMail = new TimeTrackMobile.ImageButton();
			this.buttPhone = new TimeTrackMobile.ImageButton();
			this.buttPhone2 = new TimeTrackMobile.ImageButton();
			this.buttMobile = new TimeTrackMobile.ImageButton();
			this.buttFax = new TimeTrackMobile.ImageButton();
			this.tabCtrl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabCtrl
			// 
			this.tabCtrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.tabCtrl.Size = new System.Drawing.Size(240, 181);
			// 
			// tabPage1
			// 
			this.tabPage1.AutoScroll = true;
			this.tabPage1.BackColor = System.Drawing.SystemColors.Window;
			this.tabPage1.Controls.Add(this.lblZip);
			this.tabPage1.Controls.Add(this.fldZip);
			this.tabPage1.Controls.Add(this.lblState);
			this.tabPage1.Controls.Add(this.fldState);
			this.tabPage1.Controls.Add(this.lblCountry);
			this.tabPage1.Controls.Add(this.fldCountry);
			this.tabPage1.Controls.Add(this.lblPadr);
			this.tabPage1.Controls.Add(this.fldPadr);
			this.tabPage1.Controls.Add(this.lblAdr2);
			this.tabPage1.Controls.Add(this.fldAdr2);
			this.tabPage1.Controls.Add(this.lblAdr1);
			this.tabPage1.Controls.Add(this.fldAdr1);
			this.tabPage1.Controls.Add(this.lblTitle);
			this.tabPage1.Controls.Add(this.fldTitle);
			this.tabPage1.Controls.Add(this.lblDep);
			this.tabPage1.Controls.Add(this.fldDep);
			this.tabPage1.Controls.Add(this.lblName);
			this.tabPage1.Controls.Add(this.fldName);
			this.tabPage1.Size = new System.Drawing.Size(240, 158);
			// 
			// tabPage2
			// 
			this.tabPage2.AutoScroll = true;
			this.tabPage2.BackColor = System.Drawing.SystemColors.Window;
			this.tabPage2.Controls.Add(this.buttFax);
			this.tabPage2.Controls.Add(this.buttMobile);
			this.tabPage2.Controls.Add(this.buttPhone2);
			this.tabPage2.Controls.Add(this.buttPhone);
			this.tabPage2.Controls.Add(this.buttEMail);
			this.tabPage2.Controls.Add(this.buttUrl);
			this.tabPage2.Controls.Add(this.lblEmail);
			this.tabPage2.Controls.Add(this.fldEmail);
			this.tabPage2.Controls.Add(this.lblUrl);
			this.tabPage2.Controls.Add(this.fldUrl);
			this.tabPage2.Controls.Add(this.lblPhone2);
			this.tabPage2.Controls.Add(this.fldPhone2);
			this.tabPage2.Controls.Add(this.lblMobphone);
			this.tabPage2.Controls.Add(this.fldMobphone);
			this.tabPage2.Controls.Add(this.lblPhone);
			this.tabPage2.Controls.Add(this.fldPhone);
			this.tabPage2.Controls.Add(this.lblFax);
			this.tabPage2.Controls.Add(this.fldFax);
			this.tabPage2.Size = new System.Drawing.Size(186, 155);
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.SystemColors.Window;
			this.tabPage3.Controls.Add(this.lblCommentWithSemi);
			this.tabPage3.Controls.Add(this.fldComment);
			this.tabPage3.Size = new System.Drawing.Size(186, 155);
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.SystemColors.Window;
			this.tabPage4.Controls.Add(this.panel1);
			this.tabPage4.Size = new System.Drawing.Size(186, 155);
			// 
			// tabPage5
			// 
			this.tabPage5.Size = new System.Drawing.Size(186, 155);
			// 
			// buttCancel
			// 
			this.buttCancel.Text = "";
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblName.Location = new System.Drawing.Point(1, 2);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(54, 20);
			this.lblName.Text = "Name:";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldName
			// 
			this.fldName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldName.Location = new System.Drawing.Point(63, 0);
			this.fldName.Name = "fldName";
			this.fldName.Size = new System.Drawing.Size(162, 19);
			this.fldName.TabIndex = 0;
			// 
			// lblFax
			// 
			this.lblFax.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblFax.Location = new System.Drawing.Point(1, 103);
			this.lblFax.Name = "lblFax";
			this.lblFax.Size = new System.Drawing.Size(56, 20);
			this.lblFax.Text = "Fax:";
			this.lblFax.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldFax
			// 
			this.fldFax.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldFax.Location = new System.Drawing.Point(63, 101);
			this.fldFax.Name = "fldFax";
			this.fldFax.Size = new System.Drawing.Size(110, 19);
			this.fldFax.TabIndex = 10;
			// 
			// lblDep
			// 
			this.lblDep.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblDep.Location = new System.Drawing.Point(1, 22);
			this.lblDep.Name = "lblDep";
			this.lblDep.Size = new System.Drawing.Size(54, 20);
			this.lblDep.Text = "Dep:";
			this.lblDep.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldDep
			// 
			this.fldDep.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldDep.Location = new System.Drawing.Point(63, 20);
			this.fldDep.Name = "fldDep";
			this.fldDep.Size = new System.Drawing.Size(162, 19);
			this.fldDep.TabIndex = 1;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblTitle.Location = new System.Drawing.Point(1, 42);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(54, 20);
			this.lblTitle.Text = "Title:";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldTitle
			// 
			this.fldTitle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldTitle.Location = new System.Drawing.Point(63, 40);
			this.fldTitle.Name = "fldTitle";
			this.fldTitle.Size = new System.Drawing.Size(162, 19);
			this.fldTitle.TabIndex = 2;
			// 
			// lblCountry
			// 
			this.lblCountry.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblCountry.Location = new System.Drawing.Point(1, 142);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(54, 20);
			this.lblCountry.Text = "Country:";
			this.lblCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldCountry
			// 
			this.fldCountry.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldCountry.Location = new System.Drawing.Point(63, 140);
			this.fldCountry.Name = "fldCountry";
			this.fldCountry.Size = new System.Drawing.Size(162, 19);
			this.fldCountry.TabIndex = 8;
			// 
			// lblPadr
			// 
			this.lblPadr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblPadr.Location = new System.Drawing.Point(1, 102);
			this.lblPadr.Name = "lblPadr";
			this.lblPadr.Size = new System.Drawing.Size(54, 20);
			this.lblPadr.Text = "City:";
			this.lblPadr.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldPadr
			// 
			this.fldPadr.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldPadr.Location = new System.Drawing.Point(63, 100);
			this.fldPadr.Name = "fldPadr";
			this.fldPadr.Size = new System.Drawing.Size(162, 19);
			this.fldPadr.TabIndex = 5;
			// 
			// lblAdr2
			// 
			this.lblAdr2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblAdr2.Location = new System.Drawing.Point(1, 82);
			this.lblAdr2.Name = "lblAdr2";
			this.lblAdr2.Size = new System.Drawing.Size(54, 20);
			this.lblAdr2.Text = "Addr2:";
			this.lblAdr2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldAdr2
			// 
			this.fldAdr2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldAdr2.Location = new System.Drawing.Point(63, 80);
			this.fldAdr2.Name = "fldAdr2";
			this.fldAdr2.Size = new System.Drawing.Size(162, 19);
			this.fldAdr2.TabIndex = 4;
			// 
			// lblAdr1
			// 
			this.lblAdr1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblAdr1.Location = new System.Drawing.Point(1, 62);
			this.lblAdr1.Name = "lblAdr1";
			this.lblAdr1.Size = new System.Drawing.Size(54, 20);
			this.lblAdr1.Text = "Addr1:";
			this.lblAdr1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldAdr1
			// 
			this.fldAdr1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldAdr1.Location = new System.Drawing.Point(63, 60);
			this.fldAdr1.Name = "fldAdr1";
			this.fldAdr1.Size = new System.Drawing.Size(162, 19);
			this.fldAdr1.TabIndex = 3;
			// 
			// lblEmail
			// 
			this.lblEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblEmail.Location = new System.Drawing.Point(1, 63);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(56, 20);
			this.lblEmail.Text = "E-mail:";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldEmail
			// 
			this.fldEmail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldEmail.Location = new System.Drawing.Point(63, 61);
			this.fldEmail.Name = "fldEmail";
			this.fldEmail.Size = new System.Drawing.Size(145, 19);
			this.fldEmail.TabIndex = 6;
			// 
			// lblUrl
			// 
			this.lblUrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblUrl.Location = new System.Drawing.Point(1, 83);
			this.lblUrl.Name = "lblUrl";
			this.lblUrl.Size = new System.Drawing.Size(56, 20);
			this.lblUrl.Text = "URL:";
			this.lblUrl.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldUrl
			// 
			this.fldUrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldUrl.Location = new System.Drawing.Point(63, 81);
			this.fldUrl.Name = "fldUrl";
			this.fldUrl.Size = new System.Drawing.Size(145, 19);
			this.fldUrl.TabIndex = 8;
			// 
			// lblPhone2
			// 
			this.lblPhone2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblPhone2.Location = new System.Drawing.Point(1, 23);
			this.lblPhone2.Name = "lblPhone2";
			this.lblPhone2.Size = new System.Drawing.Size(56, 20);
			this.lblPhone2.Text = "Phone2:";
			this.lblPhone2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldPhone2
			// 
			this.fldPhone2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldPhone2.Location = new System.Drawing.Point(63, 21);
			this.fldPhone2.Name = "fldPhone2";
			this.fldPhone2.Size = new System.Drawing.Size(110, 19);
			this.fldPhone2.TabIndex = 2;
			// 
			// lblMobphone
			// 
			this.lblMobphone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblMobphone.Location = new System.Drawing.Point(1, 43);
			this.lblMobphone.Name = "lblMobphone";
			this.lblMobphone.Size = new System.Drawing.Size(54, 20);
			this.lblMobphone.Text = "Mobile:";
			this.lblMobphone.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldMobphone
			// 
			this.fldMobphone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldMobphone.Location = new System.Drawing.Point(63, 41);
			this.fldMobphone.Name = "fldMobphone";
			this.fldMobphone.Size = new System.Drawing.Size(110, 19);
			this.fldMobphone.TabIndex = 4;
			// 
			// lblPhone
			// 
			this.lblPhone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblPhone.Location = new System.Drawing.Point(1, 3);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(54, 20);
			this.lblPhone.Text = "Phone:";
			this.lblPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldPhone
			// 
			this.fldPhone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldPhone.Location = new System.Drawing.Point(63, 1);
			this.fldPhone.Name = "fldPhone";
			this.fldPhone.Size = new System.Drawing.Size(110, 19);
			this.fldPhone.TabIndex = 0;
			// 
			// lblCommentWithSemi
			// 
			this.lblCommentWithSemi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblCommentWithSemi.Location = new System.Drawing.Point(1, 5);
			this.lblCommentWithSemi.Name = "lblCommentWithSemi";
			this.lblCommentWithSemi.Size = new System.Drawing.Size(121, 16);
			this.lblCommentWithSemi.Text = "Comment";
			// 
			// fldComment
			// 
			this.fldComment.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.fldComment.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldComment.Location = new System.Drawing.Point(0, 27);
			this.fldComment.Multiline = true;
			this.fldComment.Name = "fldComment";
			this.fldComment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fldComment.Size = new System.Drawing.Size(273, 138);
			this.fldComment.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.fldUserCode);
			this.panel1.Controls.Add(this.splitter1);
			this.panel1.Controls.Add(this.fldUserFields);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 158);
			// 
			// fldUserCode
			// 
			this.fldUserCode.BackColor = System.Drawing.Color.White;
			this.fldUserCode.Code = ((ulong)(0));
			this.fldUserCode.Code2 = ((ulong)(0));
			this.fldUserCode.DataSource2 = null;
			this.fldUserCode.DisplayOrdinal = 0;
			this.fldUserCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldUserCode.EvenColor = System.Drawing.Color.White;
			this.fldUserCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldUserCode.ForeColor = System.Drawing.Color.Black;
			this.fldUserCode.ItemRowCount = 1;
			this.fldUserCode.LineSeparator = false;
			this.fldUserCode.LineSeparatorStart = 0;
			this.fldUserCode.Location = new System.Drawing.Point(0, 87);
			this.fldUserCode.Name = "fldUserCode";
			this.fldUserCode.SelBackBeginColor = System.Drawing.Color.Empty;
			this.fldUserCode.SelBackEndColor = System.Drawing.Color.Empty;
			this.fldUserCode.SelectedIndex = -1;
			this.fldUserCode.SelectedItem = null;
			this.fldUserCode.SelItemRowCount = 1;
			this.fldUserCode.SelTextColor = System.Drawing.Color.Empty;
			this.fldUserCode.ShowScrollbar = true;
			this.fldUserCode.Size = new System.Drawing.Size(240, 71);
			this.fldUserCode.Spacing = 6;
			this.fldUserCode.TabIndex = 1;
			this.fldUserCode.UseCode2 = false;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 81);
			this.splitter1.MinExtra = 30;
			this.splitter1.MinSize = 30;
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(240, 6);
			// 
			// fldUserFields
			// 
			this.fldUserFields.BackColor = System.Drawing.Color.White;
			this.fldUserFields.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldUserFields.FieldNameDS = null;
			this.fldUserFields.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldUserFields.ItemCount = 7;
			this.fldUserFields.LabelWidthPercent = 30;
			this.fldUserFields.Location = new System.Drawing.Point(0, 0);
			this.fldUserFields.Name = "fldUserFields";
			this.fldUserFields.Size = new System.Drawing.Size(240, 81);
			this.fldUserFields.TabIndex = 0;
			// 
			// lblZip
			// 
			this.lblZip.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblZip.Location = new System.Drawing.Point(146, 122);
			this.lblZip.Name = "lblZip";
			this.lblZip.Size = new System.Drawing.Size(28, 16);
			this.lblZip.Text = "Zip:";
			this.lblZip.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldZip
			// 
			this.fldZip.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldZip.Location = new System.Drawing.Point(176, 120);
			this.fldZip.Name = "fldZip";
			this.fldZip.Size = new System.Drawing.Size(49, 19);
			this.fldZip.TabIndex = 7;
			// 
			// lblState
			// 
			this.lblState.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblState.Location = new System.Drawing.Point(1, 122);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(54, 20);
			this.lblState.Text = "State:";
			this.lblState.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// fldState
			// 
			this.fldState.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldState.Location = new System.Drawing.Point(63, 120);
			this.fldState.Name = "fldState";
			this.fldState.Size = new System.Drawing.Size(81, 19);
			this.fldState.TabIndex = 6;
			// 
			// buttUrl
			// 
			this.buttUrl.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.buttUrl.Checked = false;
			this.buttUrl.DisabledImage = null;
			this.buttUrl.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
			this.buttUrl.FillDirection = GradientFill.FillDirection.TopToBottom;
			this.buttUrl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttUrl.ForeColor = System.Drawing.Color.Black;
			this.buttUrl.HostedInContainer = false;
			this.buttUrl.Image = null;
			this.buttUrl.IsToggle = false;
			this.buttUrl.Location = new System.Drawing.Point(207, 81);
			this.buttUrl.Name = "buttUrl";
			this.buttUrl.NoBorder = false;
			this.buttUrl.Size = new System.Drawing.Size(19, 19);
			this.buttUrl.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			this.buttUrl.TabIndex = 9;
			this.buttUrl.Text2 = "...";
			this.buttUrl.Transparent = false;
			this.buttUrl.Click += new System.EventHandler(this.buttUrl_Click);
			// 
			// buttEMail
			// 
			this.buttEMail.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.buttEMail.Checked = false;
			this.buttEMail.DisabledImage = null;
			this.buttEMail.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
			this.buttEMail.FillDirection = GradientFill.FillDirection.TopToBottom;
			this.buttEMail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttEMail.ForeColor = System.Drawing.Color.Black;
			this.buttEMail.HostedInContainer = false;
			this.buttEMail.Image = null;
			this.buttEMail.IsToggle = false;
			this.buttEMail.Location = new System.Drawing.Point(207, 61);
			this.buttEMail.Name = "buttEMail";
			this.buttEMail.NoBorder = false;
			this.buttEMail.Size = new System.Drawing.Size(19, 19);
			this.buttEMail.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			this.buttEMail.TabIndex = 7;
			this.buttEMail.Text2 = "...";
			this.buttEMail.Transparent = false;
			this.buttEMail.Click += new System.EventHandler(this.buttEMail_Click);
			// 
			// buttPhone
			// 
			this.buttPhone.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.buttPhone.Checked = false;
			this.buttPhone.DisabledImage = null;
			this.buttPhone.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
			this.buttPhone.FillDirection = GradientFill.FillDirection.TopToBottom;
			this.buttPhone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttPhone.ForeColor = System.Drawing.Color.Black;
			this.buttPhone.HostedInContainer = false;
			this.buttPhone.Image = null;
			this.buttPhone.IsToggle = false;
			this.buttPhone.Location = new System.Drawing.Point(172, 1);
			this.buttPhone.Name = "buttPhone";
			this.buttPhone.NoBorder = false;
			this.buttPhone.Size = new System.Drawing.Size(19, 19);
			this.buttPhone.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			this.buttPhone.TabIndex = 1;
			this.buttPhone.Text2 = "...";
			this.buttPhone.Transparent = false;
			this.buttPhone.Click += new System.EventHandler(this.buttPhone_Click);
			// 
			// buttPhone2
			// 
			this.buttPhone2.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.buttPhone2.Checked = false;
			this.buttPhone2.DisabledImage = null;
			this.buttPhone2.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
			this.buttPhone2.FillDirection = GradientFill.FillDirection.TopToBottom;
			this.buttPhone2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttPhone2.ForeColor = System.Drawing.Color.Black;
			this.buttPhone2.HostedInContainer = false;
			this.buttPhone2.Image = null;
			this.buttPhone2.IsToggle = false;
			this.buttPhone2.Location = new System.Drawing.Point(172, 21);
			this.buttPhone2.Name = "buttPhone2";
			this.buttPhone2.NoBorder = false;
			this.buttPhone2.Size = new System.Drawing.Size(19, 19);
			this.buttPhone2.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			this.buttPhone2.TabIndex = 3;
			this.buttPhone2.Text2 = "...";
			this.buttPhone2.Transparent = false;
			this.buttPhone2.Click += new System.EventHandler(this.buttPhone2_Click);
			// 
			// buttMobile
			// 
			this.buttMobile.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.buttMobile.Checked = false;
			this.buttMobile.DisabledImage = null;
			this.buttMobile.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
			this.buttMobile.FillDirection = GradientFill.FillDirection.TopToBottom;
			this.buttMobile.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttMobile.ForeColor = System.Drawing.Color.Black;
			this.buttMobile.HostedInContainer = false;
			this.buttMobile.Image = null;
			this.buttMobile.IsToggle = false;
			this.buttMobile.Location = new System.Drawing.Point(172, 41);
			this.buttMobile.Name = "buttMobile";
			this.buttMobile.NoBorder = false;
			this.buttMobile.Size = new System.Drawing.Size(19, 19);
			this.buttMobile.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			this.buttMobile.TabIndex = 5;
			this.buttMobile.Text2 = "...";
			this.buttMobile.Transparent = false;
			this.buttMobile.Click += new System.EventHandler(this.buttMobile_Click);
			// 
			// buttFax
			// 
			this.buttFax.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.buttFax.Checked = false;
			this.buttFax.DisabledImage = null;
			this.buttFax.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
			this.buttFax.FillDirection = GradientFill.FillDirection.TopToBottom;
			this.buttFax.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.buttFax.ForeColor = System.Drawing.Color.Black;
			this.buttFax.HostedInContainer = false;
			this.buttFax.Image = null;
			this.buttFax.IsToggle = false;
			this.buttFax.Location = new System.Drawing.Point(172, 101);
			this.buttFax.Name = "buttFax";
			this.buttFax.NoBorder = false;
			this.buttFax.Size = new System.Drawing.Size(19, 19);
			this.buttFax.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			this.buttFax.TabIndex = 11;
			this.buttFax.Text2 = "...";
			this.buttFax.Transparent = false;
			this.buttFax.Click += new System.EventHandler(this.buttFax_Click);
			// 
			// FormEditAtt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.Name = "FormEditAtt";
			this.Text = "";
			this.Load += new System.EventHandler(this.FormEditAtt_Load);
			this.Closed += new System.EventHandler(this.FormEditAtt_Closed);
			this.tabCtrl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
