/*
 * The main window of a tabbed MDI document editor. It builds the "new document" popup and the
 * backstage recent-file tabs from DocumentFactory.Items, creates, opens and saves documents
 * through DocumentBase and their DocFormBase forms, and signs, encrypts and mails the active
 * document. Settings live in the static Vocs object, which the static constructor loads before any
 * instance exists. Window geometry, the MRU list, the default folder and the last firm id are
 * written back to it and persisted with Vocs.Save. Sign-and-send runs save, then signAndCrypt,
 * then sendFile in that order, and the XSD resources are gathered into the static Xsds list once
 * the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTabbedMdi;
using Microsoft.Exchange.WebServices.Data;
using MDeposDoc.Documents;
using MDeposDoc.Forms;
using System.Runtime.InteropServices;

namespace MDeposDoc
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        #region Fields

        /// <summary>
        /// True only while the constructor applies the stored geometry, so the SizeChanged and
        /// LocationChanged events raised then do not write those same values back through
        /// updateWindowParams.
        /// </summary>
        private readonly bool formCreating;
        /// <summary>
        /// Element 0 of GetCommandLineArgs is the program itself, so the Length check guards the
        /// index, and the first real argument must equal "/elroroDebug" exactly, case included. In
        /// this mode checkElroro leaves the ribbon group as designed, and signAndCrypt copies the
        /// file instead of signing it.
        /// </summary>
        internal static bool elroroDebug = Environment.GetCommandLineArgs().Length > 1 && Environment.GetCommandLineArgs()[1] == "/elroroDebug";
        /// <summary>
        /// initResources replaces this list on every call. Each entry keeps an open manifest
        /// resource stream, and the DocNo and Prefix of each entry come from the resource name.
        /// </summary>
        public static List<DocXsd> Xsds = new List<DocXsd>();

        /// <summary>
        /// Словарь типов документов для списка последних файлов
        /// </summary>
        private readonly Dictionary<string, DocumentFactoryItem> docTabs = new Dictionary<string, DocumentFactoryItem>();

        #endregion // Fields

        #region ctors

        public MainForm()
        {
            formCreating = true;
            InitializeComponent();
            // A negative saved coordinate is clamped to 0 on each axis so the window opens on
            // screen, for example (-8, 120) becomes (0, 120). The clamped point is also stored
            // back into Vocs.
            var pt = new Point(Vocs.WindowPosition.X < 0 ? 0 : Vocs.WindowPosition.X, Vocs.WindowPosition.Y < 0 ? 0 : Vocs.WindowPosition.Y);
            Vocs.WindowPosition = pt;
            Location = Vocs.WindowPosition;
            // A saved Minimized state is restored as Normal so the application never starts
            // minimized, and Size is applied after WindowState.
            WindowState = Vocs.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : Vocs.WindowState;
            Size = Vocs.WindowSize;
            // Failures while building the menu or the backstage are swallowed so the window still
            // opens. Those lists may then be empty or only partly filled.
            try
            {
                updateDocumentTypesMenu();
                refreshBackstage();
            }
            catch { }
            // From here on, size and location changes are recorded into Vocs.
            formCreating = false;
            // This is subscribed after the first refreshBackstage, and from then on every
            // OnMRUChanged on the current Vocs object rebuilds the recent lists.
            Vocs.OnMRUChanged += new System.EventHandler(Vocs_OnMRUChanged);
            try
            {
                checkElroro();
            }
            catch (Exception) { }
            XtraMessageBox.AllowHtmlText = true;
            // This is assigned as the last step, so MainFormInstance stays null until the first
            // form has finished constructing.
            MainFormInstance = this;
        }

        #endregion // ctors

        #region Properties

        public static MainForm MainFormInstance { get; private set; }

        #endregion // Properties

        #region BackStageView

        /// <summary>
        /// Обновление списка типов документов
        /// </summary>
        private void updateDocumentTypesMenu()
        {
            // The popup is cleared before the RecentItemControl check, so if the Open tab's first
            // child is not that control, the method returns with an empty "new" menu and no type
            // tabs.
            pmDocs.ItemLinks.Clear();
            if (!(bvtiOpen.ContentControl.Controls[0] is RecentItemControl bvOpen)) return;
            var panel = bvOpen.MainPanel;
            docTabs.Clear();
            // Factory items whose DocumentType has no DocumentAttribute are skipped in both
            // places. Every other item gets a popup button, whose Tag carries the item for
            // Bb_ItemClick, and a recent tab captioned from the attribute name.
            DocumentFactory.Items.ForEach(z =>
            {
                var da = z.DocumentType.GetCustomAttribute(typeof(DocumentAttribute)) as DocumentAttribute;
                if (da == null) return;

                var bb = new BarButtonItem
                {
                    Tag = z,
                    Caption = da.Name
                };
                bb.ItemClick += Bb_ItemClick;
                pmDocs.AddItem(bb);

                var rti = new RecentTabItem
                {
                    Caption = $"Последние \"{da.Name}\"",
                };
                // The caption is the key that refreshBackstage uses to find the factory item for a
                // tab. Two items with the same attribute Name produce the same caption, so Add
                // throws here, the constructor's catch swallows it, and the items after it are not
                // added.
                docTabs.Add(rti.Caption, z);
                panel.Items.Add(rti);
            });
        }

        /// <summary>
        /// Проверка доступности Валидата
        /// </summary>
        private void checkElroro()
        {
            // In debug mode the group keeps its designed visibility. Otherwise it is shown only
            // when UseElroro is set and Elroro is non-null.
            if (elroroDebug) return;
            rpbElroro.Visible = Vocs.UseElroro && Vocs.Elroro != null;
        }

        private void Bb_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The Tag is the DocumentFactoryItem that updateDocumentTypesMenu attached to the
            // button.
            newDoc(e.Item.Tag as DocumentFactoryItem);
        }

        private void Vocs_OnMRUChanged(object sender, EventArgs e)
        {
            refreshBackstage();
        }

        /// <summary>
        /// The tab's contents are replaced with one pinnable item per path, in the input order, and
        /// an empty sequence leaves the tab empty. The caption shows only the file name, while
        /// Description keeps the full path that Rpi_ItemClick opens.
        /// </summary>
        private void updateRecentTab(RecentTabItem tab, IEnumerable<string> files)
        {
            tab.TabPanel.Items.Clear();
            tab.TabPanel.Items.AddRange(files
                .Select(z =>
                {
                    var rpi = new RecentPinItem
                    {
                        Caption = Path.GetFileName(z),
                        Description = z,
                        PinButtonVisibility = RecentPinButtonVisibility.Always
                    };
                    rpi.ItemClick += Rpi_ItemClick;
                    return rpi;
                }).ToArray());
        }

        private void refreshBackstage()
        {
            // The general MRU tab is rebuilt first. The default-folder tab is rebuilt only when
            // the folder exists, otherwise its previous items stay.
            updateRecentTab(rtiRecent, Vocs.FilesMRU);
            if (System.IO.Directory.Exists(Vocs.FilesPath))
                updateRecentTab(rtiDefaultPath, System.IO.Directory.GetFiles(Vocs.FilesPath));
            if (!(bvtiOpen.ContentControl.Controls[0] is RecentItemControl bvOpen)) return;
            foreach (RecentTabItem t in bvOpen.MainPanel.Items)
            {
                if (!docTabs.TryGetValue(t.Caption, out DocumentFactoryItem dfi)) continue;
                // Each type tab lists only the MRU entries whose file name matches the type's
                // two-digit DocId. For example, DocId 5 gives the pattern \w*05_\d+_\d{6}.txt,
                // which "ABC05_12_123456.txt" matches, while names ending in ".xml" do not match
                // because the pattern requires "txt".
                updateRecentTab(t, Vocs.FilesMRU
                    .Where(z => !string.IsNullOrEmpty(z) && Regex.IsMatch(Path.GetFileName(z), @"\w*" + dfi.DocId.ToString("00") + "_\\d+_\\d{6}.txt")));
            }
        }

        private void Rpi_ItemClick(object sender, RecentItemEventArgs e)
        {
            if (!(e.Item is RecentPinItem rpi)) return;
            // When the file is missing, the user may remove it from the MRU, and the backstage
            // stays open either way.
            if (!File.Exists(rpi.Description))
            {
                if (XtraMessageBox.Show("Файл не найден\n\nУдалить из списка последних?", "Ошибка", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    Vocs.RemoveMRU(rpi.Description);
                }
                return;
            }
            openFile(rpi.Description);
            // The backstage is closed only after openFile returns, whether or not loading
            // succeeded.
            ribbon.HideApplicationButtonContentControl();
        }

        #endregion

        #region voc

        static MainForm()
        {
            // This runs once before MainForm is first used, so every instance and static member
            // shares one settings object. If Load throws, the type cannot be used at all.
            Vocs = MDeposVocs.Load();
        }

        public static MDeposVocs Vocs { get; set; }

        private void updateVocs()
        {
            // After settings change, each open document form rebuilds its firm lists, and children
            // that are not DocFormBase are ignored.
            foreach (var f in MdiChildren.OfType<DocFormBase>())
                f.updateFirmLists();
        }

        #endregion // voc

        #region Document handlers

        /// <summary>
        /// This is null when no child is active or the active child is not a DocFormBase, and
        /// ActiveDocument is then null too.
        /// </summary>
        public DocFormBase ActiveDocumentForm => ActiveMdiChild as DocFormBase;
        public DocumentBase ActiveDocument => ActiveDocumentForm?.Document;

        private void newDoc(DocumentFactoryItem itm)
        {
            // Both factory types are checked before anything is created, so a wrongly registered
            // item fails with an exception instead of a bad cast later.
            if (!typeof(DocumentBase).IsAssignableFrom(itm.DocumentType))
                throw new Exception("Invalid document type");
            if (!typeof(DocFormBase).IsAssignableFrom(itm.DocumentFormType))
                throw new Exception("Invalid form type");
            var d = itm.CreateDocument();
            if (d == null) throw new Exception("Failed to create document");
            // SelfFirmId wins when it is set. When it is empty, the firm from the last save is
            // used, which save() stores in LastFirmId.
            d.UserId = string.IsNullOrEmpty(Vocs.SelfFirmId) ? Vocs.LastFirmId : Vocs.SelfFirmId;
            d.FileNum = d.NewFileNum;
            // Activator calls the form constructor that takes the document, and throws
            // MissingMethodException if the form type has no such constructor.
            var f = Activator.CreateInstance(itm.DocumentFormType, d) as DocFormBase;
            if (f == null) throw new Exception("Failed to create form");
            d.FileName = d.GenFileName();
            // The tab caption is the generated name without extension, for example
            // "A05_1_123456.txt" gives "A05_1_123456".
            d.Caption = Path.GetFileNameWithoutExtension(d.FileName);
            f.MdiParent = this;
            f.Show();
        }

        private void save()
        {
            if (ActiveDocument == null)
                return;
            if (ActiveDocumentForm == null)
                return;
            // Pending editor values are committed first so the file contains what the user last
            // typed.
            ActiveDocumentForm.PostEdits();
            sfd.InitialDirectory = Vocs.FilesPath;
            sfd.RestoreDirectory = true;
            var extension = Vocs.FilesFormat == FilesFormat.Text ? "txt" : "xml";
            // The suggested name takes the configured format's extension. For example, with Xml
            // format "C:\d\A.txt" is offered as "A.xml" with FilterIndex 2, because index 1 is the
            // text filter and index 2 the XML filter in the dialog's filter string.
            sfd.FileName = Path.GetFileName(Path.ChangeExtension(ActiveDocument.FileName, extension));
            sfd.FilterIndex = (Vocs.FilesFormat == FilesFormat.Text ? 1 : 2);
            if (sfd.ShowDialog() != DialogResult.OK)
                return;
            // The comparison is an exact string match, so a path differing only in case or by a
            // trailing separator still counts as another folder and triggers the question.
            if (Path.GetDirectoryName(sfd.FileName) != Vocs.FilesPath)
            {
                if (XtraMessageBox.Show("Вы выбрали папку отличную от папки для документов по умолчанию.\r\n\r\n" +
                    "Использовать эту папку по умолчанию?", "Подтверждение", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Vocs.FilesPath = Path.GetDirectoryName(sfd.FileName);
                }
            }
            ActiveDocument.FileName = sfd.FileName;
            // The format follows the filter the user picked, not the extension typed. XSD
            // validation messages are forwarded to the form.
            ActiveDocument.Save(ActiveDocument.FileName, sfd.FilterIndex == 1 ? FilesFormat.Text : FilesFormat.Xml
                , s => { ActiveDocumentForm.SetXsdError(s); }
                );
            // These steps run only after a confirmed dialog: the file joins the MRU, its firm
            // becomes the default for new documents, and the settings are persisted.
            Vocs.AddMRU(ActiveDocument.FileName);
            Vocs.LastFirmId = ActiveDocument.UserId;
            Vocs.Save();
        }

        private void btnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            save();
        }

        private void openFile(string fileName)
        {
            // GetFileType chooses the factory item and format from the file. A null doctype means
            // the file is not recognised, and error holds the reason.
            var (doctype, format, error) = DocumentBase.GetFileType(fileName);
            var validationError = "";
            if (doctype == null)
            {
                XtraMessageBox.Show($"Некорректный документ\n\n{error}", "Ошибка", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            var d = doctype.CreateDocument();
            if (d == null) return;
            try
            {
                // A false result aborts without a message. Validation text arrives through the
                // callback and is shown on the form after it opens.
                if (!d.Load(fileName, format, s => { validationError = s; })) return;
            }
            catch (DocumentLoadException xe)
            {
                // CharStart and FieldStr mark the bad field within DocLine. The field is wrapped
                // in HTML-style tags so the message box, with AllowHtmlText enabled in the
                // constructor, shows it in bold red. Tabs are replaced so the column position
                // stays readable.
                var docStr = xe.DocLine.Substring(0, xe.CharStart);
                // For example, DocLine "A\tBC\tD" with CharStart 2 and FieldStr "BC" yields "A
                // <b><color=red>BC</color></b>  D".
                var lastdocstr = xe.DocLine.Substring(xe.CharStart + xe.FieldStr.Length);
                docStr = $"{docStr}<b><color=red>{xe.FieldStr}</color></b>{lastdocstr}".Replace("\t", "  ");
                XtraMessageBox.Show($"Некорректный документ\n\n{xe.Message}\n\n{docStr}\n\nСтрока: {xe.LineNo}. Столбец: {xe.ColNo}.", "Ошибка", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            catch (Exception xe)
            {
                XtraMessageBox.Show($"Некорректный документ\n\n{xe.Message}", "Ошибка", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            var f = Activator.CreateInstance(doctype.DocumentFormType, d) as DocFormBase;
            if (f == null) return;
            d.FileName = fileName;
            f.MdiParent = this;
            f.Show();
            // This is called after Show even when validationError is empty.
            f.SetXsdError(validationError);
            // Only files that loaded and opened are added to the MRU.
            Vocs.AddMRU(fileName);
        }

        private void btnLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            ofd.InitialDirectory = Vocs.FilesPath;
            // Filter index 1 is text and index 2 is XML, matching the designer's filter string.
            ofd.FilterIndex = Vocs.FilesFormat == FilesFormat.Text ? 1 : 2;
            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            openFile(ofd.FileName);
        }

        #endregion // Document handlers

        #region Vocs handlers

        /// <summary>
        /// Показывает диалоговое окно настроек
        /// </summary>
        private void bbFirmsVoc_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Settings are edited on a clone, so Cancel leaves Vocs untouched. If the clone is not
            // an MDeposVocs, the dialog never opens.
            if (!(Vocs.Clone() is MDeposVocs voc)) return;
            using (var f = new SettingsForm {Voc = voc})
            {
                if (f.ShowDialog() != DialogResult.OK) return;
                // The edited copy is cloned again into Vocs, with fresh defaults when that clone
                // fails, and then saved. Open forms and the ribbon group visibility are refreshed
                // afterwards.
                Vocs = voc.Clone() as MDeposVocs ?? new MDeposVocs();
                Vocs.Save();
                updateVocs();
                checkElroro();
            }
        }

        #endregion // Vocs handlers

        #region backstageview

        private void backstageViewControl1_Showing(object sender, EventArgs e)
        {
            // The lists are rebuilt every time the backstage opens, so the default-folder tab
            // reflects the files currently on disk.
            refreshBackstage();
        }

        #endregion // backstageview

        #region Window Settings
        private void updateWindowParams()
        {
            if (formCreating) return;
            // Bounds are stored only in the Normal state, so maximizing does not overwrite the
            // restore size and position. The state itself is always stored.
            if (WindowState == FormWindowState.Normal)
            {
                Vocs.WindowPosition = Location;
                Vocs.WindowSize = Size;
            }
            Vocs.WindowState = WindowState;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            updateWindowParams();
            // The final geometry is recorded before the settings are written to disk.
            Vocs.Save();
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            updateWindowParams();
        }

        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            updateWindowParams();
        }

        #endregion // Window Settings

        #region Resources

        private void initResources()
        {
            Xsds = new List<DocXsd>();
            // For assembly "MDeposDoc", the resource "MDeposDoc.Resources.XSD.Doc05.xsd" gives
            // Prefix "Doc" and DocNo 5. A name with no digits leaves group 2 empty, so Int32.Parse
            // throws FormatException and the exception leaves MainForm_Shown.
            var rex = new Regex($"{Assembly.GetExecutingAssembly().GetName().Name}\\.Resources\\.XSD\\.(\\D*)(\\d*)\\.xsd");
            Assembly.GetExecutingAssembly().GetManifestResourceNames()
                .Select(z => new {Name = z, Rex = rex.Match(z)})
                .Where(z => z.Rex.Success)
                .ToList()
                .ForEach(z =>
                {
                    var s = Assembly.GetExecutingAssembly().GetManifestResourceStream(z.Name);
                    var xsd = new DocXsd
                    {
                        DocNo = Int32.Parse(z.Rex.Groups[2].Value),
                        Prefix = z.Rex.Groups[1].Value,
                        Xsd = s
                    };
                    Xsds.Add(xsd);
                });
        }

        #endregion // Resources

        #region Events

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The schemas are loaded here, after the window is visible, and the list is rebuilt on
            // each Shown.
            initResources();
            Cursor.Current = Cursors.Default;
            // If the check returns any text, it is shown as a warning and Elroro is turned off
            // for this session only, since Vocs is not saved here.
            var checkResult = Vocs.CheckElroro();
            if (string.IsNullOrEmpty(checkResult)) return;
            XtraMessageBox.Show(checkResult, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Vocs.UseElroro = false;
        }

        /// <summary>
        /// A true result with an empty errorMessage means fileName holds the produced file. A
        /// non-empty errorMessage means failure even when the result is true. False with no message
        /// means a silent stop, such as a cancelled save, an unavailable file, signing turned off
        /// or a declined overwrite.
        /// </summary>
        private bool signAndCrypt(out string fileName, out string errorMessage, Func<string, bool> overwritePrompt)
        {
            fileName = "";
            errorMessage = "";
            // In debug mode there is no signing: the saved file is copied next to itself with a
            // .p7a extension.
            if (elroroDebug)
            {
                if (string.IsNullOrEmpty(ActiveDocument.FileName)) return false;
                if (!File.Exists(ActiveDocument.FileName)) return false;
                // For example, "C:\d\A.txt" becomes "C:\d\A.p7a". An existing file is overwritten
                // only after overwritePrompt agrees.
                fileName = Path.ChangeExtension(ActiveDocument.FileName, "p7a");
                if (File.Exists(fileName) && !overwritePrompt(fileName))
                    return false;
                if (fileName != null) File.Copy(ActiveDocument.FileName, fileName, true);
                return true;
            }
            // When signing is turned off or has no Elroro object, the method stops without a
            // message.
            if (!Vocs.UseElroro || Vocs.Elroro == null) return false;
            // The session is started at most once, using the first profile whose name matches
            // Vocs.ElroroProfile ignoring case.
            if (!Vocs.Elroro.Started)
            {
                var sp = BrisaFen.Elroro.Profiles.FirstOrDefault(z => string.Compare(z.ProfileName, Vocs.ElroroProfile, StringComparison.InvariantCultureIgnoreCase) ==0 );
                if (sp == null)
                {
                    errorMessage = "Не найден профиль Валидаты";
                    return false;
                }
                try
                {
                    Vocs.Elroro.Start(sp);
                }
                catch (Exception e)
                {
                    errorMessage = $"Ошибка инициализации Валидаты\n{e.Message}";
                    return false;
                }
            }
            List<BrisaFen.Classes.Certificate> crts;
            try
            {
                BrisaFen.Structs.FindParams fp = new BrisaFen.Structs.FindParams();
                fp.Flag = BrisaFen.Enums.FindFlag.All;
                fp.Info = BrisaFen.Elroro.AllInfo;
                // Candidate certificates must match both the INN in the subject and the configured
                // extended key usage OID.
                fp.CertTemplate.Subject = $"INN={Vocs.ElroroINN}";
                fp.CertTemplate.Fields = BrisaFen.Enums.CertInfo.Subject | BrisaFen.Enums.CertInfo.ExtKeyUsage;
                BrisaFen.Structs.ExtKeyUsageStruct ekus = new BrisaFen.Structs.ExtKeyUsageStruct();
                ekus.OID = Vocs.ElroroExtUsage;
                fp.CertTemplate.ExtKeyUsageNum = 1;
                // The unmanaged block holds the single key usage entry counted in ExtKeyUsageNum.
                // It is released once the search is done.
                fp.CertTemplate.ExtKeyUsage = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BrisaFen.Structs.ExtKeyUsageStruct)));
                Marshal.StructureToPtr(ekus, fp.CertTemplate.ExtKeyUsage, false);
                try
                {
                    // The finally block frees the unmanaged block even when Find throws, and the
                    // outer catch then reports the failure.
                    crts = Vocs.Elroro.Find(fp);
                }
                finally
                {
                    Marshal.DestroyStructure(fp.CertTemplate.ExtKeyUsage, typeof(BrisaFen.Structs.ExtKeyUsageStruct));
                    Marshal.FreeHGlobal(fp.CertTemplate.ExtKeyUsage);
                }
            }
            catch (Exception e)
            {
                errorMessage = $"Ошибка поиска подходящих для шифрования сертификатов\n\n{e.Message}";
                return false;
            }
            if (crts.Count == 0)
            {
                errorMessage = $"Не удалось найти подходящие для шифрования сертификаты. Проверьте расширенные настройки.";
                return false;
            }
            // The save comes after the certificate search, so the user is asked to save only when
            // certificates were found. The check that follows stops here if that save was
            // cancelled.
            save();
            if (string.IsNullOrEmpty(ActiveDocument?.FileName) || !File.Exists(ActiveDocument.FileName)) return false;
            var ext = Path.GetExtension(ActiveDocument.FileName);
            // The original extension is kept, so "C:\d\A.txt" becomes "C:\d\A.txt.p7a".
            fileName = Path.ChangeExtension(ActiveDocument.FileName, $"{ext}.p7a");
            if (File.Exists(fileName))
            {
                // With no prompt, an existing output file is never overwritten.
                if (overwritePrompt == null) return false;
                if (!overwritePrompt(fileName)) return false;
            }
            try
            {
                // A failure here is reported only through errorMessage, and the method still
                // returns true.
                Vocs.Elroro.EncryptAndSignFile(ActiveDocument.FileName, fileName, crts);
            }
            catch (Exception e)
            {
                errorMessage = $"Попытка подписать и зашифровать не удалась.\n\nСообщение об ошибке:\n{e.Message}";
            }
            return true;
        }

        private void sendFile(string fileName)
        {
            // A missing file throws, and signCryptAndSend shows it with the sending-error caption.
            if (!File.Exists(fileName)) throw new Exception($"Файл не найден: {fileName}");
            var subject = $"Отправка файла {Path.GetFileName(fileName)}";
            // Each of the three known transports sends one message with the file attached and an
            // empty body. Any other value sends nothing and raises no error.
            switch (Vocs.EmailTransport)
            {
                case EmailType.Client:
                    // The Client transport passes the recipient, the attachment and the subject to
                    // MAPI's SendMailPopup.
                    var msg = new MAPI();
                    msg.AddRecipientTo(Vocs.EDOEmail);
                    msg.AddAttachment(fileName);
                    msg.SendMailPopup(subject, "", IntPtr.Zero);
                    break;
                case EmailType.Exchange:
                    // An empty server address throws. A value that is not an absolute URI makes
                    // the Uri constructor throw UriFormatException.
                    if (string.IsNullOrEmpty(Vocs.EmailExchangeServer)) throw new Exception("Необходимо заполнить адрес сервера Exchange");
                    var exch = new ExchangeService(ExchangeVersion.Exchange2010_SP2, TimeZoneInfo.Local);
                    exch.Credentials = new NetworkCredential(Vocs.EmailExchangeSenderAddress, Vocs.EmailExchangePassword);
                    exch.Url = new Uri(Vocs.EmailExchangeServer);
                    var em = new EmailMessage(exch)
                    {
                        Subject = subject
                    };
                    em.ToRecipients.Add(Vocs.EDOEmail);
                    em.Attachments.AddFileAttachment(fileName);
                    // SendAndSaveCopy also keeps the message in the sender's Sent Items, while
                    // Send does not keep a copy.
                    if (Vocs.EmailExchangeSaveInSent) em.SendAndSaveCopy();
                    else em.Send();
                    break;
                case EmailType.Smtp:
                {
                    // The message disposes its attachment, so the file is not held open.
                    using var cli = new SmtpClient(Vocs.EmailSmtpServer, Vocs.EmailSmtpPort);
                    using var mailMessage = new MailMessage(Vocs.EmailSmtpSenderAddress, Vocs.EDOEmail, subject, "");
                    var att = new System.Net.Mail.Attachment(fileName, System.Net.Mime.MediaTypeNames.Application.Octet);
                    mailMessage.Attachments.Add(att);
                    // Explicit credentials are used only when a password is set. Otherwise the
                    // client falls back to the current Windows user's default credentials.
                    if (!string.IsNullOrEmpty(Vocs.EmailSmtpPassword))
                    {
                        var cred = new NetworkCredential(Vocs.EmailSmtpSenderAddress, Vocs.EmailSmtpPassword);
                        cli.Credentials = cred;
                    }
                    else
                    {
                        cli.UseDefaultCredentials = true;
                    }
                    cli.EnableSsl = Vocs.EmailSmtpUseSSL;
                    cli.Send(mailMessage);
                    break;
                }
                default: break;
            }
        }

        private void cmbSignAndCrypt_ItemClick(object sender, ItemClickEventArgs e)
        {
            signCryptAndSend(false);
        }

        private void bbSignCryptAndSend_ItemClick(object sender, ItemClickEventArgs e)
        {
            signCryptAndSend(true);
        }

        private void signCryptAndSend(bool needSend)
        {
            // The recipient address is checked before any signing, so a missing address costs no
            // encryption work.
            if (ActiveDocument == null) return;
            // In debug mode, which copies the file without saving it, an unsaved document is saved
            // first (signAndCrypt saves it otherwise). If the user cancels and there is still no
            // file, the operation stops silently.
            if (elroroDebug && !File.Exists(ActiveDocument.FileName))
            {
                save();
                if (!File.Exists(ActiveDocument.FileName)) return;
            }
            if (string.IsNullOrEmpty(Vocs.EDOEmail))
            {
                XtraMessageBox.Show("Не указан адрес получателя ЭДО", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var errMsg = "";
            var caption = "";
            // Every return inside the try still runs the finally block, which restores the cursor
            // and shows at most one error built from caption and errMsg.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string fileName;
                try
                {
                    var r = signAndCrypt(out fileName, out errMsg, f =>
                    {
                        var overwrite = XtraMessageBox.Show($"Файл {Path.GetFileName(f)} уже существует.\n\nПерезаписать?", "Подтверждение",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                        // The prompt puts the wait cursor back after its message box closes.
                        Cursor.Current = Cursors.WaitCursor;
                        return overwrite;
                    }
                    );
                    // errMsg is checked before the result, because an encryption failure returns
                    // true with a message.
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        caption = "Ошибка при шифровании";
                        return;
                    }
                    if (!r) return;
                }
                catch (Exception ex)
                {
                    caption = "Ошибка при шифровании";
                    errMsg = ex.Message;
                    return;
                }
                // For sign-only, the work ends here, with the .p7a file left next to the document.
                if (!needSend) return;
                try
                {
                    sendFile(fileName);
                }
                catch (Exception ex)
                {
                    caption = "Ошибка при отправке";
                    errMsg = ex.Message;
                    return;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                if (!string.IsNullOrEmpty(errMsg))
                {
                    XtraMessageBox.Show($"{caption}\n\n{errMsg}", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion  // Events

        #region Nested types

        /// <summary>
        /// One embedded schema. Prefix and DocNo are parsed from the resource name by
        /// initResources, and Xsd is the open resource stream.
        /// </summary>
        public class DocXsd
        {
            public string Prefix { get; set; }
            public int DocNo { get; set; }
            public Stream Xsd { get; set; }
        }

        public delegate bool DOnPrompt(string fileName);

        #endregion // Nested types

    }
}
