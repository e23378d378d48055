using System;
using MDeposDoc.Documents;

namespace MDeposDoc.Forms
{
    public partial class DocFormLotSize : DocFormBase
    {
        public DocFormLotSize(DocumentBase document)
            : base(document)
        {
            throw new NotImplementedException("issue 4: document windows");
        }
    }
}
