using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.LabelBuild
{
    /// <summary>
    /// TSPL指令请求 of BuildBLL.GetInstructionOfTspl: the template (the JSON of a Ts_LabelFormat, or
    /// that JSON gzipped and in base64, "H4s…"), the data provider that answers the template's field
    /// keys with one row of values, and how the row's numbers are fixed before use.
    /// </summary>
    public class TsplCmdData
    {
        /// <summary>
        /// 模板
        /// </summary>
        public string template { get; set; }
        /// <summary>
        /// 自动修正金额/数量: the row's numeric item fields (prices, amount, quantity) are written
        /// as "0.00", a value that is no number as 0.00
        /// </summary>
        public bool autoFixJeOrSl { get; set; }
        /// <summary>
        /// 封装小数位: the decimal places those fields are then rounded to (null leaves them)
        /// </summary>
        public int? digit { get; set; }
        /// <summary>
        /// 数据提供委托: field keys in, one row (key → value) out
        /// </summary>
        public Func<List<string>, Hashtable> dataProvider { get; set; }
    }

    /// <summary>
    /// 生成测试打印内容 of BuildBLL.BuildSingleLabel: a TSPL request whose row may be filled from the
    /// template itself (flag_autoFilled 1: each field shows its name) instead of the data provider.
    /// </summary>
    public class LabelCmdData : TsplCmdData
    {
        /// <summary>
        /// 自动填充 (1)
        /// </summary>
        public int flag_autoFilled { get; set; }
    }
}
