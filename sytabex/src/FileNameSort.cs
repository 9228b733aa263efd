/*
 * Sorts names as Explorer does: each name is split into text and digit runs, which are compared
 * pair by pair, with digit runs compared by value.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Galrarix.Melretra.Library
{
    /// <summary>
    /// 文件名排序, 与资源管理器相同: 名称中的数字按数值比较 ("图2" 在 "图10" 前), 其余部分不分大小写
    /// </summary>
    public class FileNameSort : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            // 按数字分段: 奇数位置是数字段
            var a = Regex.Split(x ?? "", @"(\d+)");
            var b = Regex.Split(y ?? "", @"(\d+)");
            for (int i = 0; i < a.Length && i < b.Length; i++)
            {
                int ret;
                if (i % 2 == 1)
                {
                    var na = a[i].TrimStart('0');
                    var nb = b[i].TrimStart('0');
                    // Digit runs are compared without parsing, so long runs cannot overflow.
                    // Leading zeros are dropped, the longer run is larger, and runs of equal
                    // length go by ordinal order. So "2" comes before "10", and "007" equals "7".
                    ret = na.Length != nb.Length ? na.Length.CompareTo(nb.Length) : string.CompareOrdinal(na, nb);
                }
                else
                {
                    ret = string.Compare(a[i], b[i], StringComparison.CurrentCultureIgnoreCase);
                }
                if (ret != 0) return ret;
            }
            // When all shared segments are equal, the name with fewer segments sorts first. A null
            // name sorts like an empty one.
            return a.Length.CompareTo(b.Length);
        }
    }
}
