/*
 * A DevExpress user control for editing the company address. It fills its text fields from a
 * Firmenadresse. On OK it writes them back into WelvaNix.Firma._Instance._Adresse, saves that
 * address, writes the address's logo bitmap to a fixed JPEG in the misc configuration path, and
 * switches back to the project explorer. On BRZ installations it loads a company list into
 * companyAddressList; the lookup binds to that list on focus, and picking an entry fills the
 * address fields and records the choice on MainForm. The PLZ field uses a regex mask taken from
 * ZipCodeRegEx.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using garvotor_Imagemanagement;
using callator;

namespace evsaRia
{
	public class XctrlFirmenadresse : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Backing field for _Instance; null until the getter first runs, and it can be replaced or
		/// cleared through the setter.
		/// </summary>
		private static XctrlFirmenadresse instance;

		private LayoutControl layoutControlFirmenadresse;
		private TextEdit textEditOrt;
		private TextEdit textEditPLZ;
		private TextEdit textEditName;
		private TextEdit textEditLogo;
		private TextEdit textEditStrasse;
		private LayoutControlGroup layoutControlGroup1;
		private LayoutControlItem layoutControlItemLogo;
		private LayoutControlItem layoutControlItemName;
		private LayoutControlItem layoutControlItemStrasse;
		private LayoutControlItem layoutControlItemPLZ;
		private LayoutControlItem layoutControlItemOrt;
		private SimpleButton simpleButtonFirmenlogo;
		private LayoutControlGroup layoutControlGroupFirmenadresse;
		private LayoutControlItem layoutControlItemLogoBut;
		private SimpleButton simpleButtonCancel;
		private SimpleButton simpleButtonOK;
		private LayoutControlItem layoutControlItemOK;
		private LayoutControlItem layoutControlItemCancel;
		private PictureEdit pictureEditLogo;
		private LayoutControlItem layoutControlItem1;
		
		private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
		private LayoutControlItem layoutControlItem2;
		private LookUpEdit lookUpEditBRZCompany;
		private LayoutControlItem layoutControlItemBRZCompany;
		/// <summary>
		/// Starts empty and is replaced by the out parameter of getCompanyList in
		/// setFirmenadresseToControls; the lookup binds to it on Enter and getCompanyAddress
		/// searches it.
		/// </summary>
		private List<companyAddress> companyAddressList = new List<companyAddress>();
		#region System.ComponentModel.IContainer components

		private System.ComponentModel.IContainer components = null;

		#endregion

		public XctrlFirmenadresse()
		{
			// setIcons and setRegEx touch the buttons and the PLZ editor, so the controls must
			// exist first; setRegEx also replaces the designer's "D{4,5}" mask.
			InitializeComponent();
			setIcons();
			setRegEx();
		}

		public List<companyAddress> CompanyAddressList
		{
			get { return companyAddressList; }
			set { companyAddressList = value; }
		}
		
		/// <summary>
		/// The layout item for this combo box is set to OnlyInCustomization in InitializeComponent;
		/// its selection drives the single-country setRegEx overload.
		/// </summary>
		DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LaenderKuerzel;
		DevExpress.XtraLayout.LayoutControlItem lci_LaenderKuerzel;

		private void setRegEx()
		{
			//Define Masking Settings for PLZ
			DevExpress.XtraEditors.Mask.MaskProperties maskPLZ = this.textEditPLZ.Properties.Mask;

			maskPLZ.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			
			string seperator = @"|";

			// Joins the six patterns with regex alternation, so a PLZ is accepted if it matches
			// any one of them; with patterns A and B the mask would be "A|B".
			string allRegEx = WelvaNix.Firma._Instance.ZipCodeRegEx["ALL"] + seperator +
						WelvaNix.Firma._Instance.ZipCodeRegEx["AT"] + seperator +
						WelvaNix.Firma._Instance.ZipCodeRegEx["CH"] + seperator +
						WelvaNix.Firma._Instance.ZipCodeRegEx["DE"] + seperator +
						WelvaNix.Firma._Instance.ZipCodeRegEx["IT"] + seperator +
						WelvaNix.Firma._Instance.ZipCodeRegEx["UK"];

			maskPLZ.EditMask = allRegEx;
		}

		private void setRegEx(string laenderkuerzel)
		{
			//Define Masking Settings for PLZ
			DevExpress.XtraEditors.Mask.MaskProperties maskPLZ = this.textEditPLZ.Properties.Mask;

			maskPLZ.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			
			// An unknown code leaves the previous EditMask unchanged, although MaskType is still
			// set to RegEx.
			if (WelvaNix.Firma._Instance.ZipCodeRegEx.ContainsKey(laenderkuerzel))
			{
				string regEx = WelvaNix.Firma._Instance.ZipCodeRegEx[laenderkuerzel];
				
				maskPLZ.EditMask = regEx;
			}
		} // private void setRegEx(string laenderkuerzel)

		private void setIcons()
		{
			this.simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage("JA_mit_Schrift", true, 24, 24);	
			this.simpleButtonCancel.ImageOptions.Image = Management._Instance.GetImage("Abbruch", true, 24, 24);	
		}		

		/// <summary>
		/// Lazily creates one shared control on first access; assigning null makes the next read
		/// build a fresh one.
		/// </summary>
		public static XctrlFirmenadresse _Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new XctrlFirmenadresse();
				}

				return instance;
			}
			
			set
			{
				instance = value;
			}
		}

		public void setFirmenadresseToControls(WelvaNix.Firma.Firmenadresse firmenadresse)
		{
			// Setting the lookup's EditValue raises EditValueChanged, which fills the text fields
			// from the BRZ entry; the assignments at the end of this method then overwrite those
			// fields with firmenadresse's values, so the passed address wins. The list reload
			// replaces companyAddressList whatever the returned success flag says, and only a
			// non-empty warning is shown.
			if (MainForm._Instance.IsBRZInstallation)
			{
				if (MainForm._Instance.CurrentSelectedBRZAddress != null)
				{
					this.lookUpEditBRZCompany.EditValue = MainForm._Instance.CurrentSelectedBRZAddress;
				}
				string warning = "";
				bool getCompanyListSuccess = clsBRZ._Instance.getCompanyList(out companyAddressList, out warning);
				if (warning != "")
				{
					DialogResult dr = MessageBox.Show("Achtung: Es konnten nicht alle BRZAdressen ausgelesen werden! Fehlermeldung mitteilen!" + warning);
				}
			}	
			this.textEditName.Text = firmenadresse._Name;
			this.textEditStrasse.Text = firmenadresse._Strasse;
			this.textEditPLZ.Text = firmenadresse._PLZ;
			this.textEditOrt.Text = firmenadresse._Ort;
			this.textEditLogo.Text = firmenadresse._LogoPath;
			this.pictureEditLogo.Image = firmenadresse._LogoBMP;
		}

		/// <summary>
		/// Copies name, street, PLZ, Ort and the logo path into the shared address, but not the
		/// logo bitmap. The BRZ number is set only while a BRZ address is selected. Any exception
		/// is swallowed, so a failure can leave some fields updated and others not.
		/// </summary>
		public void getFirmenadresseFromControls()
		{
			try
			{
				if (MainForm._Instance.CurrentSelectedBRZAddress != null)
				{
					WelvaNix.Firma._Instance._Adresse._BRZNr = MainForm._Instance.CurrentSelectedBRZAddress.BetrNr.ToString();
				}
				WelvaNix.Firma._Instance._Adresse._Name = this.textEditName.Text;
				WelvaNix.Firma._Instance._Adresse._Strasse = this.textEditStrasse.Text;
				WelvaNix.Firma._Instance._Adresse._PLZ = this.textEditPLZ.Text;
				WelvaNix.Firma._Instance._Adresse._Ort = this.textEditOrt.Text;
				WelvaNix.Firma._Instance._Adresse._LogoPath = this.textEditLogo.Text;
			}
			catch
			{}
		}

		private void simpleButtonCancel_Click(object sender, System.EventArgs e)
		{
			MainForm._Instance.setControls(XctrlProjectExplorer._Instance, null);
		}

		/// <summary>
		/// Order matters: the fields are copied in before the logo is written and the address is
		/// saved, and only then does the Cancel handler switch the view.
		/// </summary>
		private void simpleButtonOK_Click(object sender, System.EventArgs e)
		{
			getFirmenadresseFromControls();
			CopyLogoToConfig();
			WelvaNix.Firma._Instance._Adresse.Speichern();
			this.simpleButtonCancel_Click(sender, e);
		}
		/// <summary>
		/// Copies the company logo to the misc configuration directory (Permanent Logo)
		/// </summary>
		private void CopyLogoToConfig()
		{
			try
			{
				if (WelvaNix.Firma._Instance._Adresse != null && WelvaNix.Firma._Instance._Adresse._LogoBMP != null)
				{
					//First Delete file with existing path, then create the new file
					String filePath = WelvaNix.Pfade._Instance._KonfigurationspfadMisc + @"\KundelogoMisc.jpg";
					// An existing file is removed first; FileMode.Create then writes the JPEG, and
					// any I/O or encoding error is swallowed.
					if (File.Exists(filePath))
						File.Delete(filePath);

					FileStream imageFile = new FileStream(filePath, FileMode.Create);
					WelvaNix.Firma._Instance._Adresse._LogoBMP.Save(imageFile, System.Drawing.Imaging.ImageFormat.Jpeg);
					imageFile.Close();
				}
			}
			catch
			{}
		}

		/// <summary>
		/// On OK the chosen file is shown in the picture box and its path goes to both the text
		/// field and the Tag; on cancel only the path text is cleared, and the picture stays as it
		/// was.
		/// </summary>
		private void simpleButtonFirmenlogo_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Title = "Öffnen";
			openFileDialog1.Filter = "Image Datei *.jpg|*.jpg";
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.textEditLogo.Text = openFileDialog1.FileName;
				this.pictureEditLogo.Image = new Bitmap(openFileDialog1.FileName);
				this.pictureEditLogo.Tag = openFileDialog1.FileName;
			}
			else
			{
				this.textEditLogo.Text = "";
			}
		}

        /// <summary>
        ///  function gets company address details by company number
        /// </summary>
        /// <param name="Bezeichnung"></param>
        /// <returns>returns companyAddress object with address, if number was found,
        /// otherwise null</returns>
        public companyAddress getCompanyAddress(string Bezeichnung)
        {
			// Linear search by string equality on BetrNr; returns the first match, or null when
			// none matches or the list is empty.
			foreach (companyAddress fa in companyAddressList)
			{
				if (fa.BetrNr == Bezeichnung)
					return fa;
			}				
			return null;
        } // public companyAddress getCompanyAddress(string Bezeichnung)

		private void XctrlFirmenadresse_Load(object sender, System.EventArgs e)
		{
			// The BRZ lookup row becomes visible only if this is a BRZ installation and the BRZ
			// module is licensed; otherwise it keeps the designer's OnlyInCustomization.
			if(MainForm._Instance.IsBRZInstallation && easyLC.LicenceManager.Instance.IsModuleLicenced(easyLC.ModuleRegistry.easyBRZ.FeatureId))
			{
				this.layoutControlItemBRZCompany.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
			}
		}

		private void lookUpEditBRZCompany_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// A null selection clears the four address fields but leaves MainForm's
				// CurrentSelectedBRZAddress as it was.
				if (this.lookUpEditBRZCompany.EditValue != null)
				{
					companyAddress ls = (companyAddress)this.lookUpEditBRZCompany.EditValue;
					if (ls != null)
					{
						MainForm._Instance.CurrentSelectedBRZAddress = ls;
						this.textEditName.Text = ls.Bezeichnung;
						this.textEditStrasse.Text = ls.Strasse;
						this.textEditPLZ.Text = ls.PLZ;
						this.textEditOrt.Text = ls.Ort;
					}
				}
				else
				{
					this.textEditName.Text = "";
					this.textEditStrasse.Text = "";
					this.textEditPLZ.Text = "";
					this.textEditOrt.Text = "";
				}
			}
			catch
			{ }
		}

		private void lookUpEditBRZCompany_Enter(object sender, System.EventArgs e)
		{
			// Runs on every focus: columns are cleared first so repeated entries don't add
			// duplicates, and the data source is rebound so a list reloaded by
			// setFirmenadresseToControls is picked up.
			this.lookUpEditBRZCompany.Properties.Columns.Clear();
			this.lookUpEditBRZCompany.Properties.DataSource = companyAddressList;

			int colOne = this.lookUpEditBRZCompany.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BetrNr", 20, "Nummer"));
			int colTwo = this.lookUpEditBRZCompany.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Bezeichnung", 100, "Bezeichnung"));
			this.lookUpEditBRZCompany.Properties.DisplayMember = "Bezeichnung";
		}

		private void lookUpEditBRZCompany_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			DevExpress.XtraEditors.LookUpEdit lup = sender as DevExpress.XtraEditors.LookUpEdit;

			// Shows number and name together; an entry with BetrNr "7" and Bezeichnung "Nord"
			// displays as "7: Nord". With no value the default text is kept.
			if (lup.EditValue != null)
				e.DisplayText = ((companyAddress)lup.EditValue).BetrNr + ": " + ((companyAddress)lup.EditValue).Bezeichnung;
		}

		/// <summary>
		/// Change Regex for Postalcode when user change State index
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBoxEdit_LaenderKuerzel_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The combo items DE, AT, CH, IT, UK and ALL are the same keys the constructor's mask
			// reads from ZipCodeRegEx.
			setRegEx(this.comboBoxEdit_LaenderKuerzel.SelectedItem.ToString());
		}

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
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.layoutControlFirmenadresse = new DevExpress.XtraLayout.LayoutControl();
			this.lookUpEditBRZCompany = new DevExpress.XtraEditors.LookUpEdit();
			this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
			this.pictureEditLogo = new DevExpress.XtraEditors.PictureEdit();
			this.textEditOrt = new DevExpress.XtraEditors.TextEdit();
			this.textEditPLZ = new DevExpress.XtraEditors.TextEdit();
			this.textEditName = new DevExpress.XtraEditors.TextEdit();
			this.textEditLogo = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonFirmenlogo = new DevExpress.XtraEditors.SimpleButton();
			this.textEditStrasse = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroupFirmenadresse = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemOrt = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemPLZ = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemStrasse = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemLogo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemLogoBut = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemBRZCompany = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemOK = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
			this.comboBoxEdit_LaenderKuerzel = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lci_LaenderKuerzel = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlFirmenadresse)).BeginInit();
			this.layoutControlFirmenadresse.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEditBRZCompany.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditLogo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditOrt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPLZ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLogo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditStrasse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFirmenadresse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPLZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStrasse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLogoBut)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBRZCompany)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LaenderKuerzel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_LaenderKuerzel)).BeginInit();
			this.SuspendLayout();
			
			// layoutControlFirmenadresse
			this.layoutControlFirmenadresse.AllowCustomization = false;
			this.layoutControlFirmenadresse.Controls.Add(this.comboBoxEdit_LaenderKuerzel);
			this.layoutControlFirmenadresse.Controls.Add(this.lookUpEditBRZCompany);
			this.layoutControlFirmenadresse.Controls.Add(this.progressPanel1);
			this.layoutControlFirmenadresse.Controls.Add(this.pictureEditLogo);
			this.layoutControlFirmenadresse.Controls.Add(this.textEditOrt);
			this.layoutControlFirmenadresse.Controls.Add(this.textEditPLZ);
			this.layoutControlFirmenadresse.Controls.Add(this.textEditName);
			this.layoutControlFirmenadresse.Controls.Add(this.textEditLogo);
			this.layoutControlFirmenadresse.Controls.Add(this.simpleButtonCancel);
			this.layoutControlFirmenadresse.Controls.Add(this.simpleButtonOK);
			this.layoutControlFirmenadresse.Controls.Add(this.simpleButtonFirmenlogo);
			this.layoutControlFirmenadresse.Controls.Add(this.textEditStrasse);
			this.layoutControlFirmenadresse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlFirmenadresse.Location = new System.Drawing.Point(0, 0);
			this.layoutControlFirmenadresse.Name = "layoutControlFirmenadresse";
			this.layoutControlFirmenadresse.Root = this.layoutControlGroup1;
			this.layoutControlFirmenadresse.Size = new System.Drawing.Size(398, 450);
			this.layoutControlFirmenadresse.TabIndex = 0;
			this.layoutControlFirmenadresse.Text = "layoutControl1";

			// lookUpEditBRZCompany
			this.lookUpEditBRZCompany.Location = new System.Drawing.Point(77, 38);
			this.lookUpEditBRZCompany.Name = "lookUpEditBRZCompany";
			this.lookUpEditBRZCompany.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lookUpEditBRZCompany.Properties.Appearance.Options.UseForeColor = true;
			this.lookUpEditBRZCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookUpEditBRZCompany.Properties.NullText = "";
			this.lookUpEditBRZCompany.Size = new System.Drawing.Size(299, 20);
			this.lookUpEditBRZCompany.StyleController = this.layoutControlFirmenadresse;
			this.lookUpEditBRZCompany.TabIndex = 17;
			this.lookUpEditBRZCompany.EditValueChanged += new System.EventHandler(this.lookUpEditBRZCompany_EditValueChanged);
			this.lookUpEditBRZCompany.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.lookUpEditBRZCompany_CustomDisplayText);
			this.lookUpEditBRZCompany.Enter += new System.EventHandler(this.lookUpEditBRZCompany_Enter);

			// progressPanel1
			this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.progressPanel1.Appearance.Options.UseBackColor = true;
			this.progressPanel1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F);
			this.progressPanel1.AppearanceCaption.Options.UseFont = true;
			this.progressPanel1.AppearanceDescription.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.progressPanel1.AppearanceDescription.Options.UseFont = true;
			this.progressPanel1.Caption = "Daten werden geladen";
			this.progressPanel1.Description = "(bitte warten...)";
			this.progressPanel1.Location = new System.Drawing.Point(22, 62);
			this.progressPanel1.Name = "progressPanel1";
			this.progressPanel1.Size = new System.Drawing.Size(354, 49);
			this.progressPanel1.StyleController = this.layoutControlFirmenadresse;
			this.progressPanel1.TabIndex = 16;
			this.progressPanel1.Text = "progressPanel1";
			this.progressPanel1.Visible = false;
			
			// pictureEditLogo
			this.pictureEditLogo.Location = new System.Drawing.Point(22, 212);
			this.pictureEditLogo.Name = "pictureEditLogo";
			this.pictureEditLogo.Size = new System.Drawing.Size(354, 192);
			this.pictureEditLogo.StyleController = this.layoutControlFirmenadresse;
			this.pictureEditLogo.TabIndex = 12;
			
			// textEditOrt
			this.textEditOrt.Location = new System.Drawing.Point(292, 163);
			this.textEditOrt.Name = "textEditOrt";
			this.textEditOrt.Size = new System.Drawing.Size(84, 20);
			this.textEditOrt.StyleController = this.layoutControlFirmenadresse;
			this.textEditOrt.TabIndex = 8;
			
			// textEditPLZ
			this.textEditPLZ.Location = new System.Drawing.Point(77, 163);
			this.textEditPLZ.Name = "textEditPLZ";
			this.textEditPLZ.Properties.Mask.EditMask = "D{4,5}";
			this.textEditPLZ.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.textEditPLZ.Properties.Mask.ShowPlaceHolders = false;
			this.textEditPLZ.Size = new System.Drawing.Size(102, 20);
			this.textEditPLZ.StyleController = this.layoutControlFirmenadresse;
			this.textEditPLZ.TabIndex = 7;
			
			// textEditName
			this.textEditName.Location = new System.Drawing.Point(77, 115);
			this.textEditName.Name = "textEditName";
			this.textEditName.Size = new System.Drawing.Size(299, 20);
			this.textEditName.StyleController = this.layoutControlFirmenadresse;
			this.textEditName.TabIndex = 6;
			
			// textEditLogo
			this.textEditLogo.Location = new System.Drawing.Point(77, 187);
			this.textEditLogo.Name = "textEditLogo";
			this.textEditLogo.Properties.AutoHeight = false;
			this.textEditLogo.Size = new System.Drawing.Size(272, 21);
			this.textEditLogo.StyleController = this.layoutControlFirmenadresse;
			this.textEditLogo.TabIndex = 5;

			// simpleButtonCancel
			this.simpleButtonCancel.Location = new System.Drawing.Point(201, 418);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(186, 22);
			this.simpleButtonCancel.StyleController = this.layoutControlFirmenadresse;
			this.simpleButtonCancel.TabIndex = 11;
			this.simpleButtonCancel.Text = "Abbrechen";
			this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
			
			// simpleButtonOK
			this.simpleButtonOK.Location = new System.Drawing.Point(11, 418);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(186, 22);
			this.simpleButtonOK.StyleController = this.layoutControlFirmenadresse;
			this.simpleButtonOK.TabIndex = 10;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			
			// simpleButtonFirmenlogo
			this.simpleButtonFirmenlogo.Location = new System.Drawing.Point(353, 187);
			this.simpleButtonFirmenlogo.Name = "simpleButtonFirmenlogo";
			this.simpleButtonFirmenlogo.Size = new System.Drawing.Size(23, 21);
			this.simpleButtonFirmenlogo.StyleController = this.layoutControlFirmenadresse;
			this.simpleButtonFirmenlogo.TabIndex = 9;
			this.simpleButtonFirmenlogo.Text = "...";
			this.simpleButtonFirmenlogo.Click += new System.EventHandler(this.simpleButtonFirmenlogo_Click);
			
			// textEditStrasse
			this.textEditStrasse.Location = new System.Drawing.Point(77, 139);
			this.textEditStrasse.Name = "textEditStrasse";
			this.textEditStrasse.Size = new System.Drawing.Size(299, 20);
			this.textEditStrasse.StyleController = this.layoutControlFirmenadresse;
			this.textEditStrasse.TabIndex = 4;

			// layoutControlGroup1
			this.layoutControlGroup1.CustomizationFormText = "Root";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroupFirmenadresse,
			this.layoutControlItemOK,
			this.layoutControlItemCancel});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(398, 450);
			this.layoutControlGroup1.TextVisible = false;

			// layoutControlGroupFirmenadresse
			this.layoutControlGroupFirmenadresse.CustomizationFormText = "Firmendaten";
			this.layoutControlGroupFirmenadresse.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemOrt,
			this.layoutControlItemPLZ,
			this.layoutControlItemName,
			this.layoutControlItemStrasse,
			this.layoutControlItemLogo,
			this.layoutControlItemLogoBut,
			this.layoutControlItem1,
			this.layoutControlItem2,
			this.layoutControlItemBRZCompany,
			this.lci_LaenderKuerzel});
			this.layoutControlGroupFirmenadresse.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupFirmenadresse.Name = "layoutControlGroupFirmenadresse";
			this.layoutControlGroupFirmenadresse.Size = new System.Drawing.Size(380, 408);
			this.layoutControlGroupFirmenadresse.Text = "Firmendaten";

			// layoutControlItemOrt
			this.layoutControlItemOrt.Control = this.textEditOrt;
			this.layoutControlItemOrt.CustomizationFormText = "Ort: ";
			this.layoutControlItemOrt.Location = new System.Drawing.Point(215, 125);
			this.layoutControlItemOrt.Name = "layoutControlItemOrt";
			this.layoutControlItemOrt.Size = new System.Drawing.Size(143, 24);
			this.layoutControlItemOrt.Text = "Ort: ";
			this.layoutControlItemOrt.TextSize = new System.Drawing.Size(52, 13);
			
			// layoutControlItemPLZ
			this.layoutControlItemPLZ.Control = this.textEditPLZ;
			this.layoutControlItemPLZ.CustomizationFormText = "PLZ: ";
			this.layoutControlItemPLZ.Location = new System.Drawing.Point(0, 125);
			this.layoutControlItemPLZ.Name = "layoutControlItemPLZ";
			this.layoutControlItemPLZ.Size = new System.Drawing.Size(161, 24);
			this.layoutControlItemPLZ.Text = "PLZ: ";
			this.layoutControlItemPLZ.TextSize = new System.Drawing.Size(52, 13);
			
			// layoutControlItemName
			this.layoutControlItemName.Control = this.textEditName;
			this.layoutControlItemName.CustomizationFormText = "Name:";
			this.layoutControlItemName.Location = new System.Drawing.Point(0, 77);
			this.layoutControlItemName.Name = "layoutControlItemName";
			this.layoutControlItemName.Size = new System.Drawing.Size(358, 24);
			this.layoutControlItemName.Text = "Name:";
			this.layoutControlItemName.TextSize = new System.Drawing.Size(52, 13);
			
			// layoutControlItemStrasse
			this.layoutControlItemStrasse.Control = this.textEditStrasse;
			this.layoutControlItemStrasse.CustomizationFormText = "Straße: ";
			this.layoutControlItemStrasse.Location = new System.Drawing.Point(0, 101);
			this.layoutControlItemStrasse.Name = "layoutControlItemStrasse";
			this.layoutControlItemStrasse.Size = new System.Drawing.Size(358, 24);
			this.layoutControlItemStrasse.Text = "Straße: ";
			this.layoutControlItemStrasse.TextSize = new System.Drawing.Size(52, 13);
			
			// layoutControlItemLogo
			this.layoutControlItemLogo.Control = this.textEditLogo;
			this.layoutControlItemLogo.CustomizationFormText = "Logodatei: ";
			this.layoutControlItemLogo.Location = new System.Drawing.Point(0, 149);
			this.layoutControlItemLogo.Name = "layoutControlItemLogo";
			this.layoutControlItemLogo.Size = new System.Drawing.Size(331, 25);
			this.layoutControlItemLogo.Text = "Logodatei: ";
			this.layoutControlItemLogo.TextSize = new System.Drawing.Size(52, 13);
			
			// layoutControlItemLogoBut
			this.layoutControlItemLogoBut.Control = this.simpleButtonFirmenlogo;
			this.layoutControlItemLogoBut.CustomizationFormText = "layoutControlItemLogoBut";
			this.layoutControlItemLogoBut.Location = new System.Drawing.Point(331, 149);
			this.layoutControlItemLogoBut.MaxSize = new System.Drawing.Size(27, 25);
			this.layoutControlItemLogoBut.MinSize = new System.Drawing.Size(27, 25);
			this.layoutControlItemLogoBut.Name = "layoutControlItemLogoBut";
			this.layoutControlItemLogoBut.Size = new System.Drawing.Size(27, 25);
			this.layoutControlItemLogoBut.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemLogoBut.Text = "layoutControlItemLogoBut";
			this.layoutControlItemLogoBut.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemLogoBut.TextVisible = false;
			
			// layoutControlItem1
			this.layoutControlItem1.Control = this.pictureEditLogo;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 174);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(358, 196);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			
			// layoutControlItem2
			this.layoutControlItem2.Control = this.progressPanel1;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(54, 20);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(358, 53);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
			
			// layoutControlItemBRZCompany
			this.layoutControlItemBRZCompany.Control = this.lookUpEditBRZCompany;
			this.layoutControlItemBRZCompany.CustomizationFormText = "BRZ-Firma:";
			this.layoutControlItemBRZCompany.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemBRZCompany.Name = "layoutControlItemBRZCompany";
			this.layoutControlItemBRZCompany.Size = new System.Drawing.Size(358, 24);
			this.layoutControlItemBRZCompany.Text = "BRZ-Firma:";
			this.layoutControlItemBRZCompany.TextSize = new System.Drawing.Size(52, 13);
			this.layoutControlItemBRZCompany.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
			
			// layoutControlItemOK
			this.layoutControlItemOK.Control = this.simpleButtonOK;
			this.layoutControlItemOK.CustomizationFormText = "OK";
			this.layoutControlItemOK.Location = new System.Drawing.Point(0, 408);
			this.layoutControlItemOK.Name = "layoutControlItemOK";
			this.layoutControlItemOK.Size = new System.Drawing.Size(190, 26);
			this.layoutControlItemOK.Text = "OK";
			this.layoutControlItemOK.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemOK.TextVisible = false;
			
			// layoutControlItemCancel
			this.layoutControlItemCancel.Control = this.simpleButtonCancel;
			this.layoutControlItemCancel.CustomizationFormText = "layoutControlItemCancel";
			this.layoutControlItemCancel.Location = new System.Drawing.Point(190, 408);
			this.layoutControlItemCancel.Name = "layoutControlItemCancel";
			this.layoutControlItemCancel.Size = new System.Drawing.Size(190, 26);
			this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemCancel.TextVisible = false;
			
			// comboBoxEdit_LaenderKuerzel
			this.comboBoxEdit_LaenderKuerzel.EditValue = "DE";
			this.comboBoxEdit_LaenderKuerzel.Location = new System.Drawing.Point(183, 163);
			this.comboBoxEdit_LaenderKuerzel.Name = "comboBoxEdit_LaenderKuerzel";
			this.comboBoxEdit_LaenderKuerzel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_LaenderKuerzel.Properties.Items.AddRange(new object[] {
			"DE",
			"AT",
			"CH",
			"IT",
			"UK",
			"ALL"});
			this.comboBoxEdit_LaenderKuerzel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_LaenderKuerzel.Size = new System.Drawing.Size(50, 20);
			this.comboBoxEdit_LaenderKuerzel.StyleController = this.layoutControlFirmenadresse;
			this.comboBoxEdit_LaenderKuerzel.TabIndex = 18;
			this.comboBoxEdit_LaenderKuerzel.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_LaenderKuerzel_SelectedIndexChanged);

			// lci_LaenderKuerzel
			this.lci_LaenderKuerzel.Control = this.comboBoxEdit_LaenderKuerzel;
			this.lci_LaenderKuerzel.Location = new System.Drawing.Point(161, 125);
			this.lci_LaenderKuerzel.MaxSize = new System.Drawing.Size(54, 24);
			this.lci_LaenderKuerzel.MinSize = new System.Drawing.Size(54, 24);
			this.lci_LaenderKuerzel.Name = "lci_LaenderKuerzel";
			this.lci_LaenderKuerzel.Size = new System.Drawing.Size(54, 24);
			this.lci_LaenderKuerzel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lci_LaenderKuerzel.Text = "Länderkürzel:";
			this.lci_LaenderKuerzel.TextSize = new System.Drawing.Size(0, 0);
			this.lci_LaenderKuerzel.TextVisible = false;
			this.lci_LaenderKuerzel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;

			// XctrlFirmenadresse
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControlFirmenadresse);
			this.Name = "XctrlFirmenadresse";
			this.Size = new System.Drawing.Size(398, 450);
			this.Load += new System.EventHandler(this.XctrlFirmenadresse_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlFirmenadresse)).EndInit();
			this.layoutControlFirmenadresse.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lookUpEditBRZCompany.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditLogo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditOrt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPLZ.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditLogo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditStrasse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupFirmenadresse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPLZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStrasse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLogoBut)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemBRZCompany)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LaenderKuerzel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lci_LaenderKuerzel)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
