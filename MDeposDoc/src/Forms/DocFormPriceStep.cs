using System;
using MDeposDoc.Documents;

namespace MDeposDoc.Forms
{
    /// <summary>
    /// Форма шага цены.
    /// </summary>
    public partial class DocFormPriceStep : DocFormBase
    {
        public DocFormPriceStep(DocumentBase document)
            : base(document)
        {
            InitializeComponent();
            itemsBindingSource.DataSource = document.BaseItems;
        }

        /// <summary>
        /// Применить ручные изменения
        /// </summary>
        public override void PostEdits()
        {
            viewPriceStep.PostEditor();
        }

        /// <summary>
        /// Фирма выбрана: список инструментов берётся у организатора
        /// </summary>
        protected override void edtFirmId_EditValueChanged(object sender, EventArgs e)
        {
            base.edtFirmId_EditValueChanged(sender, e);
            // The base constructor's bindings may fire this before this form's editors exist.
            if (riSecCode == null) return;
            riSecCode.Items.Clear();
            riSecCode.Items.AddRange(organizerSecs());
        }
    }
}
