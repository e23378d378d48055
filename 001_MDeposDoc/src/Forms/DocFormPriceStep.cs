using System;
using MDeposDoc.Documents;

namespace MDeposDoc.Forms
{
    public partial class DocFormPriceStep : DocFormBase
    {
        public DocFormPriceStep(DocumentBase document)
            : base(document)
        {
            throw new NotImplementedException("issue 4: document windows");
        }
    }
}
