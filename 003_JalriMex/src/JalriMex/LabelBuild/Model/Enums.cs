using System;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 模式配置类
    /// </summary>
    namespace Enums
    {
        /// <summary>
        /// 标签类型
        /// </summary>
        public enum LTYPE
        {
            /// <summary>
            /// Values 0 to 11 match the numbered list on Ts_LabelAttribute.LabelType; 12 to 15 were
            /// added later than that list and are missing from it. The numbers are what gets
            /// serialized, so existing members must never be renumbered.
            /// </summary>
            [System.ComponentModel.Description("默认值")]
            Field = 0,
            [System.ComponentModel.Description("条码")]
            Barcode = 1,
            [System.ComponentModel.Description("二维码")]
            QRcode = 2,
            [System.ComponentModel.Description("自定义文本")]
            Text = 3,
            [System.ComponentModel.Description("商品图片")]
            Picture = 4,
            [System.ComponentModel.Description("视频")]
            Video = 5,
            [System.ComponentModel.Description("数值")]
            Decimal = 6,
            [System.ComponentModel.Description("日期")]
            DateTime = 7,
            [System.ComponentModel.Description("自定义图片")]
            Image = 8,
            [System.ComponentModel.Description("有效期")]
            Expiration = 9,
            [System.ComponentModel.Description("页面设置")]
            Canvas = 10,
            [System.ComponentModel.Description("商品模板")]
            Label = 11,
            [System.ComponentModel.Description("价签序列号")]
            SerialNo = 12,
            [System.ComponentModel.Description("标签线条")]
            Line = 13,
            [System.ComponentModel.Description("标签边框")]
            Border = 14,
            [System.ComponentModel.Description("门店信息")]
            StoreInfo = 15,
            /// <summary>
            /// Old-format horizontal line (Ts_LabelFormatBLL import).
            /// </summary>
            Hline = 16,
            /// <summary>
            /// Plain-paper label kind, compared with Ts_LabelFormat.LabelType.
            /// </summary>
            Paper = 17,
        }
        /// <summary>
        /// 多语言
        /// </summary>
        public enum MultiLang {
            /// <summary>
            /// 简体中文
            /// </summary>
            [System.ComponentModel.Description("简体中文")]
            [LangMap("zh-cn", "zh")]
            zh_cn = 1,
            /// <summary>
            /// 英文
            /// </summary>
            [System.ComponentModel.Description("English")]
            [LangMap("en-us", "en")]
            en_us = 3,
            [System.ComponentModel.Description("Español")]
            [LangMap("es-es", "spa")]
            es_es = 4,
            [System.ComponentModel.Description("Português")]
            [LangMap("pt-pt", "pt")]
            pt_pt = 5,
            [System.ComponentModel.Description("Русский")]
            [LangMap("ru-ru", "ru")]
            ru_ru = 6,
        }
        /// <summary> 
        /// 模式(皮肤色) 蓝色 绿色
        /// </summary>
        public enum Theme {
            /// <summary>
            /// Numeric values may be persisted as settings; keep them stable.
            /// </summary>
            Default = 0,
            Green = 1,
        }
        /// <summary>
        /// 版本
        /// </summary>
        public enum Edition {
            /// <summary>
            /// Numeric values may be persisted as settings; keep them stable.
            /// </summary>
            Standard = 0,
            Lite = 1,
        }
        /// <summary>
        /// 软件名称
        /// </summary>
        [Flags]
        public enum PNAME
        {
            /// <summary>
            /// No special platform name.
            /// </summary>
            TXT = 0,
            /// <summary>
            /// selrania
            /// </summary>
            [System.ComponentModel.Description("selrania")]
            CYVIBEX = 1,
            /// <summary>
            /// 领航云POS
            /// </summary>
            [System.ComponentModel.Description("领航云")]
            LHY = 2,
        }
        /// <summary>
        /// 工具类型
        /// </summary>
        [Flags]
        public enum PTYPE
        {
            /// <summary>
            /// 宝士杰价签工具
            /// </summary>
            [System.ComponentModel.Description("ixrenix®价签工具")]
            ESL = 1,
            /// <summary>
            /// 超赢标签工具
            /// </summary>
            [System.ComponentModel.Description("obvavia®标签工具")]
            LBL = 2,
            /// <summary>
            /// 商海赢家标签工具
            /// </summary>
            [System.ComponentModel.Description("selrania®标签工具")]
            CYVIBEX = 4,
            /// <summary>
            /// POP海报管理 超赢POP海报管理
            /// </summary>
            [System.ComponentModel.Description("超赢POP海报管理")]
            POP = 8,
            /// <summary>
            /// POP海报管理 云POS POP海报管理
            /// </summary>
            [System.ComponentModel.Description("云POS®POP海报管理")]
            CYPOP = 16,
            /// <summary>
            /// POP海报管理 商海赢家POP海报管理
            /// </summary>
            [System.ComponentModel.Description("商海赢家POP海报管理")]
            SHPOP = 32,
            /// <summary>
            /// 仓海商田标签工具
            /// </summary>
            [System.ComponentModel.Description("melrovik®标签工具")]
            CHST = 64,
            /// <summary>
            /// Every edition.
            /// </summary>
            ALL = ESL | LBL | CYVIBEX | POP | CYPOP | SHPOP | CHST,
            /// <summary>
            /// A field left at None carries no edition restriction, so it equals ALL.
            /// </summary>
            None = ALL,
            /// <summary>
            /// Not yet detected (PUtil.TYPE).
            /// </summary>
            NONE = 0,
        }
        /// <summary>
        /// 软件标签种类
        /// </summary>
        [Flags]
        public enum PCLASS
        {
            /// <summary>
            /// Although the enum is marked Flags, POP is 3, which equals ESL | LBL. A HasFlag(ESL)
            /// or HasFlag(LBL) test is therefore also true for POP, and a combined ESL | LBL value
            /// reads as POP. Compare with == when a single class is meant.
            /// </summary>
            [System.ComponentModel.Description("价签")]
            ESL = 1,
            [System.ComponentModel.Description("标签")]
            LBL = 2,
            [System.ComponentModel.Description("海报")]
            POP = 3,
        }
        /// <summary>
        /// 表单类型
        /// </summary>
        public enum BILLTYPE
        {
            /// <summary>
            /// 调价单 = BTNTJD
            /// </summary>
            [System.ComponentModel.Description("调价单")]
            BTNTJD,
            /// <summary>
            /// 进货单 = BTNJHD
            /// </summary>
            [System.ComponentModel.Description("进货单")]
            BTNJHD,
            /// <summary>
            /// 配送入库单 = BTNPSRKD
            /// </summary>
            [System.ComponentModel.Description("配送入库单")]
            BTNPSRKD,
            /// <summary>
            /// 批发单 = BTNPFD
            /// </summary>
            [System.ComponentModel.Description("批发单")]
            BTNPFD,
            /// <summary>
            /// 特价单 = BTNCXD
            /// </summary>
            [System.ComponentModel.Description("特价单")]
            BTNCXD,
            /// <summary>
            /// 折扣促销单 = BTNZKCXD
            /// </summary>
            [System.ComponentModel.Description("折扣促销单")]
            BTNZKCXD,
            /// <summary>
            /// 商品折扣码促销单 = BTNSPZKMCXD
            /// </summary>
            [System.ComponentModel.Description("商品折扣码促销单")]
            BTNSPZKMCXD,
            /// <summary>
            /// 手机标签单 = BTNBQSQD
            /// </summary>
            [System.ComponentModel.Description("手机标签申请单")]
            BTNBQSQD,
            /// <summary>
            /// 门店标签单 = BTNMDBQSQD
            /// </summary>
            [System.ComponentModel.Description("门店标签申请单")]
            BTNMDBQSQD,
        }
        /// <summary>
        /// 条码格式
        /// </summary>
        public enum BTYPE
        {
            /// <summary>
            /// Values are not contiguous: 1 and 5 to 14 are unnamed. Code that iterates or indexes
            /// by value must not assume a dense range.
            /// </summary>
            Default = 0,
            NONE = Default,
            EAN_13 = 2,
            CODE_128 = 3,
            CODE_39 = 4,
            QR_CODE = 15,
        }
        /// <summary>
        /// 错误等级
        /// </summary>
        public enum ErrorLevel
        {
            /// <summary>
            /// Zero is the default of the enum, so a BaseResult whose Level is never set reports
            /// NotLogin rather than a neutral value.
            /// </summary>
            NotLogin = 0,
            /// <summary>
            /// 告知
            /// </summary>
            Alert = 1,
            /// <summary>
            /// 询问
            /// </summary>
            Question = 2,
            /// <summary>
            /// 警告
            /// </summary>
            Warning = 3,
            /// <summary>
            /// 错误
            /// </summary>
            Error = 4,
            /// <summary>
            /// 崩溃
            /// </summary>
            Drump = 5
        }
        /// <summary>
        /// 价格模式, stored in Ts_LabelFormat.Mode
        /// </summary>
        public enum PMODE
        {
            List = 0,
            Preferential = 1,
            Member = 2,
        }
        /// <summary>
        /// 价签屏幕类型
        /// </summary>
        public enum ESLTYPE
        {
            LCD = 1,
            EPD = 2,
        }
        /// <summary>
        /// 条码字段格式, stored in Ts_LabelAttribute.Format
        /// </summary>
        public enum FORMAT
        {
            Text = 1,
            Barcode = 2,
        }
    }
}
