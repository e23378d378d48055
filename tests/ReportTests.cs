/*
 * Exports an auction-parameters document holding two auctions to a Word file through the window's
 * export handler, then checks the paragraphs and tables that were written. Each test instance gets
 * its own temporary folder, created in the constructor and deleted with its contents by Dispose.
 * The test swaps in a fresh MainForm.Vocs with one organizer and builds the document. It then
 * calls the private handler on a window object whose constructor never ran, with only the document
 * and a save dialog set by reflection. A timer accepts the modal save dialog, and
 * XtraMessageBox.Answer records the closing question; the finally block restores both statics.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MDeposDoc.Documents;
using MDeposDoc.Forms;
using Xunit;

namespace MDeposDoc.Tests
{
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance gets a folder name
        /// that no other instance uses.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ReportTests_" + Guid.NewGuid().ToString("N"));

        public ReportTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive flag also removes the exported .docx; without it Delete throws on a
            // folder that is not empty.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Only the time of day matters. For example, time(10, 30) is 10:30 on the first day of
        /// year 1, and it appears in the tables as "10:30".
        /// </summary>
        private static DateTime time(int hour, int minute = 0) => DateTime.MinValue.AddHours(hour).AddMinutes(minute);

        /// <summary>
        /// Both auctions get the same schedule and limits. Only the opened form gets a nonzero
        /// MinRate, and the closed auction's table is later checked not to list that row.
        /// </summary>
        private static AuctionItem addAuction(DocumentAuctionParams d, string secId, AuctionForm form)
        {
            var item = d.Items.AddNew();
            item.SecId = secId;
            item.IncomeDate = d.DocDate.AddDays(1);
            item.DepositDays = 7;
            item.MinRate = form == AuctionForm.Opened ? 7.25 : 0;
            item.MaxValue = 1000000.5;
            item.MaxOrdersCount = 3;
            item.MinOrderVolume = 1000;
            item.AuctionForm = form;
            item.TimeOrdersStart = time(10);
            item.TimePrevOrdersEnd = time(10, 30);
            item.TimeOrdersEnd = time(11);
            item.TimeRegistryEnd = time(11, 30);
            item.TimeAuctionEnd = time(12);
            return item;
        }

        /// <summary>
        /// GetField returns null for a misspelt name, so SetValue then fails with
        /// NullReferenceException instead of setting nothing.
        /// </summary>
        private static void set(object o, string name, object value) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);

        /// <summary>
        /// Turns a Word table into rows of cell texts; InnerText joins every run in a cell, so
        /// formatting splits do not affect the comparisons.
        /// </summary>
        private static string[][] rows(Table table) =>
            table.Elements<TableRow>().Select(r => r.Elements<TableCell>().Select(c => c.InnerText).ToArray()).ToArray();

        [Fact]
        public void ExportButton_WritesBothAuctionsWithTheirTables()
        {
            // MainForm.Vocs is static and shared by all tests, so it is saved here and put back in
            // finally.
            var old = MainForm.Vocs;
            try
            {
                MainForm.Vocs = new MDeposVocs();
                MainForm.Vocs.Organizers.Add(new Organizer { FirmId = "MB0000000001", FirmName = "Банк Организатор" });
                // The cast requires the factory entry with DocId 10 to create a
                // DocumentAuctionParams; any other type throws InvalidCastException.
                var doc = (DocumentAuctionParams)DocumentFactory.Items.First(z => z.DocId == 10).CreateDocument();
                doc.DocDate = new DateTime(2024, 3, 11);
                doc.UserId = "mb0000000001";
                doc.FileNum = 4;
                // The .docx is later opened under this base name, so the suggested name accepted
                // in the dialog comes from FileName.
                doc.FileName = Path.Combine(dir, "MB000000000110_4_240311.txt");
                addAuction(doc, "ABC_DEP_USD", AuctionForm.Opened);
                addAuction(doc, "ABCD_DEP_RUB", AuctionForm.Closed);

                // The save dialog (a form under mono) is accepted with the name the handler suggests.
                var timer = new Timer { Interval = 200 };
                // The tick runs on the UI thread while the handler's modal dialog pumps messages.
                // It returns early until a modal form with an AcceptButton exists, then stops the
                // timer so only that one dialog is accepted.
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.AcceptButton != null);
                    if (dialog == null) return;
                    timer.Stop();
                    dialog.AcceptButton.PerformClick();
                };
                string question = null;
                // Answering No to the "open file?" question keeps the test from launching the
                // exported file.
                XtraMessageBox.Answer = (text, caption) => { question = text; return DialogResult.No; };
                // The handler needs only the document and the dialog of the window, so the window's
                // layout is not built.
                var form = (DocFormAuctParams)FormatterServices.GetUninitializedObject(typeof(DocFormAuctParams));
                // The form's constructor never ran, so its finalizer is kept from running on it.
                GC.SuppressFinalize(form);
                using (var sfdWord = new SaveFileDialog { DefaultExt = "*.docx", Filter = "Файлы MS Word|*.docx" })
                {
                    set(form, "docParams", doc);
                    set(form, "sfdWord", sfdWord);
                    // The timer starts just before the call because Invoke blocks until the dialog
                    // closes.
                    timer.Start();
                    // Both handler arguments are null, so the handler must not use its sender or
                    // event args.
                    typeof(DocFormAuctParams).GetMethod("bbExportToWord_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, null });
                }
                timer.Dispose();
                Assert.Equal("Данные успешно сохранены.\n\nОткрыть файл?", question);

                using (var word = WordprocessingDocument.Open(Path.Combine(dir, "MB000000000110_4_240311.docx"), false))
                {
                    var body = word.MainDocumentPart.Document.Body;
                    var text = body.Elements<Paragraph>().Select(p => p.InnerText).ToList();
                    // Each auction writes its own heading, so the organizer name and the document
                    // line each appear exactly twice.
                    Assert.Equal(2, text.Count(t => t == "Банк Организатор"));
                    Assert.Equal(2, text.Count(t => t == "Документ № 4 от 11.03.2024"));
                    // A single page break separates the two auctions.
                    Assert.Single(body.Descendants<Break>(), b => b.Type?.Value == BreakValues.Page);

                    var tables = body.Elements<Table>().Select(rows).ToArray();
                    // Each auction gives two tables, parameters then schedule, so tables 0 and 2
                    // hold parameters and tables 1 and 3 hold schedules.
                    Assert.Equal(4, tables.Length);
                    Assert.Contains(new[] { "Форма аукциона, открытая или закрытая", "Открытая" }, tables[0]);
                    // 7.25 is expected with a comma separator, so this assertion depends on the
                    // formatting culture in use.
                    Assert.Contains(new[] { "Минимальная процентная ставка размещения, % годовых", "7,25" }, tables[0]);
                    Assert.Contains(new[] { "Форма аукциона, открытая или закрытая", "Закрытая" }, tables[2]);
                    Assert.DoesNotContain(tables[2], r => r[0].StartsWith("Минимальная процентная ставка"));
                    // The opened auction also lists its two phases, split at TimePrevOrdersEnd:
                    // 10:00–10:30 and 10:30–11:00.
                    Assert.Equal(new[]
                    {
                        new[] { "Время сбора заявок", "с 10:00 по 11:00" },
                        new[] { "Заявки в предварительном режиме", "с 10:00 по 10:30" },
                        new[] { "Заявки в режиме конкуренции", "с 10:30 по 11:00" },
                        new[] { "Установление процентной ставки отсечения или признание аукциона несостоявшимся", "до 12:00" },
                    }, tables[1]);
                    // The closed auction shows only collection and cut-off; TimeRegistryEnd
                    // (11:30) appears in neither schedule.
                    Assert.Equal(new[]
                    {
                        new[] { "Время сбора заявок", "с 10:00 по 11:00" },
                        new[] { "Установление процентной ставки отсечения или признание аукциона несостоявшимся", "до 12:00" },
                    }, tables[3]);
                }
            }
            finally
            {
                XtraMessageBox.Answer = null;
                MainForm.Vocs = old;
            }
        }
    }
}
