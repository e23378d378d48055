using System;

namespace MDeposDoc
{
    public class ProxyCredentialsForm : DevExpress.XtraEditors.XtraForm
    {
        public DevExpress.XtraEditors.TextEdit edtUser;
        public DevExpress.XtraEditors.TextEdit edtPassword;
        public DevExpress.XtraEditors.CheckEdit cbStorePassword;

        public ProxyCredentialsForm()
        {
            throw new NotImplementedException("issue 7: proxy credentials form");
        }
    }
}
