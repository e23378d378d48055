using System;
using System.Linq;
using System.Windows.Forms;
using MDeposDoc.Documents;

namespace MDeposDoc.Forms
{
    /// <summary>
    /// Форма лимитов участников: заголовок аукциона и строки лимитов.
    /// </summary>
    public partial class DocFormLimits : DocFormBase
    {
        public DocFormLimits(DocumentBase document)
            : base(document)
        {
            InitializeComponent();
            itemsBindingSource.DataSource = document.BaseItems;
            // The header fields are bound like the document header, so errors tagged "DOC" find them.
            var header = ((DocumentLimits)document).LimitsHeader;
            edtLimitDate.DataBindings.Add("EditValue", header, "LimitDate", true, DataSourceUpdateMode.OnPropertyChanged);
            edtAuctionId.DataBindings.Add("EditValue", header, "AuctionId", true, DataSourceUpdateMode.OnPropertyChanged);
            edtSecId.DataBindings.Add("EditValue", header, "SecId", false, DataSourceUpdateMode.OnPropertyChanged);
            edtCurrencyId.DataBindings.Add("EditValue", header, "CurrencyId", false, DataSourceUpdateMode.OnPropertyChanged);
            header.PropertyChanged += (sender, args) => readBindings(sender, args.PropertyName);
        }

        /// <summary>
        /// Применить ручные изменения
        /// </summary>
        public override void PostEdits()
        {
            viewLimits.PostEditor();
        }

        /// <summary>
        /// Списки отправителей и участников из справочников
        /// </summary>
        internal override void updateFirmLists()
        {
            base.updateFirmLists();
            riFirmId.Items.Clear();
            riFirmId.Items.AddRange(MainForm.Vocs.Members.Select(z => z.FirmId).Cast<object>().ToArray());
        }

        /// <summary>
        /// Фирма выбрана: список инструментов берётся у организатора
        /// </summary>
        protected override void edtFirmId_EditValueChanged(object sender, EventArgs e)
        {
            base.edtFirmId_EditValueChanged(sender, e);
            // The base constructor's bindings may fire this before this form's editors exist.
            if (edtSecId == null) return;
            edtSecId.Properties.Items.Clear();
            edtSecId.Properties.Items.AddRange(organizerSecs());
        }
    }
}
