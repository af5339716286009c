/*
 * Collects a company, user name and license code in a dialog, prefilling the fields from stored
 * settings when it loads. Closing with OK passes the three values and the assembly's major version
 * to LUED.Sync, stores the result in TTSystem.UseStringRes, then saves the settings. Any failure
 * keeps the dialog open. AllowCancel must be set before the form loads, because SetLookAndFeel
 * reads it only once to decide whether the Cancel item stays.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace TimeTrackMobile
{
	class FormAux : TimeTrackMobile.FormBase
	{
		/// <summary>
		/// Written only through AllowCancel. When false, every close other than OK is refused and
		/// the Cancel menu item is removed.
		/// </summary>
		private bool					m_AllowCancel;
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox fldName;
		private System.Windows.Forms.TextBox fldCode;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.TextBox fldCompany;
		private System.Windows.Forms.Label lblCompany;
		private System.Windows.Forms.Label lblLicenseHelp;
		private System.Windows.Forms.MenuItem buttOK;
		private System.Windows.Forms.MenuItem buttCancel;
		private System.Windows.Forms.LinkLabel lblHTMLicense;

		//
		// Konstruktion/Destruktion
		//
		internal FormAux()
		{
			InitializeComponent();
		}



		///////////////////////////////////////////////////////////////
		//
		// LICENSE
		//
		///////////////////////////////////////////////////////////////
		private void FormLicense_Load(object sender, System.EventArgs e)
		{
			try
			{
				//Read settings		
				fldCompany.Text		= TTSystem.GetSettingAsString(TTSystem.PersistKeyEnum.KEY_COMPANY);
				fldName.Text			= TTSystem.GetSettingAsString(TTSystem.PersistKeyEnum.KEY_USER);
				fldCode.Text			= TTSystem.GetSettingAsString(TTSystem.PersistKeyEnum.KEY_LICCODE);

				SetLookAndFeel();
			}
			catch(Exception excp)
			{
				CleanUp();
				throw excp;
			}
		}
			
		private void FormOptions_BeforeClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(this.DialogResult == DialogResult.OK)
			{
				try
				{
					// Cancel is set first so that an exception from Sync or from the settings
					// calls leaves the dialog open. It is cleared only after SaveSettings returns.
					e.Cancel = true;
                    string strType = "S";		//S = Standard, T = Trial

					//Kolla nya inställningarna
					LUED LUEDSync	= new LUED();
					// If Sync throws LUEDExcep, the user sees the strIL warning and none of the
					// three settings is written.
					TTSystem.UseStringRes = LUEDSync.Sync(fldCompany.Text, fldName.Text, fldCode.Text, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major, strType);

					//Spara nuvarande inställningar
					TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_COMPANY, fldCompany.Text);
					TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_USER, fldName.Text);
					TTSystem.SetSetting(TTSystem.PersistKeyEnum.KEY_LICCODE, fldCode.Text);
					TTSystem.SaveSettings();

					//Få att begåran går igenom
					e.Cancel = false;
				}
				catch(LUEDExcep)
				{
					e.Cancel = true;
					TTSystem.WarnBoxOnlyOK(Properties.Resources.strIL);
				}
				catch(Exception excp)
				{
					e.Cancel = true;
					TTSystem.ShowException(excp);
				}
			}
			else if(!m_AllowCancel)
				e.Cancel = true;
		}


		private void SetLookAndFeel()
		{
			TranslateMenuItem(buttOK, Properties.Resources.buttOK);
			if(m_AllowCancel)
				TranslateMenuItem(buttCancel, Properties.Resources.buttCancel);
			else
				this.mainMenu1.MenuItems.Remove(buttCancel);
		}

		private void buttOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void buttCancel_Click(object sender, System.EventArgs e)
		{
			if(m_AllowCancel)
			{
				this.DialogResult = DialogResult.Cancel;
				// Cancelling ends the whole application, not just this dialog.
				Application.Exit();
			}
		}

		public bool AllowCancel
		{
			set{m_AllowCancel = value;}
		}

		private void lblHTMLicense_Click(object sender, System.EventArgs e)
		{
			// Opens license.htm from the HTML folder under TTSystem.HomePath.
			TTSystem.Execute(TTSystem.HomePath + "\\HTML\\license.htm", TTSystem.EXECUTE_TYPE.EXECUTE_FILE);
		}




		/// <summary> 
		/// Rensa alla resurser som används.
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

		#region Windows Form Designer generated code



		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.buttOK = new System.Windows.Forms.MenuItem();
			this.buttCancel = new System.Windows.Forms.MenuItem();
			this.lblName = new System.Windows.Forms.Label();
			this.fldName = new System.Windows.Forms.TextBox();
			this.fldCode = new System.Windows.Forms.TextBox();
			this.lblCode = new System.Windows.Forms.Label();
			this.fldCompany = new System.Windows.Forms.TextBox();
			this.lblCompany = new System.Windows.Forms.Label();
			this.lblLicenseHelp = new System.Windows.Forms.Label();
			this.lblHTMLicense = new System.Windows.Forms.LinkLabel();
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
			this.buttOK.Click += new System.EventHandler(this.buttOK_Click);
			// 
			// buttCancel
			// 
			this.buttCancel.Text = "Cancel";
			this.buttCancel.Click += new System.EventHandler(this.buttCancel_Click);
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblName.Location = new System.Drawing.Point(2, 126);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(60, 17);
			this.lblName.Text = "Name";
			// 
			// fldName
			// 
			this.fldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldName.Location = new System.Drawing.Point(65, 124);
			this.fldName.MaxLength = 200;
			this.fldName.Name = "fldName";
			this.fldName.Size = new System.Drawing.Size(162, 19);
			this.fldName.TabIndex = 1;
			// 
			// fldCode
			// 
			this.fldCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldCode.Location = new System.Drawing.Point(8, 167);
			this.fldCode.MaxLength = 200;
			this.fldCode.Name = "fldCode";
			this.fldCode.Size = new System.Drawing.Size(219, 19);
			this.fldCode.TabIndex = 2;
			// 
			// lblCode
			// 
			this.lblCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblCode.Location = new System.Drawing.Point(2, 148);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(60, 17);
			this.lblCode.Text = "License code";
			// 
			// fldCompany
			// 
			this.fldCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldCompany.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.fldCompany.Location = new System.Drawing.Point(65, 103);
			this.fldCompany.MaxLength = 200;
			this.fldCompany.Name = "fldCompany";
			this.fldCompany.Size = new System.Drawing.Size(162, 19);
			this.fldCompany.TabIndex = 0;
			// 
			// lblCompany
			// 
			this.lblCompany.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblCompany.Location = new System.Drawing.Point(2, 105);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Size = new System.Drawing.Size(60, 17);
			this.lblCompany.Text = "Company";
			// 
			// lblLicenseHelp
			// 
			this.lblLicenseHelp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblLicenseHelp.Location = new System.Drawing.Point(3, 0);
			this.lblLicenseHelp.Name = "lblLicenseHelp";
			this.lblLicenseHelp.Size = new System.Drawing.Size(234, 78);
			this.lblLicenseHelp.Text = "Ange företagsnamn, ditt eget namn samt licenskoden som du har ehållit.\r\nObservera "+
				"att små och stora bokstäver måste överensstämma med vad du har angett vid köpet."+
				"";
			// 
			// lblHTMLicense
			// 
			this.lblHTMLicense.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.lblHTMLicense.Location = new System.Drawing.Point(3, 82);
			this.lblHTMLicense.Name = "lblHTMLicense";
			this.lblHTMLicense.Size = new System.Drawing.Size(100, 17);
			this.lblHTMLicense.TabIndex = 5;
			this.lblHTMLicense.Text = "Läs licensavtalet";
			this.lblHTMLicense.Click += new System.EventHandler(this.lblHTMLicense_Click);
			// 
			// FormAux
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lblHTMLicense);
			this.Controls.Add(this.lblLicenseHelp);
			this.Controls.Add(this.fldCompany);
			this.Controls.Add(this.lblCompany);
			this.Controls.Add(this.fldCode);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.fldName);
			this.Controls.Add(this.lblName);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "FormAux";
			this.Text = "";
			this.Load += new System.EventHandler(this.FormLicense_Load);
			this.BeforeClosing += 	new TimeTrackMobile.FormBase.BeforeClosingEvent(this.FormOptions_BeforeClosing);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
