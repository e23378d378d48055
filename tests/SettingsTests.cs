/*
 * Tests the settings dialog and the vocs.xml file it saves. The cases cover a round trip through
 * the dialog's editors and grids, a password that cannot be decrypted, Clone copying its lists,
 * and the reset of saved layouts. Each instance points XDG_CONFIG_HOME at its own temporary
 * folder, so MDeposVocs.Save and Load use vocsFile under it. Dispose restores the variable, clears
 * XtraMessageBox.Answer, and deletes the folder if a test created it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using MDeposDoc.Forms;
using Xunit;

namespace MDeposDoc.Tests
{
    /// <summary>
    /// The settings dialog and vocs.xml; the settings folder (XDG_CONFIG_HOME under mono) is a temporary one.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        private readonly string config = Path.Combine(Path.GetTempPath(), "SettingsTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so that Dispose can restore it; the variable is shared by the whole process.
        /// </summary>
        private readonly string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public SettingsTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
            XtraMessageBox.Answer = null;
            // Some tests never save anything, so the folder may not exist.
            if (Directory.Exists(config))
                Directory.Delete(config, true);
        }

        private string vocsFile => Path.Combine(config, "RALSANIX", "MDeposit", "vocs.xml");

        /// <summary>
        /// The cast throws if the field has another type, and an unknown name fails with
        /// NullReferenceException.
        /// </summary>
        private static T field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Appends a row by the grid's navigator and types the value in its first cell.
        /// </summary>
        private static void appendRow(SettingsForm f, string grid, string view, string value)
        {
            var g = field<GridControl>(f, grid);
            // The Append button adds an empty row at the end. That row is then made current and
            // its first cell is edited, as a user would type it.
            g.EmbeddedNavigator.Click(g.EmbeddedNavigator.Buttons.Append);
            var dgv = field<GridView>(f, view).DataGridView;
            dgv.CurrentCell = dgv[0, dgv.Rows.Count - 1];
            dgv.BeginEdit(false);
            dgv.EditingControl.Text = value;
            // EndEdit returns false when the cell rejects the value, so a value the grid refuses
            // fails the test here.
            Assert.True(dgv.EndEdit());
        }

        [Fact]
        public void DialogSavesSettingsAndReadsThemBack()
        {
            var voc = new MDeposVocs();
            using (var f = new SettingsForm { Voc = voc })
            {
                // Showing the form creates its controls, which validation needs.
                f.Show();
                // The editors write their values when validated, as on leaving them, while their tab is shown.
                field<TabbedControlGroup>(f, "tcgMain").SelectedTabPageIndex = 2;
                field<CheckEdit>(f, "rbMailSmtp").Checked = true;
                field<TextEdit>(f, "edtSmtpPassword").Text = "пароль SMTP";
                field<TextEdit>(f, "edtExchangePassword").Text = "пароль Exchange";
                field<SpinEdit>(f, "edtSmtpPort").Value = 2525;
                f.ValidateChildren();
                field<TabbedControlGroup>(f, "tcgMain").SelectedTabPageIndex = 0;
                field<TextEdit>(f, "edtSelfFirmId").Text = "MC0000999999";
                field<CheckEdit>(f, "rbFileFormatXML").Checked = true;
                appendRow(f, "gcOrgs", "viewOrgs", "MC0000100000");
                appendRow(f, "gcSecs", "viewSecs", "SFND_DEP_RUB");
                appendRow(f, "gcMembers", "viewMembers", "MC0000300000");
                f.ValidateChildren();
                field<SimpleButton>(f, "btnSave").PerformClick();
                // The save button closes the dialog with OK only after it accepts the values.
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            // The dialog wrote into voc, so saving voc writes the edited values to vocsFile.
            voc.Save();

            // The file is read as code page 1251. The passwords must not appear there as plain
            // text, yet Load must return them.
            var text = File.ReadAllText(vocsFile, Encoding.GetEncoding(1251));
            Assert.DoesNotContain("пароль", text);
            var loaded = MDeposVocs.Load();
            Assert.Equal("MC0000999999", loaded.SelfFirmId);
            Assert.Equal(FilesFormat.Xml, loaded.FilesFormat);
            Assert.Equal(EmailType.Smtp, loaded.EmailTransport);
            Assert.Equal(2525, loaded.EmailSmtpPort);
            Assert.Equal("пароль SMTP", loaded.EmailSmtpPassword);
            Assert.Equal("пароль Exchange", loaded.EmailExchangePassword);
            // Organizers become "FirmId:secs" joined by ";". With one organizer holding one
            // security, this gives "MC0000100000:SFND_DEP_RUB".
            Assert.Equal("MC0000100000:SFND_DEP_RUB", string.Join(";", loaded.Organizers.Select(z => $"{z.FirmId}:{string.Join(",", z.Secs.Select(s => s.SecId))}")));
            Assert.Equal("MC0000300000", loaded.Members.Single().FirmId);
        }

        [Fact]
        public void PasswordEncryptedElsewhereIsClearedAndTheRestLoads()
        {
            new MDeposVocs { SelfFirmId = "MC0000999999", EmailSmtpPassword = "smtp", EmailExchangePassword = "exchange" }.Save();
            var text = File.ReadAllText(vocsFile, Encoding.GetEncoding(1251));
            // This produces ciphertext under a different key, which the program's own key cannot
            // decrypt.
            var foreign = MDeposCrypt.Encrypt("smtp", "AnotherKey");
            // The pattern matches the element's current content up to the next '<' and replaces it
            // with the foreign ciphertext.
            File.WriteAllText(vocsFile, Regex.Replace(text, "<EmailSmtpPassword>[^<]*<", $"<EmailSmtpPassword>{foreign}<"), Encoding.GetEncoding(1251));

            var loaded = MDeposVocs.Load();
            // Only the unreadable password becomes empty; the other password and the other
            // settings still load.
            Assert.Equal("", loaded.EmailSmtpPassword);
            Assert.Equal("exchange", loaded.EmailExchangePassword);
            Assert.Equal("MC0000999999", loaded.SelfFirmId);
        }

        [Fact]
        public void CloneKeepsTheListsApart()
        {
            var voc = new MDeposVocs();
            var org = new Organizer { FirmId = "MC0000100000" };
            org.Secs.Add(new Sec { SecId = "SFND_DEP_RUB" });
            voc.Organizers.Add(org);
            voc.Members.Add(new Member { FirmId = "MC0000300000" });
            voc.FilesMRU.Add("a.txt");

            // Each change below is made on the copy and then checked against the original. This
            // covers organizer fields, an organizer's Secs, the Organizers and Members lists, and
            // FilesMRU.
            var copy = (MDeposVocs)voc.Clone();
            copy.Organizers[0].FirmName = "changed";
            copy.Organizers[0].Secs.Add(new Sec());
            copy.Organizers.Add(new Organizer());
            copy.Members[0].FirmName = "changed";
            copy.Members.Add(new Member());
            copy.FilesMRU.Clear();

            Assert.Null(org.FirmName);
            Assert.Single(org.Secs);
            Assert.Single(voc.Organizers);
            Assert.Null(voc.Members.Single().FirmName);
            Assert.Single(voc.FilesMRU);
        }

        [Fact]
        public void LayoutsAreResetOnlyWithNoDocumentOpen()
        {
            Directory.CreateDirectory(DocFormBase.LayoutsPath);
            var layout = Path.Combine(DocFormBase.LayoutsPath, "DocFormAuctParams_viewAuctions.xml");
            File.WriteAllText(layout, "<Layout />");
            // Every message box is answered OK; XtraMessageBox.LastText keeps the last text shown.
            XtraMessageBox.Answer = (text, caption) => DialogResult.OK;
            using (var main = new MainForm())
            using (var f = new SettingsForm { Voc = new MDeposVocs() })
            {
                f.Show();
                // Any MDI child of the main window counts as an open document.
                var document = new Form { MdiParent = main };
                document.Show();
                field<SimpleButton>(f, "btnRestoreVisualSettings").PerformClick();
                // While the child is open, the layout file stays and the message asks for
                // documents to be closed.
                Assert.True(File.Exists(layout));
                Assert.Contains("закройте", XtraMessageBox.LastText);

                document.Close();
                field<SimpleButton>(f, "btnRestoreVisualSettings").PerformClick();
                // Once the child is closed, the same click deletes the saved layout.
                Assert.False(File.Exists(layout));
            }
        }
    }
}
