namespace MDeposDoc
{
    /// <summary>
    /// Форма ожидания загрузки справочников.
    /// </summary>
    public class WaitForm1 : DevExpress.XtraWaitForm.WaitForm
    {
    }
}
