// Replacement for the DevExpress data helpers the program uses: the ForEach extension over any sequence.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraPrinting.Native
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
                action(item);
        }
    }
}
