/*
 * Enumerates two time editing modes, Absolute and Interval.
 */
namespace MDeposDoc.Forms
{
    public enum TimeEditMode
    {
        Absolute, Interval
    }
}
