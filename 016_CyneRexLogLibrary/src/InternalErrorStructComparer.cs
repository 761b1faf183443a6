/*
 * Orders InternalErrorStruct records by Id, which is their creation order; InternalError.GetErrors
 * uses it for sorting. Both arguments must be non-null.
 */
using System.Collections.Generic;
using System.Reflection;

namespace CyneRex.LogLibrary
{
    /// <summary>
    /// Сравнивает ошибки по порядку их создания (Id)
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class InternalErrorStructComparer : IComparer<InternalErrorStruct>
    {
        public int Compare(InternalErrorStruct x, InternalErrorStruct y)
        {
            if (x.Id > y.Id) return 1;
            if (x.Id < y.Id) return -1;
            return 0;
        }
    }
}
