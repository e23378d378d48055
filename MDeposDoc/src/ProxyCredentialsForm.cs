using DevExpress.XtraEditors;

namespace MDeposDoc
{
    /// <summary>
    /// Пользователь и пароль для прокси-сервера, который требует авторизации
    /// </summary>
    public partial class ProxyCredentialsForm : XtraForm
    {
        public ProxyCredentialsForm()
        {
            InitializeComponent();
        }
    }
}
