/*
 * Maps currency codes to localized names. GetName indexes the dictionary directly, so any code
 * other than 1, 3 or 4 throws KeyNotFoundException.
 */
using System.Collections.Generic;
using framwork.cc;
namespace managers.constant
{
    /// <summary>
    /// 货币类型
    /// </summary>
    public class CurrencyType
    {
        public const int TYPE_MONEY = 1;

        public const int TYPE_TONGBAO = 3;

        public const int TYPE_SHELL = 4;

        private static readonly Dictionary<int, string> str = new Dictionary<int, string>()
        {
            { TYPE_MONEY, C.c("银币") },
            { TYPE_TONGBAO, C.c("金币") },
            { TYPE_SHELL, C.c("贝壳") }
        };

        public static string GetName(int currency)
        {
            return str[currency];
        }
    }
}
