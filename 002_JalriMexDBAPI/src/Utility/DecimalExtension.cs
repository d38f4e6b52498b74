/*
 * Rounds halves away from zero and clamps n to 0–28, the range Math.Round accepts. For example,
 * 2.345 with n=2 gives 2.35.
 */
using System;

namespace JalriMex.DBAPI.Utility
{
    public static class DecimalExtension
    {
        /// <summary>
        /// 保留 n 位小数（四舍五入）
        /// </summary>
        public static decimal Digit(this decimal value, int n = 2)
        {
            return Math.Round(value, n < 0 ? 0 : n > 28 ? 28 : n, MidpointRounding.AwayFromZero);
        }
    }
}
