/*
 * Edits an MDeposVocs settings object in a modal dialog with three tabs: general paths, file
 * format and reference lists; the Elroro profile; and mail sending. The Voc setter points the
 * bindings at that object, sets the radio buttons from it and picks the profile. Most edits then
 * write straight into the same object, through data bindings or change handlers, and nothing here
 * reverts them on Cancel. Save rebuilds the Elroro instance when it is enabled and sets
 * DialogResult to OK. The web load hands the object to VocsISSLoader with two callbacks that
 * return to the UI thread through Invoke: one finishes the load and one asks for proxy
 * credentials.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Net;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Net.Mail;
using Microsoft.Exchange.WebServices.Data;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraSplashScreen;
using MDeposDoc.Forms;
using DevExpress.XtraPrinting.Native;
using System.IO;
using DevExpress.XtraEditors;
using BrisaFen;

namespace MDeposDoc
{
    /// <summary>
    /// Shown as a dialog: the caller assigns Voc, shows the form and reads DialogResult, which only
    /// btnSave_Click sets to OK.
    /// </summary>
    public class SettingsForm : XtraForm
    {
        /// <summary>
        /// Null until the Voc setter runs. The click and change handlers use it without a null
        /// check, so Voc must be assigned before the user can interact with the form.
        /// </summary>
        private MDeposVocs voc;

        /// <summary>
        /// Overrides several designer defaults. The designer selects tab 2 and leaves the ISS URL
        /// item and the extended Elroro group visible. Here the first tab is selected and both
        /// items are hidden until their toggle buttons are checked.
        /// </summary>
        public SettingsForm()
        {
            InitializeComponent();

            var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            lblVersion.Text = String.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);

            tcgMain.SelectedTabPageIndex = 0;

            var rule = new EmailValidationRule();
            rule.ErrorText = "Некорректный e-mail адрес";
            rule.ErrorType = ErrorType.Critical;
            // The provider runs in Auto mode, and edtEDOMail_EditValueChanged also forces a check,
            // so the error icon follows each edit of the EDO e-mail field.
            dxValidationProvider1.SetValidationRule(edtEDOMail, rule);

            lciISSUrl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lcgElroroExtended.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The instance is rebuilt only while the checkbox is on. With it off, any existing
            // Elroro is left untouched and only the bound UseElroro flag changes.
            if(cbUseElroro.Checked)
            {
                // Disposes any existing instance before creating a new one, so the settings never
                // hold two at once. If a profile is missing the method returns with Elroro left
                // null.
                using(voc.Elroro) { voc.Elroro = null; }
                if(cmbElroroProfiles.EditValue == null)
                {
                    XtraMessageBox.Show("Не выбран профиль Валидаты.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // DialogResult is not set on this path, so the dialog stays open for the user
                    // to pick a profile.
                    return;
                }
                // If the edit value is not an ElroroProfile, the `as` cast gives null and a null
                // profile name is stored.
                voc.ElroroProfile = (cmbElroroProfiles.EditValue as ElroroProfile)?.ProfileName;
                try
                {
                    voc.Elroro = new Elroro();
                }
                catch(Exception ex)
                {
                    XtraMessageBox.Show($"В настройках включено использование валидаты, но последняя не обнаружена в системе.\n\nСообщение об ошибке:\n{ex.Message}\n\nОпция будет изменена.", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    voc.Elroro = null;
                    // Turning the option off keeps the saved settings from asking for a component
                    // that failed to load. Saving still goes on to return OK.
                    voc.UseElroro = false;
                }
            }

            DialogResult = DialogResult.OK;
        }

        public MDeposVocs Voc
        {
            get { return voc; }
            set
            {
                voc = value;
                // All three list sources chain from this source: orgBindingSource reads
                // Organizers, secsBindingSource reads Secs of the current organizer row, and
                // membersBindingSource reads Members.
                vocBindingSource.DataSource = voc;
                // Mono drops the lists' data members while the source is only the designer's
                // type, so they are set again now that it holds the settings.
                orgBindingSource.DataMember = "Organizers";
                secsBindingSource.DataMember = "Secs";
                membersBindingSource.DataMember = "Members";

                // Any FilesFormat other than Text selects XML. Checking one radio in group 1
                // unchecks the other, and rbFileFormat_CheckedChanged writes the same value back
                // into voc.
                if(voc.FilesFormat == FilesFormat.Text)
                    rbFileFormatCSV.Checked = true;
                else
                    rbFileFormatXML.Checked = true;

                switch(voc.EmailTransport)
                {
                    case EmailType.Client:
                        rbMailClient.Checked = true;
                        break;
                    case EmailType.Exchange:
                        rbMailExchange.Checked = true;
                        break;
                    case EmailType.Smtp:
                        rbMailSmtp.Checked = true;
                        break;
                }

                // Checking a radio may leave its group state unchanged, for example when
                // rbMailClient is already checked by the designer and the transport is Client. The
                // explicit call sets the Exchange and SMTP groups' enabled state either way.
                updateMailRadios();

                // These bindings attach to this voc instance directly rather than through
                // vocBindingSource. Each control writes its value into the named property when it
                // validates.
                edtExchangeAddress.DataBindings.Add("Text", voc, "EmailExchangeSenderAddress");
                edtExchangeServer.DataBindings.Add("Text", voc, "EmailExchangeServer");
                edtExchangePassword.DataBindings.Add("Text", voc, "EmailExchangePassword");
                cbExchangeSaveInSent.DataBindings.Add("Checked", voc, "EmailExchangeSaveInSent");

                edtSmtpSenderAddress.DataBindings.Add("Text", voc, "EmailSmtpSenderAddress");
                edtSmtpAddress.DataBindings.Add("Text", voc, "EmailSmtpServer");
                // The spin editor limits the port to 1 through 65535 and starts at 25 until the
                // binding loads the stored value.
                edtSmtpPort.DataBindings.Add("Value", voc, "EmailSmtpPort");
                edtSmtpPassword.DataBindings.Add("Text", voc, "EmailSmtpPassword");
                cbSmtpSSL.DataBindings.Add("Checked", voc, "EmailSmtpUseSSL");

                edtSelfFirmId.DataBindings.Add("Text", voc, "SelfFirmId");

                // Both the Elroro tab and the mail tab are editable only when an Elroro instance
                // exists or MainForm.elroroDebug is set.
                lcgElroro.PageEnabled = (voc.Elroro != null || MainForm.elroroDebug);
                lcgMail.PageEnabled = (voc.Elroro != null || MainForm.elroroDebug);

                cmbElroroProfiles.Properties.DataSource = Elroro.Profiles;
                // Profile names match case-insensitively under the invariant culture, so a saved
                // name "main" selects a profile listed as "Main".
                var curprofile = Elroro.Profiles.FirstOrDefault(z => string.Compare(z.ProfileName, voc.ElroroProfile, StringComparison.InvariantCultureIgnoreCase) == 0);
                if(curprofile == null)
                {
                    // With no matching name, the profile at CurSelId is used if that index is
                    // below Count, otherwise the first one. For example, with 3 profiles and
                    // CurSelId 5, index 0 is chosen. An empty list leaves the combo empty.
                    if(Elroro.Profiles.Count > 0)
                        cmbElroroProfiles.EditValue = Elroro.Profiles.CurSelId < Elroro.Profiles.Count ? Elroro.Profiles[Elroro.Profiles.CurSelId] : Elroro.Profiles[0];
                    else
                        cmbElroroProfiles.EditValue = null;

                }
                else
                    cmbElroroProfiles.EditValue = curprofile;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void edtDefaultPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The chosen path goes into both the editor and voc.FilesPath, so voc holds it at once
            // instead of waiting for the binding to push it.
            if(fbd.ShowDialog() == DialogResult.OK)
            {
                edtDefaultPath.Text = fbd.SelectedPath;
                voc.FilesPath = fbd.SelectedPath;
                if(!Directory.Exists(voc.FilesPath))
                {
                    try
                    {
                        // A failed creation is ignored. The path stays stored even if the folder
                        // does not exist.
                        Directory.CreateDirectory(voc.FilesPath);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Validity is whatever the MailAddress constructor accepts. Null, empty and malformed
        /// strings all throw, and any exception yields false.
        /// </summary>
        private static bool isValidEmail(string email)
        {
            try
            {
                new MailAddress(email);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// dxValidationProvider1 calls Validate with the editor's value. A value that is not a
        /// string becomes null and fails.
        /// </summary>
        public class EmailValidationRule : ValidationRule
        {
            public override bool Validate(Control control, object value)
            {
                return isValidEmail(value as string);
            }
        }

        private void edtEDOMail_EditValueChanged(object sender, System.EventArgs e)
        {
            edtEDOMail.DoValidate();
        }

        /// <summary>
        /// The false and true calls must come in pairs. Each BeginDataUpdate on the three grid
        /// views needs a matching EndDataUpdate before those grids repaint with the loaded data.
        /// </summary>
        private void enableInterfaceForLoad(bool enable)
        {
            Enabled = enable;
            if(!enable)
            {
                viewMembers.BeginDataUpdate();
                viewOrgs.BeginDataUpdate();
                viewSecs.BeginDataUpdate();
            }
            else
            {
                viewMembers.EndDataUpdate();
                viewOrgs.EndDataUpdate();
                viewSecs.EndDataUpdate();
            }
        }

        /// <summary>
        /// The locals are captured by the credential callback, which fills them on the UI thread
        /// and then returns them as a tuple to the loader.
        /// </summary>
        private void btnLoadFromWeb_Click(object sender, EventArgs e)
        {
            string currentUser = "";
            string currentPassword = "";
            bool cancel = false;

            // The form stays disabled until the completion callback re-enables it. If that
            // callback never runs, the form stays locked.
            enableInterfaceForLoad(false);

            var issLoader = new VocsISSLoader();
            splashScreenManager1.ShowWaitForm();

            splashScreenManager1.SetWaitFormCaption("Подождите");
            splashScreenManager1.SetWaitFormDescription("Идет загрузка данных...");

            issLoader.Load(voc, voc.ISSUrl, (s, m) =>
            {
                // Invoke runs the delegate on the UI thread, so the completion callback can touch
                // controls from any thread. The form is re-enabled before any error box is shown.
                Invoke(new Action(() =>
                {
                    enableInterfaceForLoad(true);
                    splashScreenManager1.CloseWaitForm();
                }));
                if(!s)
                    Invoke(new Action(() =>
                    {
                        XtraMessageBox.Show($"Загрузка не удалась.\n\n{m}", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }));
            }, () =>
            {
                Invoke(new Action(() =>
                {
                    // The wait form is closed so the proxy dialog is not hidden behind it, and it
                    // is shown again once the dialog closes.
                    splashScreenManager1.CloseWaitForm();
                    using(var pcf = new ProxyCredentialsForm())
                    {
                        pcf.edtUser.Text = voc.ProxyUser;
                        pcf.cbStorePassword.Checked = voc.ProxyStorePassword;
                        if(voc.ProxyStorePassword)
                            pcf.edtPassword.Text = voc.ProxyPassword;

                        if(pcf.ShowDialog() == DialogResult.OK)
                        {
                            currentUser = pcf.edtUser.Text;
                            currentPassword = pcf.edtPassword.Text;
                            cancel = false;
                            voc.ProxyUser = pcf.edtUser.Text;
                            voc.ProxyStorePassword = pcf.cbStorePassword.Checked;
                            // Without "store password" the saved password is cleared. The typed
                            // password is still returned for this load through currentPassword.
                            voc.ProxyPassword = pcf.cbStorePassword.Checked ? pcf.edtPassword.Text : "";
                        }
                        else
                            cancel = true;
                    }
                    splashScreenManager1.ShowWaitForm();
                    splashScreenManager1.SetWaitFormCaption("Подождите");
                    splashScreenManager1.SetWaitFormDescription("Идет загрузка данных...");
                }));
                // Invoke is synchronous, so the dialog has closed and the captured values are set
                // by the time this tuple is built. cancel is true only when the dialog was not
                // confirmed with OK.
                return (currentUser, currentPassword, cancel);
            });
        }

        private void btnISSSettings_CheckedChanged(object sender, EventArgs e)
        {
            lciISSUrl.Visibility = btnISSSettings.Checked ?
                DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Applies XtraGridConfigurator to the form once it has loaded.
        /// </summary>
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            XtraGridConfigurator.ConfigureXtraGrid(this);
        }

        private void btnAddon_CheckedChanged(object sender, EventArgs e)
        {
            lcgElroroExtended.Visibility = btnAddon.Checked ?
                DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private void updateFilesFormat()
        {
            // Reads only the CSV radio: checked gives Text, and anything else gives Xml.
            voc.FilesFormat = rbFileFormatCSV.Checked ? FilesFormat.Text : FilesFormat.Xml;
        }

        private void rbFileFormat_CheckedChanged(object sender, EventArgs e)
        {
            updateFilesFormat();
        }

        /// <summary>
        /// The three checks are independent. During a switch, CheckedChanged fires for both the
        /// radio being unchecked and the one being checked, and the final call reflects the single
        /// checked radio. If none is checked, nothing changes.
        /// </summary>
        private void updateMailRadios()
        {
            if(rbMailClient.Checked)
            {
                lcgMailPropsExchange.Enabled = false;
                lcgMailPropsSmtp.Enabled = false;
                voc.EmailTransport = EmailType.Client;
            }
            if(rbMailExchange.Checked)
            {
                lcgMailPropsExchange.Enabled = true;
                lcgMailPropsSmtp.Enabled = false;
                voc.EmailTransport = EmailType.Exchange;
            }
            if(rbMailSmtp.Checked)
            {
                lcgMailPropsExchange.Enabled = false;
                lcgMailPropsSmtp.Enabled = true;
                voc.EmailTransport = EmailType.Smtp;
            }
        }

        private void rbMail_CheckedChanged(object sender, EventArgs e)
        {
            updateMailRadios();
        }

        private static bool redirectionUrlValidationCallback(string redirectionUrl)
        {
            // The default for the validation callback is to reject the URL.
            bool result = false;

            // The Uri constructor throws on a malformed string, and that exception reaches the
            // caller of the callback.
            var redirectionUri = new Uri(redirectionUrl);

            // Validate the contents of the redirection URL. In this simple validation
            // callback, the redirection URL is considered valid if it is using HTTPS
            // to encrypt the authentication credentials. 
            if(redirectionUri.Scheme == "https")
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Autodiscovery runs only while the server field is empty. With a server entered, the
        /// click builds the service and sets the callback but does nothing more.
        /// </summary>
        private void btnExchangeAutoDiscover_Click(object sender, EventArgs e)
        {
            var service = new ExchangeService(ExchangeVersion.Exchange2010_SP2, TimeZoneInfo.Local);
            // This replaces the process-wide certificate callback. From then on, HTTPS connections
            // in the process accept only certificates without policy errors, not just this
            // service.
            ServicePointManager.ServerCertificateValidationCallback = delegate (object q, X509Certificate w, X509Chain ex, SslPolicyErrors r)
            {
                return r == SslPolicyErrors.None;
            };
            // The sender address doubles as the user name for both the credentials and the
            // autodiscovery lookup.
            service.Credentials = new NetworkCredential(edtExchangeAddress.Text, edtExchangePassword.Text);

            if(string.IsNullOrEmpty(edtExchangeServer.Text))
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    service.AutodiscoverUrl(edtExchangeAddress.Text, redirectionUrlValidationCallback);
                    edtExchangeServer.Text = service.Url.ToString();
                    // The URL goes into both the text box and voc, so voc has it even if the
                    // editor's binding never pushes the new text.
                    voc.EmailExchangeServer = service.Url.ToString();
                }
                catch(Exception ex)
                {
                    XtraMessageBox.Show(this, "Ошибка подключения!\n\n" + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    // Restores the cursor whether autodiscovery succeeded or threw.
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void btnRestoreVisualSettings_Click(object sender, EventArgs e)
        {
            // Reset is refused while any MDI document is open.
            if(MainForm.MainFormInstance.MdiChildren.Length > 0)
            {
                XtraMessageBox.Show("Для того чтобы сбросить настройки, закройте, пожалуйста, все открытые документы.", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if(string.IsNullOrEmpty(DocFormBase.LayoutsPath))
                return;

            if(!Directory.Exists(DocFormBase.LayoutsPath))
                return;

            // Deletes every .xml file directly in the layouts folder, not in subfolders. ForEach
            // is the extension from the DevExpress native namespace imported above. An empty or
            // missing path was already skipped above.
            Directory.EnumerateFiles(DocFormBase.LayoutsPath, "*.xml").ForEach(z => File.Delete(z));
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the binding sources and the validation provider created with it, so
            // disposing it releases them along with the form.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Grid columns bind FirmId, FirmName and SecId on the list items, the
        /// INN editor's regex mask accepts exactly 10 or 12 digits, and the wait form closes after
        /// a 500 ms delay.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            edtSelfFirmId = new DevExpress.XtraEditors.TextEdit();
            lblVersion = new DevExpress.XtraEditors.LabelControl();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            rbFileFormatXML = new DevExpress.XtraEditors.CheckEdit();
            rbFileFormatCSV = new DevExpress.XtraEditors.CheckEdit();
            btnISSSettings = new DevExpress.XtraEditors.CheckButton();
            edtISSUrl = new DevExpress.XtraEditors.TextEdit();
            vocBindingSource = new System.Windows.Forms.BindingSource(components);
            btnLoadFromWeb = new DevExpress.XtraEditors.SimpleButton();
            edtDefaultPath = new DevExpress.XtraEditors.ButtonEdit();
            gcMembers = new DevExpress.XtraGrid.GridControl();
            membersBindingSource = new System.Windows.Forms.BindingSource(components);
            viewMembers = new DevExpress.XtraGrid.Views.Grid.GridView();
            colMemberFirmId = new DevExpress.XtraGrid.Columns.GridColumn();
            colMemberFirmName = new DevExpress.XtraGrid.Columns.GridColumn();
            gcSecs = new DevExpress.XtraGrid.GridControl();
            secsBindingSource = new System.Windows.Forms.BindingSource(components);
            orgBindingSource = new System.Windows.Forms.BindingSource(components);
            viewSecs = new DevExpress.XtraGrid.Views.Grid.GridView();
            colSecId = new DevExpress.XtraGrid.Columns.GridColumn();
            gcOrgs = new DevExpress.XtraGrid.GridControl();
            viewOrgs = new DevExpress.XtraGrid.Views.Grid.GridView();
            colOrgFirmId = new DevExpress.XtraGrid.Columns.GridColumn();
            colOrgFirmName = new DevExpress.XtraGrid.Columns.GridColumn();
            cbSmtpSSL = new DevExpress.XtraEditors.CheckEdit();
            edtSmtpSenderAddress = new System.Windows.Forms.TextBox();
            btnExchangeAutoDiscover = new DevExpress.XtraEditors.SimpleButton();
            cbExchangeSaveInSent = new DevExpress.XtraEditors.CheckEdit();
            edtExchangePassword = new DevExpress.XtraEditors.TextEdit();
            edtExchangeAddress = new DevExpress.XtraEditors.TextEdit();
            edtSmtpPort = new DevExpress.XtraEditors.SpinEdit();
            edtSmtpPassword = new DevExpress.XtraEditors.TextEdit();
            edtSmtpAddress = new DevExpress.XtraEditors.TextEdit();
            rbMailSmtp = new DevExpress.XtraEditors.CheckEdit();
            rbMailExchange = new DevExpress.XtraEditors.CheckEdit();
            rbMailClient = new DevExpress.XtraEditors.CheckEdit();
            edtExchangeServer = new DevExpress.XtraEditors.TextEdit();
            edtElroroExtUsage = new DevExpress.XtraEditors.TextEdit();
            edtElroroINN = new DevExpress.XtraEditors.TextEdit();
            btnAddon = new DevExpress.XtraEditors.CheckButton();
            edtEDOMail = new DevExpress.XtraEditors.TextEdit();
            cbUseElroro = new DevExpress.XtraEditors.CheckEdit();
            cmbElroroProfiles = new DevExpress.XtraEditors.LookUpEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            tcgMain = new DevExpress.XtraLayout.TabbedControlGroup();
            lcgCommon = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            lciOrganizers = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            lciSecs = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            lciMembers = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            lciISSUrl = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            lciSelfFirmId = new DevExpress.XtraLayout.LayoutControlItem();
            lcgElroro = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            cmbProfile = new DevExpress.XtraLayout.LayoutControlItem();
            lciEDOMail = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            lcgElroroExtended = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            lcgMail = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            lcgMailPropsExchange = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            lcgMailPropsSmtp = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            lciSmtpSSL = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            fbd = new System.Windows.Forms.FolderBrowserDialog();
            dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(components);
            splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), true, true);
            btnRestoreVisualSettings = new DevExpress.XtraEditors.SimpleButton();
            lciRestoreVisualSettings = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(edtSelfFirmId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbFileFormatXML.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbFileFormatCSV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtISSUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vocBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtDefaultPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(membersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(viewMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcSecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(orgBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(viewSecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcOrgs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(viewOrgs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbSmtpSSL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbExchangeSaveInSent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtExchangePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtExchangeAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtSmtpPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtSmtpPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtSmtpAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbMailSmtp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbMailExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rbMailClient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtExchangeServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtElroroExtUsage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtElroroINN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtEDOMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbUseElroro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cmbElroroProfiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciOrganizers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciSecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciISSUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciSelfFirmId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgElroro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cmbProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciEDOMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgElroroExtended)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgMailPropsExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgMailPropsSmtp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciSmtpSSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciRestoreVisualSettings)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(btnRestoreVisualSettings);
            layoutControl1.Controls.Add(edtSelfFirmId);
            layoutControl1.Controls.Add(lblVersion);
            layoutControl1.Controls.Add(btnCancel);
            layoutControl1.Controls.Add(btnSave);
            layoutControl1.Controls.Add(rbFileFormatXML);
            layoutControl1.Controls.Add(rbFileFormatCSV);
            layoutControl1.Controls.Add(btnISSSettings);
            layoutControl1.Controls.Add(edtISSUrl);
            layoutControl1.Controls.Add(btnLoadFromWeb);
            layoutControl1.Controls.Add(edtDefaultPath);
            layoutControl1.Controls.Add(gcMembers);
            layoutControl1.Controls.Add(gcSecs);
            layoutControl1.Controls.Add(gcOrgs);
            layoutControl1.Controls.Add(cbSmtpSSL);
            layoutControl1.Controls.Add(edtSmtpSenderAddress);
            layoutControl1.Controls.Add(btnExchangeAutoDiscover);
            layoutControl1.Controls.Add(cbExchangeSaveInSent);
            layoutControl1.Controls.Add(edtExchangePassword);
            layoutControl1.Controls.Add(edtExchangeAddress);
            layoutControl1.Controls.Add(edtSmtpPort);
            layoutControl1.Controls.Add(edtSmtpPassword);
            layoutControl1.Controls.Add(edtSmtpAddress);
            layoutControl1.Controls.Add(rbMailSmtp);
            layoutControl1.Controls.Add(rbMailExchange);
            layoutControl1.Controls.Add(rbMailClient);
            layoutControl1.Controls.Add(edtExchangeServer);
            layoutControl1.Controls.Add(edtElroroExtUsage);
            layoutControl1.Controls.Add(edtElroroINN);
            layoutControl1.Controls.Add(btnAddon);
            layoutControl1.Controls.Add(edtEDOMail);
            layoutControl1.Controls.Add(cbUseElroro);
            layoutControl1.Controls.Add(cmbElroroProfiles);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2083, 619, 512, 662);
            layoutControl1.OptionsView.UseParentAutoScaleFactor = true;
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(1228, 753);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // edtSelfFirmId
            // 
            edtSelfFirmId.Location = new System.Drawing.Point(282, 58);
            edtSelfFirmId.Name = "edtSelfFirmId";
            edtSelfFirmId.Properties.MaxLength = 12;
            edtSelfFirmId.Size = new System.Drawing.Size(212, 26);
            edtSelfFirmId.StyleController = layoutControl1;
            edtSelfFirmId.TabIndex = 36;
            // 
            // lblVersion
            // 
            lblVersion.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            lblVersion.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblVersion.Appearance.Options.UseForeColor = true;
            lblVersion.Location = new System.Drawing.Point(12, 722);
            lblVersion.Margin = new System.Windows.Forms.Padding(4);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(51, 19);
            lblVersion.StyleController = layoutControl1;
            lblVersion.TabIndex = 20;
            lblVersion.Text = "1.0.0.1";
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(1100, 707);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(116, 34);
            btnCancel.StyleController = layoutControl1;
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Отмена";
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(980, 707);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(116, 34);
            btnSave.StyleController = layoutControl1;
            btnSave.TabIndex = 6;
            btnSave.Text = "Сохранить";
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // rbFileFormatXML
            // 
            rbFileFormatXML.Location = new System.Drawing.Point(363, 124);
            rbFileFormatXML.Name = "rbFileFormatXML";
            rbFileFormatXML.Properties.Caption = "XML";
            rbFileFormatXML.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbFileFormatXML.Properties.RadioGroupIndex = 1;
            rbFileFormatXML.Size = new System.Drawing.Size(79, 23);
            rbFileFormatXML.StyleController = layoutControl1;
            rbFileFormatXML.TabIndex = 22;
            rbFileFormatXML.TabStop = false;
            rbFileFormatXML.CheckedChanged += new System.EventHandler(rbFileFormat_CheckedChanged);
            // 
            // rbFileFormatCSV
            // 
            rbFileFormatCSV.Location = new System.Drawing.Point(282, 124);
            rbFileFormatCSV.Name = "rbFileFormatCSV";
            rbFileFormatCSV.Properties.Caption = "CSV";
            rbFileFormatCSV.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbFileFormatCSV.Properties.RadioGroupIndex = 1;
            rbFileFormatCSV.Size = new System.Drawing.Size(77, 23);
            rbFileFormatCSV.StyleController = layoutControl1;
            rbFileFormatCSV.TabIndex = 21;
            rbFileFormatCSV.TabStop = false;
            rbFileFormatCSV.CheckedChanged += new System.EventHandler(rbFileFormat_CheckedChanged);
            // 
            // btnISSSettings
            // 
            btnISSSettings.AllowFocus = false;
            btnISSSettings.Image = MDeposDoc.Properties.Resources.arrowsRightDouble;
            btnISSSettings.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnISSSettings.Location = new System.Drawing.Point(251, 656);
            btnISSSettings.Margin = new System.Windows.Forms.Padding(4);
            btnISSSettings.Name = "btnISSSettings";
            btnISSSettings.Size = new System.Drawing.Size(28, 32);
            btnISSSettings.StyleController = layoutControl1;
            btnISSSettings.TabIndex = 16;
            btnISSSettings.CheckedChanged += new System.EventHandler(btnISSSettings_CheckedChanged);
            // 
            // edtISSUrl
            // 
            edtISSUrl.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", vocBindingSource, "ISSUrl", true));
            edtISSUrl.EditValue = "http://www.beta.iss.example/iss/settings/mdepos";
            edtISSUrl.Location = new System.Drawing.Point(367, 656);
            edtISSUrl.Margin = new System.Windows.Forms.Padding(4);
            edtISSUrl.Name = "edtISSUrl";
            edtISSUrl.Size = new System.Drawing.Size(836, 26);
            edtISSUrl.StyleController = layoutControl1;
            edtISSUrl.TabIndex = 15;
            // 
            // vocBindingSource
            // 
            vocBindingSource.DataSource = typeof(MDeposVocs);
            // 
            // btnLoadFromWeb
            // 
            btnLoadFromWeb.Location = new System.Drawing.Point(25, 656);
            btnLoadFromWeb.Margin = new System.Windows.Forms.Padding(4);
            btnLoadFromWeb.Name = "btnLoadFromWeb";
            btnLoadFromWeb.Size = new System.Drawing.Size(216, 34);
            btnLoadFromWeb.StyleController = layoutControl1;
            btnLoadFromWeb.TabIndex = 14;
            btnLoadFromWeb.Text = "Обновить через интернет";
            btnLoadFromWeb.Click += new System.EventHandler(btnLoadFromWeb_Click);
            // 
            // edtDefaultPath
            // 
            edtDefaultPath.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", vocBindingSource, "FilesPath", true));
            edtDefaultPath.Location = new System.Drawing.Point(282, 94);
            edtDefaultPath.Margin = new System.Windows.Forms.Padding(4);
            edtDefaultPath.Name = "edtDefaultPath";
            edtDefaultPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            edtDefaultPath.Size = new System.Drawing.Size(921, 26);
            edtDefaultPath.StyleController = layoutControl1;
            edtDefaultPath.TabIndex = 9;
            edtDefaultPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(edtDefaultPath_ButtonClick);
            // 
            // gcMembers
            // 
            gcMembers.DataSource = membersBindingSource;
            gcMembers.EmbeddedNavigator.Buttons.First.Visible = false;
            gcMembers.EmbeddedNavigator.Buttons.Last.Visible = false;
            gcMembers.EmbeddedNavigator.Buttons.Next.Visible = false;
            gcMembers.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            gcMembers.EmbeddedNavigator.Buttons.Prev.Visible = false;
            gcMembers.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            gcMembers.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6);
            gcMembers.Location = new System.Drawing.Point(38, 461);
            gcMembers.MainView = viewMembers;
            gcMembers.Margin = new System.Windows.Forms.Padding(4);
            gcMembers.Name = "gcMembers";
            gcMembers.Size = new System.Drawing.Size(1152, 168);
            gcMembers.TabIndex = 8;
            gcMembers.UseEmbeddedNavigator = true;
            gcMembers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                viewMembers});
            // 
            // membersBindingSource
            // 
            membersBindingSource.DataMember = "Members";
            membersBindingSource.DataSource = vocBindingSource;
            // 
            // viewMembers
            // 
            viewMembers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colMemberFirmId,
                colMemberFirmName});
            viewMembers.GridControl = gcMembers;
            viewMembers.Name = "viewMembers";
            viewMembers.OptionsView.ShowGroupPanel = false;
            viewMembers.OptionsView.ShowIndicator = false;
            // 
            // colMemberFirmId
            // 
            colMemberFirmId.Caption = "Идентификатор участника";
            colMemberFirmId.FieldName = "FirmId";
            colMemberFirmId.Name = "colMemberFirmId";
            colMemberFirmId.Visible = true;
            colMemberFirmId.VisibleIndex = 0;
            colMemberFirmId.Width = 180;
            // 
            // colMemberFirmName
            // 
            colMemberFirmName.Caption = "Краткое наименование";
            colMemberFirmName.FieldName = "FirmName";
            colMemberFirmName.Name = "colMemberFirmName";
            colMemberFirmName.Visible = true;
            colMemberFirmName.VisibleIndex = 1;
            colMemberFirmName.Width = 599;
            // 
            // gcSecs
            // 
            gcSecs.DataSource = secsBindingSource;
            gcSecs.EmbeddedNavigator.Buttons.First.Visible = false;
            gcSecs.EmbeddedNavigator.Buttons.Last.Visible = false;
            gcSecs.EmbeddedNavigator.Buttons.Next.Visible = false;
            gcSecs.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            gcSecs.EmbeddedNavigator.Buttons.Prev.Visible = false;
            gcSecs.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            gcSecs.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            gcSecs.Location = new System.Drawing.Point(849, 192);
            gcSecs.MainView = viewSecs;
            gcSecs.Name = "gcSecs";
            gcSecs.Size = new System.Drawing.Size(341, 193);
            gcSecs.TabIndex = 5;
            gcSecs.UseEmbeddedNavigator = true;
            gcSecs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                viewSecs});
            // 
            // secsBindingSource
            // 
            secsBindingSource.DataMember = "Secs";
            secsBindingSource.DataSource = orgBindingSource;
            // 
            // orgBindingSource
            // 
            orgBindingSource.DataMember = "Organizers";
            orgBindingSource.DataSource = vocBindingSource;
            // 
            // viewSecs
            // 
            viewSecs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colSecId});
            viewSecs.GridControl = gcSecs;
            viewSecs.Name = "viewSecs";
            viewSecs.OptionsView.ShowGroupPanel = false;
            viewSecs.OptionsView.ShowIndicator = false;
            // 
            // colSecId
            // 
            colSecId.Caption = "Код инструмента";
            colSecId.FieldName = "SecId";
            colSecId.Name = "colSecId";
            colSecId.Visible = true;
            colSecId.VisibleIndex = 0;
            // 
            // gcOrgs
            // 
            gcOrgs.DataSource = orgBindingSource;
            gcOrgs.EmbeddedNavigator.Buttons.First.Visible = false;
            gcOrgs.EmbeddedNavigator.Buttons.Last.Visible = false;
            gcOrgs.EmbeddedNavigator.Buttons.Next.Visible = false;
            gcOrgs.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            gcOrgs.EmbeddedNavigator.Buttons.Prev.Visible = false;
            gcOrgs.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            gcOrgs.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            gcOrgs.Location = new System.Drawing.Point(38, 192);
            gcOrgs.MainView = viewOrgs;
            gcOrgs.Name = "gcOrgs";
            gcOrgs.Size = new System.Drawing.Size(781, 193);
            gcOrgs.TabIndex = 4;
            gcOrgs.UseEmbeddedNavigator = true;
            gcOrgs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                viewOrgs});
            // 
            // viewOrgs
            // 
            viewOrgs.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                colOrgFirmId,
                colOrgFirmName});
            viewOrgs.GridControl = gcOrgs;
            viewOrgs.Name = "viewOrgs";
            viewOrgs.OptionsDetail.EnableMasterViewMode = false;
            viewOrgs.OptionsDetail.ShowDetailTabs = false;
            viewOrgs.OptionsDetail.SmartDetailExpand = false;
            viewOrgs.OptionsView.ShowGroupPanel = false;
            viewOrgs.OptionsView.ShowIndicator = false;
            // 
            // colOrgFirmId
            // 
            colOrgFirmId.Caption = "Идентификатор организатора";
            colOrgFirmId.FieldName = "FirmId";
            colOrgFirmId.Name = "colOrgFirmId";
            colOrgFirmId.Visible = true;
            colOrgFirmId.VisibleIndex = 0;
            colOrgFirmId.Width = 180;
            // 
            // colOrgFirmName
            // 
            colOrgFirmName.Caption = "Краткое наименование";
            colOrgFirmName.FieldName = "FirmName";
            colOrgFirmName.Name = "colOrgFirmName";
            colOrgFirmName.Visible = true;
            colOrgFirmName.VisibleIndex = 1;
            colOrgFirmName.Width = 400;
            // 
            // cbSmtpSSL
            // 
            cbSmtpSSL.Location = new System.Drawing.Point(75, 476);
            cbSmtpSSL.Name = "cbSmtpSSL";
            cbSmtpSSL.Properties.Caption = "Подключаться через SSL";
            cbSmtpSSL.Size = new System.Drawing.Size(557, 23);
            cbSmtpSSL.StyleController = layoutControl1;
            cbSmtpSSL.TabIndex = 35;
            // 
            // edtSmtpSenderAddress
            // 
            edtSmtpSenderAddress.Location = new System.Drawing.Point(332, 342);
            edtSmtpSenderAddress.Name = "edtSmtpSenderAddress";
            edtSmtpSenderAddress.Size = new System.Drawing.Size(300, 30);
            edtSmtpSenderAddress.TabIndex = 34;
            // 
            // btnExchangeAutoDiscover
            // 
            btnExchangeAutoDiscover.Location = new System.Drawing.Point(418, 232);
            btnExchangeAutoDiscover.Name = "btnExchangeAutoDiscover";
            btnExchangeAutoDiscover.Size = new System.Drawing.Size(214, 32);
            btnExchangeAutoDiscover.StyleController = layoutControl1;
            btnExchangeAutoDiscover.TabIndex = 33;
            btnExchangeAutoDiscover.Text = "Автоопределение";
            btnExchangeAutoDiscover.Click += new System.EventHandler(btnExchangeAutoDiscover_Click);
            // 
            // cbExchangeSaveInSent
            // 
            cbExchangeSaveInSent.EditValue = true;
            cbExchangeSaveInSent.Location = new System.Drawing.Point(75, 268);
            cbExchangeSaveInSent.Name = "cbExchangeSaveInSent";
            cbExchangeSaveInSent.Properties.Caption = "Сохранять в отправленных";
            cbExchangeSaveInSent.Size = new System.Drawing.Size(557, 23);
            cbExchangeSaveInSent.StyleController = layoutControl1;
            cbExchangeSaveInSent.TabIndex = 32;
            // 
            // edtExchangePassword
            // 
            edtExchangePassword.Location = new System.Drawing.Point(332, 162);
            edtExchangePassword.Name = "edtExchangePassword";
            edtExchangePassword.Properties.Appearance.Font = new System.Drawing.Font("Wingdings", 8F);
            edtExchangePassword.Properties.Appearance.Options.UseFont = true;
            edtExchangePassword.Properties.PasswordChar = 'l';
            edtExchangePassword.Size = new System.Drawing.Size(300, 26);
            edtExchangePassword.StyleController = layoutControl1;
            edtExchangePassword.TabIndex = 31;
            // 
            // edtExchangeAddress
            // 
            edtExchangeAddress.Location = new System.Drawing.Point(332, 132);
            edtExchangeAddress.Name = "edtExchangeAddress";
            edtExchangeAddress.Size = new System.Drawing.Size(300, 26);
            edtExchangeAddress.StyleController = layoutControl1;
            edtExchangeAddress.TabIndex = 30;
            // 
            // edtSmtpPort
            // 
            edtSmtpPort.EditValue = new decimal(new int[] {
                25,
                0,
                0,
                0});
            edtSmtpPort.Location = new System.Drawing.Point(332, 446);
            edtSmtpPort.Name = "edtSmtpPort";
            edtSmtpPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            edtSmtpPort.Properties.MaxValue = new decimal(new int[] {
                65535,
                0,
                0,
                0});
            edtSmtpPort.Properties.MinValue = new decimal(new int[] {
                1,
                0,
                0,
                0});
            edtSmtpPort.Size = new System.Drawing.Size(300, 26);
            edtSmtpPort.StyleController = layoutControl1;
            edtSmtpPort.TabIndex = 28;
            // 
            // edtSmtpPassword
            // 
            edtSmtpPassword.Location = new System.Drawing.Point(332, 376);
            edtSmtpPassword.Name = "edtSmtpPassword";
            edtSmtpPassword.Properties.Appearance.Font = new System.Drawing.Font("Wingdings", 8F);
            edtSmtpPassword.Properties.Appearance.Options.UseFont = true;
            edtSmtpPassword.Properties.PasswordChar = 'l';
            edtSmtpPassword.Size = new System.Drawing.Size(300, 26);
            edtSmtpPassword.StyleController = layoutControl1;
            edtSmtpPassword.TabIndex = 27;
            // 
            // edtSmtpAddress
            // 
            edtSmtpAddress.Location = new System.Drawing.Point(332, 416);
            edtSmtpAddress.Name = "edtSmtpAddress";
            edtSmtpAddress.Size = new System.Drawing.Size(300, 26);
            edtSmtpAddress.StyleController = layoutControl1;
            edtSmtpAddress.TabIndex = 26;
            // 
            // rbMailSmtp
            // 
            rbMailSmtp.Location = new System.Drawing.Point(25, 315);
            rbMailSmtp.Name = "rbMailSmtp";
            rbMailSmtp.Properties.Caption = "Через SMTP";
            rbMailSmtp.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbMailSmtp.Properties.RadioGroupIndex = 2;
            rbMailSmtp.Size = new System.Drawing.Size(1178, 23);
            rbMailSmtp.StyleController = layoutControl1;
            rbMailSmtp.TabIndex = 25;
            rbMailSmtp.TabStop = false;
            rbMailSmtp.CheckedChanged += new System.EventHandler(rbMail_CheckedChanged);
            // 
            // rbMailExchange
            // 
            rbMailExchange.Location = new System.Drawing.Point(25, 105);
            rbMailExchange.Name = "rbMailExchange";
            rbMailExchange.Properties.Caption = "Через Microsoft Exchange";
            rbMailExchange.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbMailExchange.Properties.RadioGroupIndex = 2;
            rbMailExchange.Size = new System.Drawing.Size(1178, 23);
            rbMailExchange.StyleController = layoutControl1;
            rbMailExchange.TabIndex = 24;
            rbMailExchange.TabStop = false;
            rbMailExchange.CheckedChanged += new System.EventHandler(rbMail_CheckedChanged);
            // 
            // rbMailClient
            // 
            rbMailClient.EditValue = true;
            rbMailClient.Location = new System.Drawing.Point(25, 58);
            rbMailClient.Name = "rbMailClient";
            rbMailClient.Properties.Caption = "Средствами почтового клиента по умолчанию";
            rbMailClient.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            rbMailClient.Properties.RadioGroupIndex = 2;
            rbMailClient.Size = new System.Drawing.Size(1178, 23);
            rbMailClient.StyleController = layoutControl1;
            rbMailClient.TabIndex = 23;
            rbMailClient.CheckedChanged += new System.EventHandler(rbMail_CheckedChanged);
            // 
            // edtExchangeServer
            // 
            edtExchangeServer.Location = new System.Drawing.Point(332, 202);
            edtExchangeServer.Name = "edtExchangeServer";
            edtExchangeServer.Size = new System.Drawing.Size(300, 26);
            edtExchangeServer.StyleController = layoutControl1;
            edtExchangeServer.TabIndex = 29;
            // 
            // edtElroroExtUsage
            // 
            edtElroroExtUsage.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", vocBindingSource, "ElroroExtUsage", true));
            edtElroroExtUsage.Location = new System.Drawing.Point(295, 252);
            edtElroroExtUsage.Margin = new System.Windows.Forms.Padding(4);
            edtElroroExtUsage.Name = "edtElroroExtUsage";
            edtElroroExtUsage.Size = new System.Drawing.Size(316, 26);
            edtElroroExtUsage.StyleController = layoutControl1;
            edtElroroExtUsage.TabIndex = 19;
            // 
            // edtElroroINN
            // 
            edtElroroINN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", vocBindingSource, "ElroroINN", true));
            edtElroroINN.Location = new System.Drawing.Point(295, 222);
            edtElroroINN.Margin = new System.Windows.Forms.Padding(4);
            edtElroroINN.Name = "edtElroroINN";
            edtElroroINN.Properties.Mask.EditMask = "(\\d{10}|\\d{12})";
            edtElroroINN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            edtElroroINN.Properties.Mask.SaveLiteral = false;
            edtElroroINN.Properties.Mask.ShowPlaceHolders = false;
            edtElroroINN.Size = new System.Drawing.Size(316, 26);
            edtElroroINN.StyleController = layoutControl1;
            edtElroroINN.TabIndex = 17;
            // 
            // btnAddon
            // 
            btnAddon.Location = new System.Drawing.Point(889, 145);
            btnAddon.Margin = new System.Windows.Forms.Padding(4);
            btnAddon.Name = "btnAddon";
            btnAddon.Size = new System.Drawing.Size(314, 32);
            btnAddon.StyleController = layoutControl1;
            btnAddon.TabIndex = 13;
            btnAddon.Text = "Расширенные";
            btnAddon.CheckedChanged += new System.EventHandler(btnAddon_CheckedChanged);
            // 
            // edtEDOMail
            // 
            edtEDOMail.DataBindings.Add(new System.Windows.Forms.Binding("Text", vocBindingSource, "EDOEmail", true));
            edtEDOMail.Location = new System.Drawing.Point(282, 115);
            edtEDOMail.Margin = new System.Windows.Forms.Padding(4);
            edtEDOMail.Name = "edtEDOMail";
            edtEDOMail.Size = new System.Drawing.Size(222, 26);
            edtEDOMail.StyleController = layoutControl1;
            edtEDOMail.TabIndex = 12;
            edtEDOMail.EditValueChanged += new System.EventHandler(edtEDOMail_EditValueChanged);
            // 
            // cbUseElroro
            // 
            cbUseElroro.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", vocBindingSource, "UseElroro", true));
            cbUseElroro.Location = new System.Drawing.Point(25, 58);
            cbUseElroro.Margin = new System.Windows.Forms.Padding(4);
            cbUseElroro.Name = "cbUseElroro";
            cbUseElroro.Properties.Caption = "Использовать Валидату";
            cbUseElroro.Size = new System.Drawing.Size(1178, 23);
            cbUseElroro.StyleController = layoutControl1;
            cbUseElroro.TabIndex = 10;
            // 
            // cmbElroroProfiles
            // 
            cmbElroroProfiles.Location = new System.Drawing.Point(282, 85);
            cmbElroroProfiles.Margin = new System.Windows.Forms.Padding(4);
            cmbElroroProfiles.Name = "cmbElroroProfiles";
            cmbElroroProfiles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cmbElroroProfiles.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ProfileName", "Профиль")});
            cmbElroroProfiles.Properties.NullText = "";
            cmbElroroProfiles.Properties.PopupSizeable = false;
            cmbElroroProfiles.Properties.ShowFooter = false;
            cmbElroroProfiles.Properties.ShowHeader = false;
            cmbElroroProfiles.Properties.ShowLines = false;
            cmbElroroProfiles.Size = new System.Drawing.Size(222, 26);
            cmbElroroProfiles.StyleController = layoutControl1;
            cmbElroroProfiles.TabIndex = 11;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem3,
                emptySpaceItem1,
                layoutControlItem4,
                emptySpaceItem2,
                tcgMain,
                layoutControlItem12,
                lciRestoreVisualSettings});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
            layoutControlGroup1.Size = new System.Drawing.Size(1228, 753);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = btnSave;
            layoutControlItem3.Location = new System.Drawing.Point(968, 695);
            layoutControlItem3.MaxSize = new System.Drawing.Size(120, 38);
            layoutControlItem3.MinSize = new System.Drawing.Size(120, 38);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(120, 38);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(55, 695);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(610, 38);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = btnCancel;
            layoutControlItem4.Location = new System.Drawing.Point(1088, 695);
            layoutControlItem4.MaxSize = new System.Drawing.Size(120, 38);
            layoutControlItem4.MinSize = new System.Drawing.Size(120, 38);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(120, 38);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(918, 695);
            emptySpaceItem2.MaxSize = new System.Drawing.Size(50, 0);
            emptySpaceItem2.MinSize = new System.Drawing.Size(50, 10);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(50, 38);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // tcgMain
            // 
            tcgMain.Location = new System.Drawing.Point(0, 0);
            tcgMain.Name = "tcgMain";
            tcgMain.SelectedTabPage = lcgMail;
            tcgMain.SelectedTabPageIndex = 2;
            tcgMain.Size = new System.Drawing.Size(1208, 695);
            tcgMain.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                lcgCommon,
                lcgElroro,
                lcgMail});
            // 
            // lcgCommon
            // 
            lcgCommon.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem6,
                lciOrganizers,
                lciSecs,
                lciMembers,
                layoutControlItem9,
                emptySpaceItem6,
                lciISSUrl,
                layoutControlItem11,
                splitterItem1,
                layoutControlItem14,
                layoutControlItem15,
                emptySpaceItem8,
                emptySpaceItem15,
                lciSelfFirmId});
            lcgCommon.Location = new System.Drawing.Point(0, 0);
            lcgCommon.Name = "lcgCommon";
            lcgCommon.Size = new System.Drawing.Size(1182, 636);
            lcgCommon.Text = "Основные";
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = edtDefaultPath;
            layoutControlItem6.Location = new System.Drawing.Point(0, 36);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(1182, 30);
            layoutControlItem6.Text = "Путь к файлам";
            layoutControlItem6.TextSize = new System.Drawing.Size(252, 19);
            // 
            // lciOrganizers
            // 
            lciOrganizers.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem1});
            lciOrganizers.Location = new System.Drawing.Point(0, 93);
            lciOrganizers.Name = "lciOrganizers";
            lciOrganizers.OptionsItemText.TextToControlDistance = 5;
            lciOrganizers.Size = new System.Drawing.Size(811, 251);
            lciOrganizers.Text = "Организаторы";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gcOrgs;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(785, 197);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // lciSecs
            // 
            lciSecs.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem2});
            lciSecs.Location = new System.Drawing.Point(811, 93);
            lciSecs.Name = "lciSecs";
            lciSecs.OptionsItemText.TextToControlDistance = 5;
            lciSecs.Size = new System.Drawing.Size(371, 251);
            lciSecs.Tag = "";
            lciSecs.Text = "Инструменты";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gcSecs;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(345, 197);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // lciMembers
            // 
            lciMembers.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem5});
            lciMembers.Location = new System.Drawing.Point(0, 362);
            lciMembers.Name = "lciMembers";
            lciMembers.Size = new System.Drawing.Size(1182, 226);
            lciMembers.Text = "Участники";
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = gcMembers;
            layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(1156, 172);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = btnLoadFromWeb;
            layoutControlItem9.Location = new System.Drawing.Point(0, 598);
            layoutControlItem9.MaxSize = new System.Drawing.Size(220, 38);
            layoutControlItem9.MinSize = new System.Drawing.Size(220, 38);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(220, 38);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.AllowHotTrack = false;
            emptySpaceItem6.Location = new System.Drawing.Point(0, 588);
            emptySpaceItem6.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem6.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new System.Drawing.Size(1182, 10);
            emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciISSUrl
            // 
            lciISSUrl.Control = edtISSUrl;
            lciISSUrl.Location = new System.Drawing.Point(264, 598);
            lciISSUrl.Name = "lciISSUrl";
            lciISSUrl.Size = new System.Drawing.Size(918, 38);
            lciISSUrl.Text = "Адрес ISS";
            lciISSUrl.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            lciISSUrl.TextSize = new System.Drawing.Size(73, 19);
            lciISSUrl.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = btnISSSettings;
            layoutControlItem11.Location = new System.Drawing.Point(220, 598);
            layoutControlItem11.MaxSize = new System.Drawing.Size(44, 36);
            layoutControlItem11.MinSize = new System.Drawing.Size(44, 36);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 2, 2);
            layoutControlItem11.Size = new System.Drawing.Size(44, 38);
            layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(0, 344);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(1182, 18);
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = rbFileFormatCSV;
            layoutControlItem14.Location = new System.Drawing.Point(0, 66);
            layoutControlItem14.MaxSize = new System.Drawing.Size(338, 27);
            layoutControlItem14.MinSize = new System.Drawing.Size(338, 27);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(338, 27);
            layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem14.Text = "Формат файла по умолчанию";
            layoutControlItem14.TextSize = new System.Drawing.Size(252, 19);
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = rbFileFormatXML;
            layoutControlItem15.Location = new System.Drawing.Point(338, 66);
            layoutControlItem15.MaxSize = new System.Drawing.Size(83, 27);
            layoutControlItem15.MinSize = new System.Drawing.Size(83, 27);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(83, 27);
            layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            emptySpaceItem8.AllowHotTrack = false;
            emptySpaceItem8.Location = new System.Drawing.Point(421, 66);
            emptySpaceItem8.Name = "emptySpaceItem8";
            emptySpaceItem8.Size = new System.Drawing.Size(761, 27);
            emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem15
            // 
            emptySpaceItem15.AllowHotTrack = false;
            emptySpaceItem15.Location = new System.Drawing.Point(473, 0);
            emptySpaceItem15.Name = "emptySpaceItem15";
            emptySpaceItem15.Size = new System.Drawing.Size(709, 36);
            emptySpaceItem15.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciSelfFirmId
            // 
            lciSelfFirmId.Control = edtSelfFirmId;
            lciSelfFirmId.Location = new System.Drawing.Point(0, 0);
            lciSelfFirmId.Name = "lciSelfFirmId";
            lciSelfFirmId.Size = new System.Drawing.Size(473, 36);
            lciSelfFirmId.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 6);
            lciSelfFirmId.Text = "Собственный идентификатор";
            lciSelfFirmId.TextSize = new System.Drawing.Size(252, 19);
            // 
            // lcgElroro
            // 
            lcgElroro.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem7,
                cmbProfile,
                lciEDOMail,
                emptySpaceItem4,
                layoutControlItem8,
                emptySpaceItem3,
                simpleLabelItem1,
                lcgElroroExtended,
                emptySpaceItem7});
            lcgElroro.Location = new System.Drawing.Point(0, 0);
            lcgElroro.Name = "lcgElroro";
            lcgElroro.Size = new System.Drawing.Size(1182, 636);
            lcgElroro.Text = "Валидата";
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = cbUseElroro;
            layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(1182, 27);
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // cmbProfile
            // 
            cmbProfile.Control = cmbElroroProfiles;
            cmbProfile.Location = new System.Drawing.Point(0, 27);
            cmbProfile.Name = "cmbProfile";
            cmbProfile.Size = new System.Drawing.Size(483, 30);
            cmbProfile.Text = "Профиль валидаты";
            cmbProfile.TextSize = new System.Drawing.Size(252, 19);
            // 
            // lciEDOMail
            // 
            lciEDOMail.Control = edtEDOMail;
            lciEDOMail.Location = new System.Drawing.Point(0, 57);
            lciEDOMail.Name = "lciEDOMail";
            lciEDOMail.Size = new System.Drawing.Size(483, 30);
            lciEDOMail.Text = "E-mail адрес ЭДО";
            lciEDOMail.TextSize = new System.Drawing.Size(252, 19);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new System.Drawing.Point(483, 27);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(699, 30);
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = btnAddon;
            layoutControlItem8.Location = new System.Drawing.Point(864, 87);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(318, 36);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 87);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(864, 36);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem1
            // 
            simpleLabelItem1.AllowHotTrack = false;
            simpleLabelItem1.Location = new System.Drawing.Point(483, 57);
            simpleLabelItem1.Name = "simpleLabelItem1";
            simpleLabelItem1.OptionsToolTip.IconAllowHtmlString = DevExpress.Utils.DefaultBoolean.True;
            simpleLabelItem1.OptionsToolTip.IconImmediateToolTip = true;
            simpleLabelItem1.OptionsToolTip.IconToolTip = resources.GetString("resource.IconToolTip");
            simpleLabelItem1.OptionsToolTip.IconToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            simpleLabelItem1.OptionsToolTip.IconToolTipTitle = "Информация";
            simpleLabelItem1.Size = new System.Drawing.Size(699, 30);
            simpleLabelItem1.Text = " ";
            simpleLabelItem1.TextSize = new System.Drawing.Size(252, 19);
            // 
            // lcgElroroExtended
            // 
            lcgElroroExtended.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem10,
                emptySpaceItem5,
                layoutControlItem13});
            lcgElroroExtended.Location = new System.Drawing.Point(0, 123);
            lcgElroroExtended.Name = "lcgElroroExtended";
            lcgElroroExtended.Size = new System.Drawing.Size(1182, 114);
            lcgElroroExtended.Text = "Расширенные параметры Валидаты";
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = edtElroroINN;
            layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(577, 30);
            layoutControlItem10.Text = "ИНН ООО «Ромашка»";
            layoutControlItem10.TextSize = new System.Drawing.Size(252, 19);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.Location = new System.Drawing.Point(577, 0);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(579, 60);
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = edtElroroExtUsage;
            layoutControlItem13.Location = new System.Drawing.Point(0, 30);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(577, 30);
            layoutControlItem13.Text = "Расширенная область применения";
            layoutControlItem13.TextSize = new System.Drawing.Size(252, 19);
            // 
            // emptySpaceItem7
            // 
            emptySpaceItem7.AllowHotTrack = false;
            emptySpaceItem7.Location = new System.Drawing.Point(0, 237);
            emptySpaceItem7.Name = "emptySpaceItem7";
            emptySpaceItem7.Size = new System.Drawing.Size(1182, 399);
            emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgMail
            // 
            lcgMail.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem16,
                emptySpaceItem9,
                layoutControlItem17,
                layoutControlItem18,
                emptySpaceItem10,
                emptySpaceItem11,
                emptySpaceItem12,
                emptySpaceItem13,
                lcgMailPropsExchange,
                lcgMailPropsSmtp});
            lcgMail.Location = new System.Drawing.Point(0, 0);
            lcgMail.Name = "lcgMail";
            lcgMail.OptionsItemText.TextToControlDistance = 5;
            lcgMail.Size = new System.Drawing.Size(1182, 636);
            lcgMail.Text = "Отправка";
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = rbMailClient;
            layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(1182, 27);
            layoutControlItem16.StartNewLine = true;
            layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem16.TextVisible = false;
            // 
            // emptySpaceItem9
            // 
            emptySpaceItem9.AllowHotTrack = false;
            emptySpaceItem9.Location = new System.Drawing.Point(0, 445);
            emptySpaceItem9.Name = "emptySpaceItem9";
            emptySpaceItem9.Size = new System.Drawing.Size(1182, 191);
            emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = rbMailExchange;
            layoutControlItem17.Location = new System.Drawing.Point(0, 27);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(1182, 47);
            layoutControlItem17.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 20, 0);
            layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = rbMailSmtp;
            layoutControlItem18.Location = new System.Drawing.Point(0, 237);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(1182, 47);
            layoutControlItem18.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 20, 0);
            layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem18.TextVisible = false;
            // 
            // emptySpaceItem10
            // 
            emptySpaceItem10.AllowHotTrack = false;
            emptySpaceItem10.Location = new System.Drawing.Point(0, 284);
            emptySpaceItem10.MaxSize = new System.Drawing.Size(50, 0);
            emptySpaceItem10.MinSize = new System.Drawing.Size(50, 10);
            emptySpaceItem10.Name = "emptySpaceItem10";
            emptySpaceItem10.Size = new System.Drawing.Size(50, 161);
            emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem11
            // 
            emptySpaceItem11.AllowHotTrack = false;
            emptySpaceItem11.Location = new System.Drawing.Point(611, 284);
            emptySpaceItem11.Name = "emptySpaceItem11";
            emptySpaceItem11.Size = new System.Drawing.Size(571, 161);
            emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem12
            // 
            emptySpaceItem12.AllowHotTrack = false;
            emptySpaceItem12.Location = new System.Drawing.Point(0, 74);
            emptySpaceItem12.MaxSize = new System.Drawing.Size(50, 0);
            emptySpaceItem12.MinSize = new System.Drawing.Size(50, 10);
            emptySpaceItem12.Name = "emptySpaceItem12";
            emptySpaceItem12.Size = new System.Drawing.Size(50, 163);
            emptySpaceItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem13
            // 
            emptySpaceItem13.AllowHotTrack = false;
            emptySpaceItem13.Location = new System.Drawing.Point(611, 74);
            emptySpaceItem13.Name = "emptySpaceItem13";
            emptySpaceItem13.Size = new System.Drawing.Size(571, 163);
            emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgMailPropsExchange
            // 
            lcgMailPropsExchange.GroupBordersVisible = false;
            lcgMailPropsExchange.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem23,
                layoutControlItem22,
                emptySpaceItem14,
                layoutControlItem26,
                layoutControlItem25,
                layoutControlItem24});
            lcgMailPropsExchange.Location = new System.Drawing.Point(50, 74);
            lcgMailPropsExchange.Name = "lcgMailPropsExchange";
            lcgMailPropsExchange.OptionsItemText.TextToControlDistance = 5;
            lcgMailPropsExchange.Size = new System.Drawing.Size(561, 163);
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.Control = edtExchangeAddress;
            layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(561, 30);
            layoutControlItem23.Text = "Адрес отправителя";
            layoutControlItem23.TextSize = new System.Drawing.Size(252, 19);
            // 
            // layoutControlItem22
            // 
            layoutControlItem22.Control = edtExchangeServer;
            layoutControlItem22.Location = new System.Drawing.Point(0, 60);
            layoutControlItem22.Name = "layoutControlItem22";
            layoutControlItem22.Size = new System.Drawing.Size(561, 40);
            layoutControlItem22.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            layoutControlItem22.Text = "Адрес сервера";
            layoutControlItem22.TextSize = new System.Drawing.Size(252, 19);
            // 
            // emptySpaceItem14
            // 
            emptySpaceItem14.AllowHotTrack = false;
            emptySpaceItem14.Location = new System.Drawing.Point(0, 100);
            emptySpaceItem14.Name = "emptySpaceItem14";
            emptySpaceItem14.Size = new System.Drawing.Size(343, 36);
            emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem26
            // 
            layoutControlItem26.Control = btnExchangeAutoDiscover;
            layoutControlItem26.Location = new System.Drawing.Point(343, 100);
            layoutControlItem26.Name = "layoutControlItem26";
            layoutControlItem26.Size = new System.Drawing.Size(218, 36);
            layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            layoutControlItem25.Control = cbExchangeSaveInSent;
            layoutControlItem25.Location = new System.Drawing.Point(0, 136);
            layoutControlItem25.Name = "layoutControlItem25";
            layoutControlItem25.Size = new System.Drawing.Size(561, 27);
            layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            layoutControlItem24.Control = edtExchangePassword;
            layoutControlItem24.Location = new System.Drawing.Point(0, 30);
            layoutControlItem24.Name = "layoutControlItem24";
            layoutControlItem24.Size = new System.Drawing.Size(561, 30);
            layoutControlItem24.Text = "Пароль";
            layoutControlItem24.TextSize = new System.Drawing.Size(252, 19);
            // 
            // lcgMailPropsSmtp
            // 
            lcgMailPropsSmtp.GroupBordersVisible = false;
            lcgMailPropsSmtp.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem19,
                layoutControlItem21,
                layoutControlItem27,
                layoutControlItem20,
                lciSmtpSSL});
            lcgMailPropsSmtp.Location = new System.Drawing.Point(50, 284);
            lcgMailPropsSmtp.Name = "lcgMailPropsSmtp";
            lcgMailPropsSmtp.OptionsItemText.TextToControlDistance = 5;
            lcgMailPropsSmtp.Size = new System.Drawing.Size(561, 161);
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = edtSmtpAddress;
            layoutControlItem19.Location = new System.Drawing.Point(0, 64);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(561, 40);
            layoutControlItem19.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            layoutControlItem19.Text = "Адрес сервера";
            layoutControlItem19.TextSize = new System.Drawing.Size(252, 19);
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = edtSmtpPort;
            layoutControlItem21.Location = new System.Drawing.Point(0, 104);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(561, 30);
            layoutControlItem21.Text = "Порт";
            layoutControlItem21.TextSize = new System.Drawing.Size(252, 19);
            // 
            // layoutControlItem27
            // 
            layoutControlItem27.Control = edtSmtpSenderAddress;
            layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            layoutControlItem27.Name = "layoutControlItem27";
            layoutControlItem27.Size = new System.Drawing.Size(561, 34);
            layoutControlItem27.Text = "Адрес отправителя";
            layoutControlItem27.TextSize = new System.Drawing.Size(252, 19);
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = edtSmtpPassword;
            layoutControlItem20.Location = new System.Drawing.Point(0, 34);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(561, 30);
            layoutControlItem20.Text = "Пароль";
            layoutControlItem20.TextSize = new System.Drawing.Size(252, 19);
            // 
            // lciSmtpSSL
            // 
            lciSmtpSSL.Control = cbSmtpSSL;
            lciSmtpSSL.Location = new System.Drawing.Point(0, 134);
            lciSmtpSSL.Name = "lciSmtpSSL";
            lciSmtpSSL.Size = new System.Drawing.Size(561, 27);
            lciSmtpSSL.TextSize = new System.Drawing.Size(0, 0);
            lciSmtpSSL.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = lblVersion;
            layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            layoutControlItem12.Location = new System.Drawing.Point(0, 695);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(55, 38);
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            layoutControlItem12.TrimClientAreaToControl = false;
            // 
            // dxValidationProvider1
            // 
            dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // splashScreenManager1
            // 
            splashScreenManager1.ClosingDelay = 500;
            // 
            // btnRestoreVisualSettings
            // 
            btnRestoreVisualSettings.Location = new System.Drawing.Point(677, 707);
            btnRestoreVisualSettings.MinimumSize = new System.Drawing.Size(0, 34);
            btnRestoreVisualSettings.Name = "btnRestoreVisualSettings";
            btnRestoreVisualSettings.Size = new System.Drawing.Size(249, 34);
            btnRestoreVisualSettings.StyleController = layoutControl1;
            btnRestoreVisualSettings.TabIndex = 37;
            btnRestoreVisualSettings.Text = "Сбросить визуальные настройки";
            btnRestoreVisualSettings.Click += new System.EventHandler(btnRestoreVisualSettings_Click);
            // 
            // lciRestoreVisualSettings
            // 
            lciRestoreVisualSettings.Control = btnRestoreVisualSettings;
            lciRestoreVisualSettings.Location = new System.Drawing.Point(665, 695);
            lciRestoreVisualSettings.Name = "lciRestoreVisualSettings";
            lciRestoreVisualSettings.Size = new System.Drawing.Size(253, 38);
            lciRestoreVisualSettings.TextSize = new System.Drawing.Size(0, 0);
            lciRestoreVisualSettings.TextVisible = false;
            // 
            // SettingsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1228, 753);
            Controls.Add(layoutControl1);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "SettingsForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Настройка справочников";
            Load += new System.EventHandler(SettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(edtSelfFirmId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbFileFormatXML.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbFileFormatCSV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtISSUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(vocBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtDefaultPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(membersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(viewMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcSecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(orgBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(viewSecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcOrgs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(viewOrgs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbSmtpSSL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbExchangeSaveInSent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtExchangePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtExchangeAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtSmtpPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtSmtpPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtSmtpAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbMailSmtp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbMailExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rbMailClient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtExchangeServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtElroroExtUsage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtElroroINN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtEDOMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbUseElroro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cmbElroroProfiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciOrganizers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciSecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciISSUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciSelfFirmId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgElroro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cmbProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciEDOMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgElroroExtended)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgMailPropsExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgMailPropsSmtp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciSmtpSSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciRestoreVisualSettings)).EndInit();
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gcSecs;
        private DevExpress.XtraGrid.Views.Grid.GridView viewSecs;
        private DevExpress.XtraGrid.GridControl gcOrgs;
        private DevExpress.XtraGrid.Views.Grid.GridView viewOrgs;
        /// <summary>
        /// Bound to Organizers of vocBindingSource. Its current row drives secsBindingSource, so
        /// the instruments grid shows the selected organizer's Secs.
        /// </summary>
        private System.Windows.Forms.BindingSource orgBindingSource;
        /// <summary>
        /// The designer gives it the MDeposVocs type. The Voc setter replaces that with the live
        /// object.
        /// </summary>
        private System.Windows.Forms.BindingSource vocBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colSecId;
        private DevExpress.XtraGrid.Columns.GridColumn colOrgFirmId;
        private DevExpress.XtraGrid.Columns.GridColumn colOrgFirmName;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.GridControl gcMembers;
        private DevExpress.XtraGrid.Views.Grid.GridView viewMembers;
        /// <summary>
        /// Chained to orgBindingSource rather than vocBindingSource, so it follows the organizer
        /// grid's current row.
        /// </summary>
        private System.Windows.Forms.BindingSource secsBindingSource;
        private System.Windows.Forms.BindingSource membersBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colMemberFirmId;
        private DevExpress.XtraGrid.Columns.GridColumn colMemberFirmName;
        private DevExpress.XtraEditors.ButtonEdit edtDefaultPath;
        private System.Windows.Forms.FolderBrowserDialog fbd;
        private DevExpress.XtraLayout.TabbedControlGroup tcgMain;
        private DevExpress.XtraLayout.LayoutControlGroup lcgElroro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup lciMembers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup lciSecs;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup lciOrganizers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCommon;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckEdit cbUseElroro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem cmbProfile;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.LookUpEdit cmbElroroProfiles;
        /// <summary>
        /// Holds the e-mail rule registered in the constructor, and the only rule set up here.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.TextEdit edtEDOMail;
        private DevExpress.XtraLayout.LayoutControlItem lciEDOMail;
        private DevExpress.XtraEditors.CheckButton btnAddon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraEditors.TextEdit edtISSUrl;
        private DevExpress.XtraEditors.SimpleButton btnLoadFromWeb;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        /// <summary>
        /// Hidden from construction on. btnISSSettings_CheckedChanged shows it while that button is
        /// checked.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem lciISSUrl;
        private DevExpress.XtraEditors.CheckButton btnISSSettings;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        /// <summary>
        /// Created with the form as owner. btnLoadFromWeb_Click shows and closes its wait form
        /// around the load and the proxy prompt.
        /// </summary>
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraEditors.TextEdit edtElroroINN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Holds the INN and extended-usage editors. It is hidden until btnAddon is checked.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup lcgElroroExtended;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraEditors.TextEdit edtElroroExtUsage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.LabelControl lblVersion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit rbFileFormatXML;
        private DevExpress.XtraEditors.CheckEdit rbFileFormatCSV;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraEditors.SpinEdit edtSmtpPort;
        private DevExpress.XtraEditors.TextEdit edtSmtpPassword;
        private DevExpress.XtraEditors.TextEdit edtSmtpAddress;
        private DevExpress.XtraEditors.CheckEdit rbMailSmtp;
        private DevExpress.XtraEditors.CheckEdit rbMailExchange;
        private DevExpress.XtraEditors.CheckEdit rbMailClient;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraEditors.TextEdit edtExchangeAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraEditors.CheckEdit cbExchangeSaveInSent;
        private DevExpress.XtraEditors.TextEdit edtExchangePassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.SimpleButton btnExchangeAutoDiscover;
        private DevExpress.XtraEditors.TextEdit edtExchangeServer;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMailPropsExchange;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMailPropsSmtp;
        /// <summary>
        /// A plain WinForms TextBox, unlike the other mail editors. Its Text binding is added in
        /// the Voc setter.
        /// </summary>
        private System.Windows.Forms.TextBox edtSmtpSenderAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.CheckEdit cbSmtpSSL;
        private DevExpress.XtraLayout.LayoutControlItem lciSmtpSSL;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
        private DevExpress.XtraEditors.TextEdit edtSelfFirmId;
        private DevExpress.XtraLayout.LayoutControlItem lciSelfFirmId;
        private DevExpress.XtraEditors.SimpleButton btnRestoreVisualSettings;
        private DevExpress.XtraLayout.LayoutControlItem lciRestoreVisualSettings;
    }
}
