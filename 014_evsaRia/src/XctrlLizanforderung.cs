/*
 * Collects a license request from the user and sends it. Company, user name, machine name and
 * hardware ID are prefilled on Load; the user adds salutation, name, address, e-mail and phone.
 * Clicking Anfordern sets licenseRequest, which lets checkValues mark empty required fields,
 * including on later text changes. If the send throws, the data is written to a file under the log
 * path, copied to the clipboard and handed to a mailto link. Both outcomes and Cancel switch the
 * main form back to the license view.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WelvaNix;

namespace evsaRia
{
    /// <summary>
    /// User control holding the license request form; one instance is shared through _Instance.
    /// </summary>
    public class XctrlLizanforderung : XtraUserControl
    {
        /// <summary>
        /// Backing field for _Instance; the Load handler also sets it, so it points to the control
        /// that was last loaded.
        /// </summary>
        private static XctrlLizanforderung instance;
        private LayoutControl layoutControlLicenseRequest;
        private TextEdit textEditRechnerID;
        private TextEdit textEditRechnerName;
        private TextEdit textEditAnwender;
        private TextEdit textEditName;
        private SimpleButton simpleButtonAnfordern;
        private TextEdit textEditEmail;
        private TextEdit textEditFirma;
        private ComboBoxEdit comboBoxEditAnrede;
        private TextEdit textEditTelefon;
        private SimpleButton simpleButtonCopyRechnerID;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroupLizenzanforderung;
        private LayoutControlGroup layoutControlGroupPerson;
        private LayoutControlItem layoutControlItemFirma;
        private LayoutControlItem layoutControlItemName;
        private LayoutControlItem layoutControlItemEmail;
        private LayoutControlItem layoutControlItemAnrede;
        private LayoutControlItem Telefon;
        private LayoutControlGroup layoutControlGroupPCData;
        private LayoutControlItem layoutControlItemAnwender;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItemRechnerID;
        private LayoutControlItem layoutControlItemRechnerName;
        private LayoutControlItem layoutControlItem4;
        private SimpleSeparator simpleSeparator1;
        private SimpleButton simpleButtonCancel;
        private LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private TextEdit textEditOrt;
        private TextEdit textEditPLZ;
        private TextEdit textEditStrasse;
        private LayoutControlItem lc_textEditStrasse;
        private LayoutControlItem lc_textEditPLZ;
        private LayoutControlItem lc_textEditOrt;
        private EmptySpaceItem emptySpaceItem1;
        public bool wasLicenceSent = false;
        /// <summary>
        /// Stays false until Anfordern is first clicked, so checkValues marks no fields while the
        /// user is still filling in the form.
        /// </summary>
        bool licenseRequest = false;
        private IContainer components = null;

        #region Konstruktor / Destruktor

        public XctrlLizanforderung()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the buttons it assigns images to are
            // created there.
            setIcons();
        }
        /// <summary>
        /// Loads 24x24 images for the copy, send and cancel buttons by key from the shared image
        /// manager.
        /// </summary>
        private void setIcons()
        {
            simpleButtonCopyRechnerID.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("copyValuesFromThread_32x32", true, 24, 24);
            simpleButtonAnfordern.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("sendMail_32x32", true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel_32x32", true, 24, 24);
        }
        /// <summary>
        /// Creates the control on first access and returns the same object afterwards.
        /// </summary>
        public static XctrlLizanforderung _Instance
        {
            get
            {
                if (instance == null)
                    instance = new XctrlLizanforderung();
                return instance;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Konstruktor / Destruktor
        private void XctrlLicenseRequest_Load(object sender, EventArgs e)
        {
            // Replaces any earlier singleton with the control that was actually loaded, so
            // _Instance refers to the one on screen.
            instance = this;
            setValues();
        }

        /// <summary>
        /// Setzen der Variablen für die Lizenzanforderung des Management Clients
        /// </summary>
        public void setValues()
        {
            // Fills the company field from the shared Firma object; the user can still edit it.
            textEditFirma.Text = Firma._Instance._Adresse._Name;
            textEditAnwender.Text = Environment.UserName;
            textEditRechnerName.Text = Environment.MachineName;
            // The hardware ID is shown read-only, and the copy button and the request both use
            // this text.
            textEditRechnerID.Text = easyLC.HwIdUtil.GetHwId();
        }

        /// <summary>
        /// Drops the request without sending and switches the main form back to the license view.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            MainForm._Instance.setControls(XctrlShowLicense._Instance, null);
        }

        private void simpleButtonCopyRechnerID_Click(object sender, EventArgs e)
        {
            try
            {
                // Trailing whitespace is removed before the ID goes to the clipboard; a clipboard
                // error is reported in a message box.
                Clipboard.SetDataObject(textEditRechnerID.Text.TrimEnd());
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show("Fehler beim Zugriff auf Zwischenspeicher!\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void simpleButtonAnfordern_Click(object sender, EventArgs e)
        {
            // Must be set before checkValues runs, or the check returns false and nothing is sent.
            licenseRequest = true;
            if (checkValues())
            {
                string licenceString = "";
                try
                {
                    // The body contains the version (empty text if ActualVersion is null), the
                    // address fields joined by commas, and the computer data as key=value pairs
                    // ending in semicolons. The subject appends the company and contact name.
                    talneRa.IF.SendMail("www.vendor.example", "garvotor-Cloudmanagement",
                                                 "infosystem@mailservice.example", 25,
                                                 "garvotor-Cloudmanagement",
                                                 "Lizenzanforderung - Management von ",
                                                 licenceString + " - " + textEditFirma.Text + " - " + textEditName.Text,
                                                 "Version=" + WelvaNix.Version._Instance.ActualVersion?.ToString() + "\n" +
                                                 licenceString +
                                                 "Adressdaten" + textEditFirma.Text + "," +
                                                 textEditStrasse.Text + "," +
                                                 textEditPLZ.Text + "," + textEditOrt.Text + "," +
                                                 comboBoxEditAnrede.Text + "," + textEditName.Text + "," +
                                                 textEditEmail.Text + "," +
                                                 textEditTelefon.Text + 
                                                 "Verwendete Rechnerdaten" + 
                                                 "Anwender=" + textEditAnwender.Text + ";" +
                                                 "Rechnername=" + textEditRechnerName.Text + ";" +
                                                 "RechnerID=" + textEditRechnerID.Text + ";" +
                                                 "OSVersion=" + Environment.OSVersion.VersionString + ";" +
                                                 "64-Bit=" + Environment.Is64BitOperatingSystem.ToString(),
                                                 null);

                    // Shown only when SendMail returned without throwing.
                    DialogResult result = MessageBox.Show("Sie erhalten eine Rückmeldung von uns nach bearbeitung der Anfrage.", "Erledigt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    // Any exception from sending lands here, and the manual fallback below runs.
                    DialogResult result = MessageBox.Show("Fehler beim Versand\nLizenzanfrage bitte schriftlich senden!", "Lizenzanforderung", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Overwrites any earlier CM_Lizenzanfrage.dat in the log configuration folder
                    // with one key=value line per field.
                    StreamWriter SWlicenceContent = new StreamWriter(Pfade._Instance._KonfigurationspfadLog + @"CM_Lizenzanfrage.dat");

                    SWlicenceContent.WriteLine("Version=" + WelvaNix.Version._Instance.ActualVersion?.ToString());
                    SWlicenceContent.WriteLine("Baugruppe=ManagementClient" + licenceString);
                    SWlicenceContent.WriteLine("Firma=" + textEditFirma.Text);
                    SWlicenceContent.WriteLine("Strasse=" + textEditStrasse.Text);
                    SWlicenceContent.WriteLine("Ort=" + textEditPLZ.Text + "," + textEditOrt.Text);
                    SWlicenceContent.WriteLine("Anrede=" + comboBoxEditAnrede.Text + "," + textEditName.Text);
                    SWlicenceContent.WriteLine("eMail=" + textEditEmail.Text);
                    SWlicenceContent.WriteLine("Telefon=" + textEditTelefon.Text);
                    SWlicenceContent.WriteLine("Benutzer=" + textEditAnwender.Text);
                    SWlicenceContent.WriteLine("Rechnername=" + textEditRechnerName.Text);
                    SWlicenceContent.WriteLine("Rechner-Nummer=" + textEditRechnerID.Text);
                    SWlicenceContent.WriteLine("OSVersion=" + Environment.OSVersion.VersionString);
                    SWlicenceContent.WriteLine("64-Bit=" + Environment.Is64BitOperatingSystem.ToString());
                    SWlicenceContent.Close();
                    string mailbody;
                    // Reads back the file just written, so the clipboard and mail body match the
                    // saved file exactly.
                    using (StreamReader SRlicenceContent = new StreamReader(Pfade._Instance._KonfigurationspfadLog + @"CM_Lizenzanfrage.dat"))
                        mailbody = SRlicenceContent.ReadToEnd();
                    Clipboard.SetText(mailbody);
                    // The body and company name are percent-encoded so that line breaks, spaces
                    // and ampersands survive inside the mailto URI.
                    string content = Uri.EscapeDataString(mailbody);
                    System.Diagnostics.Process.Start(@"mailto:info@vendor.example" +
                                                "?subject=Lizenzanforderung GARVOTOR-Streckeneditor - " + Uri.EscapeDataString(textEditFirma.Text) +
                                                "&body=" + content);
                }

                // Runs after the success message or after the fallback completes, and returns to
                // the license view.
                MainForm._Instance.setControls(XctrlShowLicense._Instance, null);
            }
            else
            {
                // Reached when checkValues reports a missing or invalid field; the error provider
                // has already marked those fields.
                DialogResult result = MessageBox.Show("Bitte alle gekennzeichneten Felder ausfüllen!", "Lizenzanforderung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns true only when company, name, salutation, e-mail and phone are all filled in.
        /// Street, postal code and city are not checked.
        /// </summary>
        private bool checkValues()
        {
            // Before the first click on Anfordern, the method leaves error marks alone and reports
            // failure.
            if (!licenseRequest)
                return false;
            // Clears all old marks so that a corrected field loses its error icon before the
            // fields are checked again.
            dxErrorProvider1.ClearErrors();
            bool value = true;

            if (String.IsNullOrEmpty(textEditFirma.Text))
            {
                dxErrorProvider1.SetError(textEditFirma, "Pflichtangabe");
                value = false;
            }
            if (String.IsNullOrEmpty(textEditName.Text))
            {
                dxErrorProvider1.SetError(textEditName, "Pflichtangabe");
                value = false;
            }
            if (String.IsNullOrEmpty(comboBoxEditAnrede.Text))
            {
                dxErrorProvider1.SetError(comboBoxEditAnrede, "Pflichtangabe");
                value = false;
            }
            // Only checks that both "@" and "." appear somewhere in the text. For example, "a.b@c"
            // passes and "a@b" fails.
            if (String.IsNullOrEmpty(textEditEmail.Text) || ((textEditEmail.Text.Contains("@") && textEditEmail.Text.Contains(".")) == false))
            {
                dxErrorProvider1.SetError(textEditEmail, "Bitte eine gültige Emailadresse eingeben!");
                value = false;
            }
            if (String.IsNullOrEmpty(textEditTelefon.Text))
            {
                dxErrorProvider1.SetError(textEditTelefon, "Pflichtangabe");
                value = false;
            }
           
            return value;
        }

        private void controls_TextChanged(object sender, EventArgs e)
        {
            // Wired to the TextChanged event of the required fields, so after the first request
            // attempt the error marks update while the user types. The result is ignored.
            bool isOk = checkValues();
        }

        private void textEditKeyEnter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter moves focus to the next control, as Tab would, so the user can move
                // through the form with Enter.
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Designer layout: the person group holds the editable fields, the computer data group
        /// holds the disabled read-only fields and the copy button, and the two action buttons sit
        /// below them. Required fields have labels ending in an asterisk.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControlLicenseRequest = new LayoutControl();
            textEditOrt = new TextEdit();
            textEditPLZ = new TextEdit();
            textEditStrasse = new TextEdit();
            simpleButtonCancel = new SimpleButton();
            textEditRechnerID = new TextEdit();
            textEditRechnerName = new TextEdit();
            textEditAnwender = new TextEdit();
            textEditName = new TextEdit();
            simpleButtonAnfordern = new SimpleButton();
            textEditEmail = new TextEdit();
            textEditFirma = new TextEdit();
            comboBoxEditAnrede = new ComboBoxEdit();
            textEditTelefon = new TextEdit();
            simpleButtonCopyRechnerID = new SimpleButton();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlGroupLizenzanforderung = new LayoutControlGroup();
            layoutControlGroupPerson = new LayoutControlGroup();
            layoutControlItemFirma = new LayoutControlItem();
            layoutControlItemName = new LayoutControlItem();
            layoutControlItemEmail = new LayoutControlItem();
            layoutControlItemAnrede = new LayoutControlItem();
            Telefon = new LayoutControlItem();
            lc_textEditStrasse = new LayoutControlItem();
            lc_textEditPLZ = new LayoutControlItem();
            lc_textEditOrt = new LayoutControlItem();
            layoutControlGroupPCData = new LayoutControlGroup();
            layoutControlItemAnwender = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItemRechnerID = new LayoutControlItem();
            layoutControlItemRechnerName = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            simpleSeparator1 = new SimpleSeparator();
            layoutControlItem5 = new LayoutControlItem();
            dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            emptySpaceItem1 = new EmptySpaceItem();
            ((ISupportInitialize)layoutControlLicenseRequest).BeginInit();
            layoutControlLicenseRequest.SuspendLayout();
            ((ISupportInitialize)textEditOrt.Properties).BeginInit();
            ((ISupportInitialize)textEditPLZ.Properties).BeginInit();
            ((ISupportInitialize)textEditStrasse.Properties).BeginInit();
            ((ISupportInitialize)textEditRechnerID.Properties).BeginInit();
            ((ISupportInitialize)textEditRechnerName.Properties).BeginInit();
            ((ISupportInitialize)textEditAnwender.Properties).BeginInit();
            ((ISupportInitialize)textEditName.Properties).BeginInit();
            ((ISupportInitialize)textEditEmail.Properties).BeginInit();
            ((ISupportInitialize)textEditFirma.Properties).BeginInit();
            ((ISupportInitialize)comboBoxEditAnrede.Properties).BeginInit();
            ((ISupportInitialize)textEditTelefon.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlGroupLizenzanforderung).BeginInit();
            ((ISupportInitialize)layoutControlGroupPerson).BeginInit();
            ((ISupportInitialize)layoutControlItemFirma).BeginInit();
            ((ISupportInitialize)layoutControlItemName).BeginInit();
            ((ISupportInitialize)layoutControlItemEmail).BeginInit();
            ((ISupportInitialize)layoutControlItemAnrede).BeginInit();
            ((ISupportInitialize)Telefon).BeginInit();
            ((ISupportInitialize)lc_textEditStrasse).BeginInit();
            ((ISupportInitialize)lc_textEditPLZ).BeginInit();
            ((ISupportInitialize)lc_textEditOrt).BeginInit();
            ((ISupportInitialize)layoutControlGroupPCData).BeginInit();
            ((ISupportInitialize)layoutControlItemAnwender).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItemRechnerID).BeginInit();
            ((ISupportInitialize)layoutControlItemRechnerName).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)simpleSeparator1).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)dxErrorProvider1).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControlLicenseRequest
            // 
            layoutControlLicenseRequest.AllowCustomization = false;
            layoutControlLicenseRequest.Controls.Add(textEditOrt);
            layoutControlLicenseRequest.Controls.Add(textEditPLZ);
            layoutControlLicenseRequest.Controls.Add(textEditStrasse);
            layoutControlLicenseRequest.Controls.Add(simpleButtonCancel);
            layoutControlLicenseRequest.Controls.Add(textEditRechnerID);
            layoutControlLicenseRequest.Controls.Add(textEditRechnerName);
            layoutControlLicenseRequest.Controls.Add(textEditAnwender);
            layoutControlLicenseRequest.Controls.Add(textEditName);
            layoutControlLicenseRequest.Controls.Add(simpleButtonAnfordern);
            layoutControlLicenseRequest.Controls.Add(textEditEmail);
            layoutControlLicenseRequest.Controls.Add(textEditFirma);
            layoutControlLicenseRequest.Controls.Add(comboBoxEditAnrede);
            layoutControlLicenseRequest.Controls.Add(textEditTelefon);
            layoutControlLicenseRequest.Controls.Add(simpleButtonCopyRechnerID);
            layoutControlLicenseRequest.Dock = DockStyle.Fill;
            layoutControlLicenseRequest.Location = new Point(0, 0);
            layoutControlLicenseRequest.Margin = new Padding(4, 5, 4, 5);
            layoutControlLicenseRequest.Name = "layoutControlLicenseRequest";
            layoutControlLicenseRequest.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(752, 258, 250, 350);
            layoutControlLicenseRequest.Root = layoutControlGroup1;
            layoutControlLicenseRequest.Size = new Size(759, 1007);
            layoutControlLicenseRequest.TabIndex = 0;
            layoutControlLicenseRequest.Text = "layoutControl1";
            // 
            // textEditOrt
            // 
            textEditOrt.Location = new Point(318, 258);
            textEditOrt.Margin = new Padding(4, 5, 4, 5);
            textEditOrt.Name = "textEditOrt";
            textEditOrt.Size = new Size(374, 44);
            textEditOrt.StyleController = layoutControlLicenseRequest;
            textEditOrt.TabIndex = 23;
            textEditOrt.KeyDown += new KeyEventHandler(textEditKeyEnter_KeyDown);
            // 
            // textEditPLZ
            // 
            textEditPLZ.Location = new Point(207, 258);
            textEditPLZ.Margin = new Padding(4, 5, 4, 5);
            textEditPLZ.Name = "textEditPLZ";
            textEditPLZ.Size = new Size(103, 44);
            textEditPLZ.StyleController = layoutControlLicenseRequest;
            textEditPLZ.TabIndex = 22;
            textEditPLZ.KeyDown += new KeyEventHandler(textEditKeyEnter_KeyDown);
            // 
            // textEditStrasse
            // 
            textEditStrasse.Location = new Point(207, 204);
            textEditStrasse.Margin = new Padding(4, 5, 4, 5);
            textEditStrasse.Name = "textEditStrasse";
            textEditStrasse.Size = new Size(485, 44);
            textEditStrasse.StyleController = layoutControlLicenseRequest;
            textEditStrasse.TabIndex = 21;
            textEditStrasse.KeyDown += new KeyEventHandler(textEditKeyEnter_KeyDown);
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new Point(385, 918);
            simpleButtonCancel.Margin = new Padding(4, 5, 4, 5);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new Size(329, 34);
            simpleButtonCancel.StyleController = layoutControlLicenseRequest;
            simpleButtonCancel.TabIndex = 17;
            simpleButtonCancel.Text = "Abbrechen";
            simpleButtonCancel.Click += new EventHandler(simpleButtonCancel_Click);
            // 
            // textEditRechnerID
            // 
            textEditRechnerID.Enabled = false;
            textEditRechnerID.Location = new Point(207, 670);
            textEditRechnerID.Margin = new Padding(4, 5, 4, 5);
            textEditRechnerID.Name = "textEditRechnerID";
            textEditRechnerID.Properties.ReadOnly = true;
            textEditRechnerID.Size = new Size(291, 44);
            textEditRechnerID.StyleController = layoutControlLicenseRequest;
            textEditRechnerID.TabIndex = 11;
            // 
            // textEditRechnerName
            // 
            textEditRechnerName.Enabled = false;
            textEditRechnerName.Location = new Point(207, 724);
            textEditRechnerName.Margin = new Padding(4, 5, 4, 5);
            textEditRechnerName.Name = "textEditRechnerName";
            textEditRechnerName.Properties.ReadOnly = true;
            textEditRechnerName.Size = new Size(485, 44);
            textEditRechnerName.StyleController = layoutControlLicenseRequest;
            textEditRechnerName.TabIndex = 10;
            // 
            // textEditAnwender
            // 
            textEditAnwender.Enabled = false;
            textEditAnwender.Location = new Point(207, 616);
            textEditAnwender.Margin = new Padding(4, 5, 4, 5);
            textEditAnwender.Name = "textEditAnwender";
            textEditAnwender.Properties.ReadOnly = true;
            textEditAnwender.Size = new Size(485, 44);
            textEditAnwender.StyleController = layoutControlLicenseRequest;
            textEditAnwender.TabIndex = 9;
            // 
            // textEditName
            // 
            textEditName.Location = new Point(207, 366);
            textEditName.Margin = new Padding(4, 5, 4, 5);
            textEditName.Name = "textEditName";
            textEditName.Size = new Size(485, 44);
            textEditName.StyleController = layoutControlLicenseRequest;
            textEditName.TabIndex = 8;
            textEditName.TextChanged += new EventHandler(controls_TextChanged);
            textEditName.KeyDown += new KeyEventHandler(textEditKeyEnter_KeyDown);
            // 
            // simpleButtonAnfordern
            // 
            simpleButtonAnfordern.Location = new Point(45, 918);
            simpleButtonAnfordern.Margin = new Padding(4, 5, 4, 5);
            simpleButtonAnfordern.Name = "simpleButtonAnfordern";
            simpleButtonAnfordern.Size = new Size(332, 34);
            simpleButtonAnfordern.StyleController = layoutControlLicenseRequest;
            simpleButtonAnfordern.TabIndex = 16;
            simpleButtonAnfordern.Text = "Anfordern";
            simpleButtonAnfordern.Click += new EventHandler(simpleButtonAnfordern_Click);
            // 
            // textEditEmail
            // 
            textEditEmail.Location = new Point(207, 420);
            textEditEmail.Margin = new Padding(4, 5, 4, 5);
            textEditEmail.Name = "textEditEmail";
            textEditEmail.Size = new Size(485, 44);
            textEditEmail.StyleController = layoutControlLicenseRequest;
            textEditEmail.TabIndex = 7;
            textEditEmail.TextChanged += new EventHandler(controls_TextChanged);
            textEditEmail.KeyDown += new KeyEventHandler(textEditKeyEnter_KeyDown);
            // 
            // textEditFirma
            // 
            textEditFirma.Location = new Point(207, 150);
            textEditFirma.Margin = new Padding(4, 5, 4, 5);
            textEditFirma.Name = "textEditFirma";
            textEditFirma.Size = new Size(485, 44);
            textEditFirma.StyleController = layoutControlLicenseRequest;
            textEditFirma.TabIndex = 6;
            textEditFirma.TextChanged += new EventHandler(controls_TextChanged);
            textEditFirma.KeyDown += new KeyEventHandler(textEditKeyEnter_KeyDown);
            // 
            // comboBoxEditAnrede
            // 
            comboBoxEditAnrede.EditValue = "Herr";
            comboBoxEditAnrede.Location = new Point(207, 312);
            comboBoxEditAnrede.Margin = new Padding(4, 5, 4, 5);
            comboBoxEditAnrede.Name = "comboBoxEditAnrede";
            comboBoxEditAnrede.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditAnrede.Properties.Items.AddRange(new object[] { "Herr", "Frau" });
            comboBoxEditAnrede.Size = new Size(485, 44);
            comboBoxEditAnrede.StyleController = layoutControlLicenseRequest;
            comboBoxEditAnrede.TabIndex = 5;
            comboBoxEditAnrede.TextChanged += new EventHandler(controls_TextChanged);
            comboBoxEditAnrede.KeyDown += new KeyEventHandler(textEditKeyEnter_KeyDown);
            // 
            // textEditTelefon
            // 
            textEditTelefon.Location = new Point(207, 474);
            textEditTelefon.Margin = new Padding(4, 5, 4, 5);
            textEditTelefon.Name = "textEditTelefon";
            textEditTelefon.Size = new Size(485, 44);
            textEditTelefon.StyleController = layoutControlLicenseRequest;
            textEditTelefon.TabIndex = 4;
            textEditTelefon.TextChanged += new EventHandler(controls_TextChanged);
            textEditTelefon.KeyDown += new KeyEventHandler(textEditKeyEnter_KeyDown);
            // 
            // simpleButtonCopyRechnerID
            // 
            simpleButtonCopyRechnerID.Location = new Point(506, 670);
            simpleButtonCopyRechnerID.Margin = new Padding(4, 5, 4, 5);
            simpleButtonCopyRechnerID.Name = "simpleButtonCopyRechnerID";
            simpleButtonCopyRechnerID.Size = new Size(186, 34);
            simpleButtonCopyRechnerID.StyleController = layoutControlLicenseRequest;
            simpleButtonCopyRechnerID.TabIndex = 13;
            simpleButtonCopyRechnerID.Text = "Rechner-ID kopieren";
            simpleButtonCopyRechnerID.Click += new EventHandler(simpleButtonCopyRechnerID_Click);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "Root";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlGroupLizenzanforderung });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new Size(759, 1007);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupLizenzanforderung
            // 
            layoutControlGroupLizenzanforderung.CustomizationFormText = "Lizenzanforderung";
            layoutControlGroupLizenzanforderung.Items.AddRange(new BaseLayoutItem[] { layoutControlGroupPerson, layoutControlGroupPCData, layoutControlItem4, simpleSeparator1, layoutControlItem5, emptySpaceItem1 });
            layoutControlGroupLizenzanforderung.Location = new Point(0, 0);
            layoutControlGroupLizenzanforderung.Name = "layoutControlGroupLizenzanforderung";
            layoutControlGroupLizenzanforderung.Size = new Size(721, 961);
            layoutControlGroupLizenzanforderung.Text = "Lizenzanforderung";
            // 
            // layoutControlGroupPerson
            // 
            layoutControlGroupPerson.CustomizationFormText = "Person";
            layoutControlGroupPerson.Items.AddRange(new BaseLayoutItem[] { layoutControlItemFirma, layoutControlItemName, layoutControlItemEmail, layoutControlItemAnrede, Telefon, lc_textEditStrasse, lc_textEditPLZ, lc_textEditOrt });
            layoutControlGroupPerson.Location = new Point(0, 0);
            layoutControlGroupPerson.Name = "layoutControlGroupPerson";
            layoutControlGroupPerson.Size = new Size(677, 466);
            layoutControlGroupPerson.Text = "Angaben zur Person";
            // 
            // layoutControlItemFirma
            // 
            layoutControlItemFirma.Control = textEditFirma;
            layoutControlItemFirma.CustomizationFormText = "Firma";
            layoutControlItemFirma.Location = new Point(0, 0);
            layoutControlItemFirma.Name = "layoutControlItemFirma";
            layoutControlItemFirma.Size = new Size(633, 54);
            layoutControlItemFirma.Text = "Firma*";
            layoutControlItemFirma.TextSize = new Size(117, 25);
            // 
            // layoutControlItemName
            // 
            layoutControlItemName.Control = textEditName;
            layoutControlItemName.CustomizationFormText = "Name";
            layoutControlItemName.Location = new Point(0, 216);
            layoutControlItemName.Name = "layoutControlItemName";
            layoutControlItemName.Size = new Size(633, 54);
            layoutControlItemName.Text = "Name*";
            layoutControlItemName.TextSize = new Size(117, 25);
            // 
            // layoutControlItemEmail
            // 
            layoutControlItemEmail.Control = textEditEmail;
            layoutControlItemEmail.CustomizationFormText = "E-Mail";
            layoutControlItemEmail.Location = new Point(0, 270);
            layoutControlItemEmail.Name = "layoutControlItemEmail";
            layoutControlItemEmail.Size = new Size(633, 54);
            layoutControlItemEmail.Text = "E-Mail*";
            layoutControlItemEmail.TextSize = new Size(117, 25);
            // 
            // layoutControlItemAnrede
            // 
            layoutControlItemAnrede.Control = comboBoxEditAnrede;
            layoutControlItemAnrede.CustomizationFormText = "Anrede";
            layoutControlItemAnrede.Location = new Point(0, 162);
            layoutControlItemAnrede.Name = "layoutControlItemAnrede";
            layoutControlItemAnrede.Size = new Size(633, 54);
            layoutControlItemAnrede.Text = "Anrede*";
            layoutControlItemAnrede.TextSize = new Size(117, 25);
            // 
            // Telefon
            // 
            Telefon.Control = textEditTelefon;
            Telefon.CustomizationFormText = "Telefon";
            Telefon.Location = new Point(0, 324);
            Telefon.Name = "Telefon";
            Telefon.Size = new Size(633, 54);
            Telefon.Text = "Telefon*";
            Telefon.TextSize = new Size(117, 25);
            // 
            // lc_textEditStrasse
            // 
            lc_textEditStrasse.Control = textEditStrasse;
            lc_textEditStrasse.CustomizationFormText = "Straße";
            lc_textEditStrasse.Location = new Point(0, 54);
            lc_textEditStrasse.Name = "lc_textEditStrasse";
            lc_textEditStrasse.Size = new Size(633, 54);
            lc_textEditStrasse.Text = "Straße";
            lc_textEditStrasse.TextSize = new Size(117, 25);
            // 
            // lc_textEditPLZ
            // 
            lc_textEditPLZ.Control = textEditPLZ;
            lc_textEditPLZ.CustomizationFormText = "PLZ / Ort";
            lc_textEditPLZ.Location = new Point(0, 108);
            lc_textEditPLZ.Name = "lc_textEditPLZ";
            lc_textEditPLZ.Size = new Size(251, 54);
            lc_textEditPLZ.Text = "PLZ / Ort";
            lc_textEditPLZ.TextSize = new Size(117, 25);
            // 
            // lc_textEditOrt
            // 
            lc_textEditOrt.Control = textEditOrt;
            lc_textEditOrt.CustomizationFormText = "Ort";
            lc_textEditOrt.Location = new Point(251, 108);
            lc_textEditOrt.Name = "lc_textEditOrt";
            lc_textEditOrt.Size = new Size(382, 54);
            lc_textEditOrt.Text = "Ort";
            lc_textEditOrt.TextSize = new Size(0, 0);
            lc_textEditOrt.TextVisible = false;
            // 
            // layoutControlGroupPCData
            // 
            layoutControlGroupPCData.CustomizationFormText = "Rechnerdaten";
            layoutControlGroupPCData.Items.AddRange(new BaseLayoutItem[] { layoutControlItemAnwender, layoutControlItem2, layoutControlItemRechnerID, layoutControlItemRechnerName });
            layoutControlGroupPCData.Location = new Point(0, 466);
            layoutControlGroupPCData.Name = "layoutControlGroupPCData";
            layoutControlGroupPCData.Size = new Size(677, 250);
            layoutControlGroupPCData.Text = "Rechnerdaten";
            // 
            // layoutControlItemAnwender
            // 
            layoutControlItemAnwender.Control = textEditAnwender;
            layoutControlItemAnwender.CustomizationFormText = "Anwender";
            layoutControlItemAnwender.Location = new Point(0, 0);
            layoutControlItemAnwender.Name = "layoutControlItemAnwender";
            layoutControlItemAnwender.Size = new Size(633, 54);
            layoutControlItemAnwender.Text = "Anwender";
            layoutControlItemAnwender.TextSize = new Size(117, 25);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = simpleButtonCopyRechnerID;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new Point(439, 54);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(194, 54);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItemRechnerID
            // 
            layoutControlItemRechnerID.Control = textEditRechnerID;
            layoutControlItemRechnerID.CustomizationFormText = "Rechner-ID";
            layoutControlItemRechnerID.Location = new Point(0, 54);
            layoutControlItemRechnerID.Name = "layoutControlItemRechnerID";
            layoutControlItemRechnerID.Size = new Size(439, 54);
            layoutControlItemRechnerID.Text = "Rechner-ID";
            layoutControlItemRechnerID.TextSize = new Size(117, 25);
            // 
            // layoutControlItemRechnerName
            // 
            layoutControlItemRechnerName.Control = textEditRechnerName;
            layoutControlItemRechnerName.CustomizationFormText = "Rechnername";
            layoutControlItemRechnerName.Location = new Point(0, 108);
            layoutControlItemRechnerName.Name = "layoutControlItemRechnerName";
            layoutControlItemRechnerName.Size = new Size(633, 54);
            layoutControlItemRechnerName.Text = "Rechnername";
            layoutControlItemRechnerName.TextSize = new Size(117, 25);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = simpleButtonAnfordern;
            layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            layoutControlItem4.Location = new Point(0, 829);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(340, 44);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            simpleSeparator1.AllowHotTrack = false;
            simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            simpleSeparator1.Location = new Point(0, 716);
            simpleSeparator1.Name = "simpleSeparator1";
            simpleSeparator1.Size = new Size(677, 1);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = simpleButtonCancel;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new Point(340, 829);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(337, 44);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // dxErrorProvider1
            // 
            dxErrorProvider1.ContainerControl = this;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 717);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(677, 112);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // XctrlLizanforderung
            // 
            AutoScaleDimensions = new SizeF(10F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControlLicenseRequest);
            Margin = new Padding(4, 5, 4, 5);
            Name = "XctrlLicenseRequest";
            Size = new Size(759, 1007);
            Load += new EventHandler(XctrlLicenseRequest_Load);
            ((ISupportInitialize)layoutControlLicenseRequest).EndInit();
            layoutControlLicenseRequest.ResumeLayout(false);
            ((ISupportInitialize)textEditOrt.Properties).EndInit();
            ((ISupportInitialize)textEditPLZ.Properties).EndInit();
            ((ISupportInitialize)textEditStrasse.Properties).EndInit();
            ((ISupportInitialize)textEditRechnerID.Properties).EndInit();
            ((ISupportInitialize)textEditRechnerName.Properties).EndInit();
            ((ISupportInitialize)textEditAnwender.Properties).EndInit();
            ((ISupportInitialize)textEditName.Properties).EndInit();
            ((ISupportInitialize)textEditEmail.Properties).EndInit();
            ((ISupportInitialize)textEditFirma.Properties).EndInit();
            ((ISupportInitialize)comboBoxEditAnrede.Properties).EndInit();
            ((ISupportInitialize)textEditTelefon.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlGroupLizenzanforderung).EndInit();
            ((ISupportInitialize)layoutControlGroupPerson).EndInit();
            ((ISupportInitialize)layoutControlItemFirma).EndInit();
            ((ISupportInitialize)layoutControlItemName).EndInit();
            ((ISupportInitialize)layoutControlItemEmail).EndInit();
            ((ISupportInitialize)layoutControlItemAnrede).EndInit();
            ((ISupportInitialize)Telefon).EndInit();
            ((ISupportInitialize)lc_textEditStrasse).EndInit();
            ((ISupportInitialize)lc_textEditPLZ).EndInit();
            ((ISupportInitialize)lc_textEditOrt).EndInit();
            ((ISupportInitialize)layoutControlGroupPCData).EndInit();
            ((ISupportInitialize)layoutControlItemAnwender).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItemRechnerID).EndInit();
            ((ISupportInitialize)layoutControlItemRechnerName).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)simpleSeparator1).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)dxErrorProvider1).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
