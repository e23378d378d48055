using System;
using System.Collections.Generic;

namespace MDeposDoc.Reports
{
    public class ReportAuctionParams
    {
        public class PrintItem
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        public class ReportAuctionParamsPrintData
        {
            public Documents.DocumentAuctionParams Params { get; set; }
            public string OrganizerText { get; set; }
            public List<PrintItem> TableData { get; } = new List<PrintItem>();
            public List<PrintItem> TimesData { get; } = new List<PrintItem>();
        }

        public class DocxOptions
        {
            public bool TableLayout { get; set; }
        }

        public class Options
        {
            public DocxOptions Docx { get; } = new DocxOptions();
        }

        public List<ReportAuctionParamsPrintData> DataSource { get; set; }
        public Options ExportOptions { get; } = new Options();

        public void ExportToDocx(string fileName)
        {
            throw new NotImplementedException("issue 8: export of auction parameters to Word");
        }
    }
}
