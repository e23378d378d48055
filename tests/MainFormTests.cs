/*
 * Drives the main window as a user would: the New menu, saving through the save dialog, loading
 * through the open dialog, the error box for broken files, the recent-file backstage lists and the
 * saved window bounds. start replaces MainForm.Vocs before building the form, and message boxes
 * are answered through XtraMessageBox.Answer. Dispose puts back the settings object, clears the
 * answer hook, restores or removes the settings file, and deletes the temporary folder. answer
 * uses a timer to fill in a file dialog, because showing the dialog blocks the click that opens
 * it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MDeposDoc.Documents;
using MDeposDoc.Forms;
using Xunit;

namespace MDeposDoc.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "MainFormTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The settings file that MDeposVocs saves to. Its bytes are read at construction so that
        /// Dispose can restore it or remove it.
        /// </summary>
        private static readonly string vocsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RALSANIX", "MDeposit", "vocs.xml");
        private readonly byte[] oldVocsFile = File.Exists(vocsFile) ? File.ReadAllBytes(vocsFile) : null;
        private readonly MDeposVocs oldVocs = MainForm.Vocs;

        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            MainForm.Vocs = oldVocs;
            XtraMessageBox.Answer = null;
            if (oldVocsFile != null)
                File.WriteAllBytes(vocsFile, oldVocsFile);
            else if (File.Exists(vocsFile))
                File.Delete(vocsFile);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The optional type lets private fields declared on a base class, such as FileDialog or
        /// DocFormBase, be read.
        /// </summary>
        private static T field<T>(object o, string name, Type type = null) => (T)(type ?? o.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// The method is found on the runtime type, which is enough for MainForm's own handlers.
        /// </summary>
        private static void call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// The main window as the program starts it with these settings, shown.
        /// </summary>
        private static MainForm start(MDeposVocs vocs)
        {
            MainForm.Vocs = vocs;
            var f = new MainForm();
            f.Show();
            // Pumps queued messages, so work posted while the form was shown has run before the
            // test goes on.
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Answers the file dialog when it shows, as a user does: notes what it offers (file name,
        /// filter number), picks the filter, types the name and presses its button.
        /// </summary>
        internal static void answer(FileDialog dialog, string fileName, int filterIndex, Action<string, int> offered = null)
        {
            // The timer ticks on the UI thread, including while the modal dialog runs its own
            // message loop, so it can fill in the dialog after ShowDialog has blocked the caller.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Ticks before the dialog's form is visible do nothing, and the timer keeps
                // polling every 50 ms.
                if (!field<Form>(dialog, "form", typeof(FileDialog)).Visible) return;
                // Disposed on the first visible tick, so the dialog is answered only once.
                timer.Dispose();
                var names = field<ComboBox>(dialog, "fileNameComboBox", typeof(FileDialog));
                var filters = field<ComboBox>(dialog, "fileTypeComboBox", typeof(FileDialog));
                // The filter is reported 1-based, like FileDialog.FilterIndex, and filterIndex is
                // turned back into a 0-based combo index on the next line.
                offered?.Invoke(names.Text, filters.SelectedIndex + 1);
                filters.SelectedIndex = filterIndex - 1;
                names.Text = fileName;
                field<Button>(dialog, "openSaveButton", typeof(FileDialog)).PerformClick();
            };
            timer.Start();
        }

        private static void save(int docId, string fileName, FilesFormat format)
        {
            // Writes an empty document of the given type with fixed header values.
            var d = DocumentFactory.Items.First(z => z.DocId == docId).CreateDocument();
            d.DocDate = new DateTime(2024, 3, 11);
            d.UserId = "MB0000000001";
            d.FileNum = 1;
            d.Save(fileName, format, null);
        }

        [Fact]
        public void NewMenuListsTheFourDocumentTypes()
        {
            using (var f = new MainForm())
            {
                var names = field<PopupMenu>(f, "pmDocs").ItemLinks.Select(z => z.Caption).ToArray();
                // The captions are checked in menu order.
                Assert.Equal(new[] { "Параметры аукциона", "Лимиты участников", "Шаг цены", "Размер лота" }, names);
            }
        }

        [Fact]
        public void NewDocument_SavedAsXmlInAnotherFolder()
        {
            var other = Path.Combine(dir, "other");
            Directory.CreateDirectory(other);
            var fileName = Path.Combine(other, "doc.xml");
            using (var f = start(new MDeposVocs { FilesPath = dir, SelfFirmId = "MB0000000001" }))
            {
                field<PopupMenu>(f, "pmDocs").ItemLinks.First(z => z.Caption == "Параметры аукциона").PerformClick();
                var d = (DocumentAuctionParams)f.ActiveDocument;
                // The window title is the generated file name without folder or extension.
                Assert.Equal(Path.GetFileNameWithoutExtension(d.GenFileName()), f.ActiveDocumentForm.Text);
                // An empty row, which the schema does not accept.
                d.Items.AddNew();
                // Typed into the inner text control of the remarks editor, where a user's typing
                // would go.
                field<TextEdit>(f.ActiveDocumentForm, "edtRemarks", typeof(DocFormBase)).Controls[0].Text = "Remark A";
                string offeredName = null;
                var offeredFilter = 0;
                var prompt = "";
                // Answers Yes to the prompt asking whether to use the new folder as the default,
                // which is why FilesPath becomes the other folder.
                XtraMessageBox.Answer = (text, caption) => { prompt = text; return DialogResult.Yes; };
                // The dialog first offers the generated name with filter 1; filter 2 is picked, so
                // the file is saved as XML.
                answer(field<SaveFileDialog>(f, "sfd"), fileName, 2, (n, i) => { offeredName = n; offeredFilter = i; });

                field<BarButtonItem>(f, "btnSave").PerformClick();

                // The dialog opened in FilesPath, before the folder was changed.
                Assert.Equal(dir, field<SaveFileDialog>(f, "sfd").InitialDirectory);
                Assert.Equal(Path.GetFileName(d.GenFileName()), offeredName);
                Assert.Equal(1, offeredFilter);
                Assert.Contains("Использовать эту папку по умолчанию?", prompt);
                // A leading byte order mark is trimmed, and then the file must start with '<', so
                // XML was written.
                Assert.StartsWith("<", File.ReadAllText(fileName).TrimStart('\uFEFF'));
                // The XSD error's position in DocumentErrors is its row in the errors grid. That
                // row shows a warning that the document failed the check, although the file was
                // still written.
                var xsdRow = d.DocumentErrors.IndexOf(d.DocumentErrors.Single(z => z.Tag == "XSD"));
                var errors = field<GridView>(f.ActiveDocumentForm, "viewErrors", typeof(DocFormBase)).DataGridView;
                Assert.StartsWith("Внимание! Документ не прошел проверку", (string)errors.Rows[xsdRow].Cells["colMessage"].FormattedValue);
                Assert.Contains("REMARKS=\"Remark A\"", File.ReadAllText(fileName));
                // Reads the settings file back: the default folder is now the other folder, the
                // saved file is first in the recent list, and LastFirmId comes from SelfFirmId.
                var saved = MDeposVocs.Load();
                Assert.Equal(other, saved.FilesPath);
                Assert.Equal(fileName, saved.FilesMRU.First());
                Assert.Equal("MB0000000001", saved.LastFirmId);
            }
        }

        [Fact]
        public void LoadButton_OpensTheFileInTheWindowOfItsType()
        {
            var fileName = Path.Combine(dir, "doc.xml");
            // The main form picks the window type from the file's content, here an auction
            // document.
            save(10, fileName, FilesFormat.Xml);
            using (var f = start(new MDeposVocs { FilesPath = dir }))
            {
                answer(field<OpenFileDialog>(f, "ofd"), fileName, 2);

                field<BarButtonItem>(f, "btnLoad").PerformClick();

                Assert.IsType<DocFormAuctParams>(f.ActiveDocumentForm);
                Assert.Equal(fileName, f.ActiveDocument.FileName);
                // The user id comes from the file, since the settings here set none.
                Assert.Equal("MB0000000001", f.ActiveDocument.UserId);
                Assert.Equal(fileName, MainForm.Vocs.FilesMRU.First());
            }
        }

        [Fact]
        public void BrokenFile_ShowsTheFieldWithItsLineAndColumn()
        {
            var fileName = Path.Combine(dir, "doc.txt");
            var xmlName = Path.Combine(dir, "doc.xml");
            // A text line whose second field is rejected. The message is expected to show the
            // fields joined by two spaces with the position "Строка: 1. Столбец: 2.", and nothing
            // is opened or added to the recent list.
            File.WriteAllText(fileName, "11.03.2024\tx1\tMB0000000001\t10\t\r\n", Encoding.GetEncoding(1251));
            using (var f = start(new MDeposVocs { FilesPath = dir }))
            {
                XtraMessageBox.Answer = (text, caption) => DialogResult.OK;
                answer(field<OpenFileDialog>(f, "ofd"), fileName, 1);

                field<BarButtonItem>(f, "btnLoad").PerformClick();

                Assert.Contains("11.03.2024  x1  MB0000000001", XtraMessageBox.LastText);
                Assert.Contains("Строка: 1. Столбец: 2.", XtraMessageBox.LastText);
                Assert.Empty(f.MdiChildren);
                Assert.Empty(MainForm.Vocs.FilesMRU);

                // A broken XML file: its line is shown whole.
                File.WriteAllText(xmlName, "<DOCUMENT DOCDATE=\"2024-03-11\" FILENUM=\"1\" USERID=\"MB0000000001\" DOCTYPE=\"10\">\r\n  <RECORD AUCTION_ID=\"2O0\" />\r\n</DOCUMENT>");
                answer(field<OpenFileDialog>(f, "ofd"), xmlName, 2);
                field<BarButtonItem>(f, "btnLoad").PerformClick();
                Assert.Contains("<RECORD AUCTION_ID=\"2O0\" />\n\nСтрока: 2. Столбец: 11.", XtraMessageBox.LastText);
            }
        }

        [Fact]
        public void RecentLists_ShowRecentFilesFolderFilesAndATabPerType()
        {
            // The names follow the generated pattern, with the auction saved as both .txt and
            // .xml.
            var auctionTxt = Path.Combine(dir, "MB000000000110_1_240311.txt");
            var auctionXml = Path.ChangeExtension(auctionTxt, "xml");
            var limits = Path.Combine(dir, "MB000000000101_1_240311.txt");
            save(10, auctionTxt, FilesFormat.Text);
            save(10, auctionXml, FilesFormat.Xml);
            save(1, limits, FilesFormat.Text);
            using (var f = start(new MDeposVocs { FilesPath = dir, FilesMRU = { auctionTxt, auctionXml, limits } }))
            {
                field<BackstageViewControl>(f, "backstageViewControl1").ShowBackstage();

                var tabs = field<RecentItemControl>(f, "recentItemControl1").MainPanel.Items.OfType<RecentTabItem>()
                    .ToDictionary(z => z.Caption, z => z.TabPanel.Items.OfType<RecentPinItem>().Select(i => i.Description).ToArray());
                // The folder tab lists the files in the order Directory.GetFiles returns them.
                Assert.Equal(new[] { auctionTxt, auctionXml, limits }, tabs["Последние документы"]);
                Assert.Equal(Directory.GetFiles(dir), tabs["Путь по умолчанию"]);
                // Only the .txt auction is expected on its type's tab, although the .xml auction
                // is also in the recent list.
                Assert.Equal(new[] { auctionTxt }, tabs["Последние \"Параметры аукциона\""]);
                Assert.Equal(new[] { limits }, tabs["Последние \"Лимиты участников\""]);
                Assert.Empty(tabs["Последние \"Шаг цены\""]);

                // Item 1 of the recent tab is the XML auction, and the click handler is called
                // directly with it.
                var item = field<RecentTabItem>(f, "rtiRecent").TabPanel.Items[1];
                call(f, "Rpi_ItemClick", item, new RecentItemEventArgs(item));

                Assert.Equal(auctionXml, f.ActiveDocument.FileName);
                // Opening a file from the list also hides the backstage.
                Assert.False(field<BackstageViewControl>(f, "backstageViewControl1").Visible);
            }
        }

        [Fact]
        public void MissingRecentFile_IsRemovedWhenTheUserAgrees()
        {
            var fileName = Path.Combine(dir, "gone.txt");
            // The recent list holds a file that does not exist.
            using (var f = start(new MDeposVocs { FilesPath = dir, FilesMRU = { fileName } }))
            {
                field<BackstageViewControl>(f, "backstageViewControl1").ShowBackstage();
                var recent = field<RecentTabItem>(f, "rtiRecent").TabPanel;
                var item = recent.Items.Single();
                XtraMessageBox.Answer = (text, caption) => DialogResult.Yes;

                call(f, "Rpi_ItemClick", item, new RecentItemEventArgs(item));

                // With the answer Yes, the entry leaves both Vocs.FilesMRU and the panel.
                Assert.Contains("Удалить из списка последних?", XtraMessageBox.LastText);
                Assert.Empty(MainForm.Vocs.FilesMRU);
                Assert.Empty(recent.Items);
            }
        }

        [Fact]
        public void WindowBounds_AreSavedOnCloseAndRestoredAtStart()
        {
            // The negative X is expected to come back as 0, and the Minimized state as Normal.
            var f = start(new MDeposVocs { WindowPosition = new Point(-20, 40), WindowSize = new Size(900, 600), WindowState = FormWindowState.Minimized });
            Assert.Equal(new Point(0, 40), f.Location);
            Assert.Equal(new Size(900, 600), f.Size);
            Assert.Equal(FormWindowState.Normal, f.WindowState);

            f.Bounds = new Rectangle(200, 150, 1000, 700);
            // Closing the form writes its bounds and state to the settings file, which
            // MDeposVocs.Load reads back.
            f.Close();

            var saved = MDeposVocs.Load();
            Assert.Equal(new Point(200, 150), saved.WindowPosition);
            Assert.Equal(new Size(1000, 700), saved.WindowSize);
            Assert.Equal(FormWindowState.Normal, saved.WindowState);
        }
    }
}
