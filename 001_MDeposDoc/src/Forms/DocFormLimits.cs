using System;
using MDeposDoc.Documents;

namespace MDeposDoc.Forms
{
    public partial class DocFormLimits : DocFormBase
    {
        public DocFormLimits(DocumentBase document)
            : base(document)
        {
            throw new NotImplementedException("issue 4: document windows");
        }
    }
}
