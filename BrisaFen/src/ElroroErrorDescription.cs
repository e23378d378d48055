namespace BrisaFen
{
    /// <summary>
    /// Has no members; readable error text is produced by ElroroException.Message.
    /// </summary>
    public class ElroroErrorDescription
    {
    }
}
