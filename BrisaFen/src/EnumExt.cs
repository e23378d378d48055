/*
 * Combines every defined enum value whose bits are all set in val, as UInt32; for values 1, 2, 4
 * and val 5, it returns 5.
 */
using System;

namespace BrisaFen
{
    public static class EnumExt
    {
        public static UInt32 GetUInt(this Enum val)
        {
            UInt32 res = 0;
            foreach (UInt32 e in Enum.GetValues(val.GetType()))
            {
                if ((e & (UInt32)(object)val) == e) // evil hack 
                {
                    res |= e;
                }
            }
            return res;
        }
    }
}
