/*
 * Exercises the document model without windows. It covers creating, numbering and naming a new
 * document, saving to text or XML and reading the file back, the load errors for broken files, and
 * the validation rules that fill DocumentErrors. A static constructor runs MainForm.initResources
 * once on an uninitialized MainForm, so the schemas are loaded without building a window. Each
 * test gets its own temporary folder, which Dispose deletes. create and sample build documents
 * with fixed header values. exported lists the ExportAttribute properties a file format writes,
 * and the round-trip test compares those one by one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using MDeposDoc.Documents;
using Xunit;

namespace MDeposDoc.Tests
{
    public class DocumentTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "DocumentTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A fixed document date, so every date derived from it (next day, day before) is the same
        /// on each run.
        /// </summary>
        private static readonly DateTime day = new DateTime(2024, 3, 11);

        static DocumentTests()
        {
            // The schemas are read as the program reads them when its window is shown.
            var form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            // No constructor ran, so the finalizer is suppressed to keep it from running on the
            // half-built form.
            GC.SuppressFinalize(form);
            typeof(MainForm).GetMethod("initResources", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }

        public DocumentTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A time of day is held as an offset from DateTime.MinValue; for example, time(10, 30) is
        /// MinValue plus 10 hours 30 minutes.
        /// </summary>
        private static DateTime time(int hour, int minute = 0) => DateTime.MinValue.AddHours(hour).AddMinutes(minute);

        private static T create<T>() where T : DocumentBase
        {
            // The document comes from the same factory the New menu uses, so its factory entry is
            // exercised as well.
            var d = (T)DocumentFactory.Items.First(z => z.DocumentType == typeof(T)).CreateDocument();
            d.DocDate = day;
            d.UserId = "MB0000000001";
            d.FileNum = 1;
            return d;
        }

        /// <summary>
        /// A valid open auction from 10:00 to 12:00 as the grid adds it.
        /// </summary>
        private static AuctionItem addAuction(DocumentAuctionParams d, string secId = "ABC_DEP_USD")
        {
            // The row is made through Items.AddNew, the same way the grid makes rows.
            var item = d.Items.AddNew();
            item.SecId = secId;
            item.IncomeDate = day.AddDays(1);
            item.DepositDays = 7;
            item.MinRate = 7.25;
            item.MaxValue = 1000000.5;
            item.MaxOrdersCount = 3;
            item.MinOrderVolume = 1000;
            // The five times rise strictly, 10:00, 10:30, 11:00, 11:30, 12:00, and
            // AuctionTimes_GoInOrder breaks them one at a time.
            item.TimeOrdersStart = time(10);
            item.TimePrevOrdersEnd = time(10, 30);
            item.TimeOrdersEnd = time(11);
            item.TimeRegistryEnd = time(11, 30);
            item.TimeAuctionEnd = time(12);
            item.AddCondition = "Условие";
            item.AgreementType = "Соглашение";
            return item;
        }

        private static DocumentBase sample(int docId)
        {
            // Each docId gives a document of that type whose rows the round-trip test expects to
            // be free of Error entries. Id 12, and any other id, falls to the lot size document.
            switch (docId)
            {
                case 10:
                    var auct = create<DocumentAuctionParams>();
                    addAuction(auct);
                    // The second auction uses another instrument, so the two rows do not overlap
                    // as duplicates. It is closed, special and has a zero minimum rate, so those
                    // values are written to the file too; the zero rate only gives a warning.
                    var closed = addAuction(auct, "ABCD_DEP_RUB");
                    closed.AuctionForm = AuctionForm.Closed;
                    closed.DepositType = DepositType.Special;
                    closed.MinRate = 0;
                    return auct;
                case 1:
                    var limits = create<DocumentLimits>();
                    limits.LimitsHeader.SecId = "ABC_DEP_USD";
                    limits.LimitsHeader.AuctionId = 5;
                    limits.LimitsHeader.LimitDate = day.AddDays(1);
                    foreach (var firm in new[] { "MB0000000002", "MB0000000003" })
                    {
                        var row = limits.Items.AddNew();
                        row.FirmId = firm;
                        row.ShortName = "Банк " + firm;
                        row.Limit = 100.5;
                    }
                    return limits;
                case 11:
                    var step = create<DocumentPriceStep>();
                    step.Items.AddNew().SecId = "ABC_DEP_USD";
                    // The row is reached again by index, because AddNew's result was used only to
                    // set SecId.
                    step.Items[0].Delta = -0.5;
                    return step;
                default:
                    var lot = create<DocumentLotSize>();
                    lot.Items.AddNew().SecId = "ABC_DEP_USD";
                    lot.Items[0].Lot = 10;
                    return lot;
            }
        }

        private static IEnumerable<PropertyInfo> exported(Type type, FilesFormat format)
        {
            // Columns numbered 99 and above are left out, and in text format so are CsvIgnore
            // properties, so only values the file actually holds are compared.
            return type.GetProperties().Where(z => z.GetCustomAttribute<ExportAttribute>() is ExportAttribute ex
                && ex.ColumnNo < 99 && !(format == FilesFormat.Text && ex.CsvIgnore));
        }

        [Fact]
        public void NewDocument_GetsTypeNumberAndFileName()
        {
            var old = MainForm.Vocs;
            try
            {
                // FilesPath points at the temporary folder, so the files written below decide the
                // next number.
                MainForm.Vocs = new MDeposVocs { FilesPath = dir };
                var today = DateTime.Today.ToString("yyMMdd");
                // Only the first two names match user, doc type 01 and today's date. The _9_ file
                // has doc type 10 and the _8_ file has another date, so the highest counted number
                // is 7 and NewFileNum must give 8, not 10 or 9.
                foreach (var f in new[] { $"MB000000000101_2_{today}.txt", $"MB000000000101_7_{today}.xml", $"MB000000000110_9_{today}.txt", "MB000000000101_8_000101.txt" })
                    File.WriteAllText(Path.Combine(dir, f), "");

                // The steps of MainForm.newDoc.
                var d = DocumentFactory.Items.First(z => z.DocId == 1).CreateDocument();
                var changed = new List<string>();
                d.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
                d.UserId = "MB0000000001";
                d.FileNum = d.NewFileNum;
                d.FileName = d.GenFileName();
                d.Caption = Path.GetFileNameWithoutExtension(d.FileName);

                Assert.IsType<DocumentLimits>(d);
                Assert.Equal("01", d.DocType);
                Assert.Equal(DateTime.Today, d.DocDate);
                Assert.Equal(8, d.FileNum);
                // The name is FilesPath joined with the user id, the doc type, the file number and
                // today's yyMMdd date, with a .txt extension.
                Assert.Equal(Path.Combine(dir, $"MB000000000101_8_{today}.txt"), d.FileName);
                Assert.Equal($"MB000000000101_8_{today}", d.Caption);
                // Each of the three names must have been raised at least once; other property
                // names may be raised too.
                Assert.Subset(new HashSet<string>(changed), new HashSet<string> { "UserId", "FileNum", "Caption" });
            }
            finally
            {
                MainForm.Vocs = old;
            }
        }

        [Theory]
        [InlineData(FilesFormat.Text, 10)]
        [InlineData(FilesFormat.Xml, 10)]
        [InlineData(FilesFormat.Xml, 1)]
        [InlineData(FilesFormat.Xml, 11)]
        [InlineData(FilesFormat.Xml, 12)]
        public void SaveAndOpen_GiveTheSameDocument(FilesFormat format, int docId)
        {
            var d = sample(docId);
            d.Remarks = "Тест";
            // Only Error entries are ruled out here; sample 10 does carry a zero-rate warning.
            Assert.DoesNotContain(d.DocumentErrors, z => z.ErrorType == DocumentErrorType.Error);
            // The same .txt name is used for XML, so GetFileType has to tell the format from the
            // content rather than from the extension.
            var fileName = Path.Combine(dir, "doc.txt");
            string saveMessage = null, loadMessage = null;
            d.Save(fileName, format, s => saveMessage = s);

            // The steps of MainForm.openFile.
            var (type, fileFormat, error) = DocumentBase.GetFileType(fileName);
            // An empty string, not null, marks a recognized file.
            Assert.Equal("", error);
            Assert.Equal(docId, type.DocId);
            Assert.Equal(format, fileFormat);
            var loaded = type.CreateDocument();
            Assert.True(loaded.Load(fileName, fileFormat, s => loadMessage = s));

            Assert.Equal("", saveMessage);
            Assert.Equal("", loadMessage);
            // Loading must be back to false once Load has returned.
            Assert.False(loaded.Loading);
            foreach (var p in exported(typeof(DocumentBase), format))
                Assert.Equal(p.GetValue(d), p.GetValue(loaded));
            Assert.Equal(d.BaseItems.Count, loaded.BaseItems.Count);
            for (var i = 0; i < d.BaseItems.Count; i++)
                foreach (var p in exported(d.BaseItems[i].GetType(), format))
                    Assert.Equal(p.GetValue(d.BaseItems[i]), p.GetValue(loaded.BaseItems[i]));
            // Errors are compared by message and in order, because the loaded document builds its
            // own error objects.
            Assert.Equal(d.DocumentErrors.Select(z => z.Message), loaded.DocumentErrors.Select(z => z.Message));
        }

        [Theory]
        [InlineData("7,25", "7,2x", 8)]
        [InlineData("ABC_DEP_USD", "ABC DEP USD", 2)]
        public void BrokenTextFile_ThrowsWithTheField(string good, string bad, int colNo)
        {
            var fileName = Path.Combine(dir, "doc.txt");
            sample(10).Save(fileName, FilesFormat.Text, null);
            // The text file is read and written in code page 1251, as the text format is handled
            // throughout these tests.
            var enc = Encoding.GetEncoding(1251);
            // A Regex with a count of 1 replaces only the first match, so the second record stays
            // intact.
            File.WriteAllText(fileName, new Regex(Regex.Escape(good)).Replace(File.ReadAllText(fileName, enc), bad, 1), enc);

            var ex = Assert.Throws<DocumentLoadException>(() => new DocumentAuctionParams().Load(fileName, FilesFormat.Text, null));

            Assert.Equal(2, ex.LineNo);
            Assert.Equal(colNo, ex.ColNo);
            Assert.Equal(bad, ex.FieldStr);
            // CharStart is the field's offset within DocLine. The tabs before it number colNo - 1,
            // so columns count from 1; for example, column 8 has 7 tabs before it.
            Assert.Equal(bad, ex.DocLine.Substring(ex.CharStart, ex.FieldStr.Length));
            Assert.Equal(colNo - 1, ex.DocLine.Substring(0, ex.CharStart).Count(z => z == '\t'));
        }

        [Fact]
        public void InvalidXmlFile_GivesXsdMessage()
        {
            var fileName = Path.Combine(dir, "doc.xml");
            sample(10).Save(fileName, FilesFormat.Xml, null);
            // Removes the MAX_NUMBER attribute, which the sample writes with the value 3, so the
            // schema rejects the record. Load then reports this through the message callback
            // rather than by throwing.
            File.WriteAllText(fileName, File.ReadAllText(fileName).Replace(" MAX_NUMBER=\"3\"", ""));
            string message = null;

            new DocumentAuctionParams().Load(fileName, FilesFormat.Xml, s => message = s);

            Assert.Contains("MAX_NUMBER", message);
        }

        [Theory]
        [InlineData("Просто текст\tи ещё", FilesFormat.Text)]
        [InlineData("<DOCUMENT DOCTYPE=\"99\"/>", FilesFormat.Xml)]
        public void GetFileType_OfUnknownFile_GivesMessage(string content, FilesFormat format)
        {
            var fileName = Path.Combine(dir, "doc.txt");
            File.WriteAllText(fileName, content, Encoding.GetEncoding(1251));

            var (type, fileFormat, error) = DocumentBase.GetFileType(fileName);

            Assert.Null(type);
            Assert.Equal(format, fileFormat);
            Assert.NotEmpty(error);
        }

        [Fact]
        public void AuctionDuplicates_AreOverlappingTimesOfOneInstrument()
        {
            var d = create<DocumentAuctionParams>();
            var a = addAuction(d);
            var b = addAuction(d);
            // b overlaps a from 10:30 to 11:00. touching starts at 11:30, exactly where b ends,
            // and is not flagged, so end-to-start contact is no overlap. other uses another
            // instrument.
            b.TimeOrdersStart = time(10, 30);
            b.TimeOrdersEnd = time(11, 30);
            var touching = addAuction(d);
            touching.TimeOrdersStart = time(11, 30);
            touching.TimeOrdersEnd = time(12, 30);
            var other = addAuction(d, "ABC_DEP_EUR");

            Assert.Equal(new[] { a, b }, d.Items.Where(z => z.DuplicateError));
            // The overlap message appears once for each of the two rows, in row order.
            Assert.Equal(new DocumentItem[] { a, b }, d.DocumentErrors.Where(z => z.Message.Contains("пересекаются")).Select(z => z.DocumentItem));
        }

        [Fact]
        public void LimitDuplicates_AreOneFirmInstrumentAndCurrency()
        {
            var d = (DocumentLimits)sample(1);
            var copy = d.Items.AddNew();
            // The copy takes row 0's firm and gets the instrument and currency from the header, so
            // both rows are flagged, with one duplicate message each.
            copy.FirmId = d.Items[0].FirmId;

            Assert.Equal(new[] { d.Items[0], copy }, d.Items.Where(z => z.DuplicateError));
            Assert.Equal(2, d.DocumentErrors.Count(z => z.Message.StartsWith("Дубликат")));
        }

        [Fact]
        public void AuctionDates_FollowTheChain()
        {
            var d = create<DocumentAuctionParams>();
            var early = addAuction(d);
            // early has its auction date before the doc date, income has its auction date after
            // its income date (day+2 against day+1), and outgo has an outgo date before its income
            // date. Each row gets an error on a different date.
            early.AuctionDate = day.AddDays(-1);
            var income = addAuction(d);
            income.AuctionDate = day.AddDays(2);
            var outgo = addAuction(d);
            outgo.OutgoDate = outgo.IncomeDate.AddDays(-1);

            var dateErrors = d.DocumentErrors.Where(z => z.PropertyInfo?.Name.EndsWith("Date") == true)
                .Select(z => (z.DocumentItem, z.PropertyInfo.Name)).ToList();
            Assert.Equal(new (DocumentItem, string)[] { (early, "AuctionDate"), (income, "IncomeDate"), (outgo, "OutgoDate") }, dateErrors);

            // With the doc date moved back to the auction date, the error clears without
            // UpdateErrors, so equal dates pass and errors follow DocDate changes.
            d.DocDate = day.AddDays(-1);
            Assert.DoesNotContain(d.DocumentErrors, z => z.DocumentItem == early && z.PropertyInfo?.Name == "AuctionDate");
        }

        [Fact]
        public void AuctionTimes_GoInOrder()
        {
            // Each case breaks one rule on its own row. For example, TimeOrdersEnd 10:00 falls
            // before the preliminary end of 10:30, so both are flagged. A closed auction with its
            // preliminary end at 11:30 gives no time error.
            var cases = new (Action<AuctionItem> change, string[] errors)[]
            {
                (z => { }, new string[0]),
                (z => z.TimeOrdersStart = time(8, 30), new[] { "TimeOrdersStart" }),
                (z => z.TimePrevOrdersEnd = time(11), new[] { "TimePrevOrdersEnd" }),
                (z => z.TimeOrdersEnd = time(10), new[] { "TimeOrdersEnd", "TimePrevOrdersEnd" }),
                (z => z.TimeRegistryEnd = time(11), new[] { "TimeRegistryEnd" }),
                (z => z.TimeAuctionEnd = time(11, 30), new[] { "TimeAuctionEnd" }),
                (z => { z.AuctionForm = AuctionForm.Closed; z.TimePrevOrdersEnd = time(11, 30); }, new string[0]),
            };
            var d = create<DocumentAuctionParams>();
            var items = cases.Select((z, i) =>
            {
                // Each row gets its own instrument so that no two rows overlap and add duplicate
                // errors.
                var item = addAuction(d, $"ABC_DEP_X{i}");
                z.change(item);
                return item;
            }).ToList();
            // Run once after every row has been changed, so each row's errors reflect its final
            // values.
            d.UpdateErrors();

            for (var i = 0; i < cases.Length; i++)
                Assert.Equal(cases[i].errors.OrderBy(z => z), d.DocumentErrors
                    .Where(z => z.DocumentItem == items[i] && z.PropertyInfo?.Name.StartsWith("Time") == true)
                    .Select(z => z.PropertyInfo.Name).OrderBy(z => z));
        }

        [Fact]
        public void ZeroMinRate_IsWarning()
        {
            var d = create<DocumentAuctionParams>();
            addAuction(d).MinRate = 0;

            // Single makes the zero rate the only entry in the whole list.
            var error = Assert.Single(d.DocumentErrors);
            Assert.Equal(DocumentErrorType.Warning, error.ErrorType);
            Assert.Equal("MinRate", error.PropertyInfo.Name);
            Assert.Equal("ITEMS", error.Tag);
        }

        [Fact]
        public void LimitsHeader_IsCopiedToRows()
        {
            var d = create<DocumentLimits>();
            // This row exists before the header is filled, and the one added after it is filled
            // too, so header values must reach both existing and new rows.
            var before = d.Items.AddNew();
            d.LimitsHeader.SecId = "ABC_DEP_USD";
            d.LimitsHeader.AuctionId = 5;
            d.LimitsHeader.LimitDate = day.AddDays(1);
            var after = d.Items.AddNew();

            foreach (var row in new[] { before, after })
            {
                Assert.Equal("ABC_DEP_USD", row.SecId);
                // For the instrument ABC_DEP_USD the row's CurrencyId is expected to be USD.
                Assert.Equal("USD", row.CurrencyId);
                Assert.Equal(5, row.AuctionId);
                Assert.Equal(day.AddDays(1), row.LimitDate);
            }

            d.LimitsHeader.SecId = "";
            // An empty header instrument is reported once, on the header (DOC tag), and not
            // repeated for each row.
            Assert.Contains(d.DocumentErrors, z => z.Tag == "DOC" && z.PropertyInfo.Name == "SecId");
            Assert.DoesNotContain(d.DocumentErrors, z => z.Tag == "ITEMS" && z.PropertyInfo?.Name == "SecId");
        }

        [Fact]
        public void ClosedAuction_PreliminaryTimeIsWrittenEmpty()
        {
            var d = (DocumentAuctionParams)sample(10);
            var text = Path.Combine(dir, "doc.txt");
            var xml = Path.Combine(dir, "doc.xml");
            d.Save(text, FilesFormat.Text, null);
            d.Save(xml, FilesFormat.Xml, null);

            var lines = File.ReadAllLines(text, Encoding.GetEncoding(1251));
            Assert.Equal("10:30", lines[1].Split('\t')[15]);
            Assert.Equal("", lines[2].Split('\t')[15]);
            Assert.Equal(new[] { "10:30:00", "" }, XDocument.Load(xml).Root.Elements("RECORD").Select(z => z.Attribute("MIDDLE_TIME_1").Value));
        }
    }
}
