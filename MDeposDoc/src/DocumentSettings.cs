/*
 * Two option enumerations: an email kind and a file format, text or XML.
 */
using Microsoft.Win32;


namespace MDeposDoc
{
    public enum EmailType
    {
        Client, Exchange, Smtp
    }

    public enum FilesFormat
    {
        Text, Xml
    }
}
