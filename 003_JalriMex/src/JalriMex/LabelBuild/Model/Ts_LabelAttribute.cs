using System;
using System.Drawing;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 标签项目表
    /// </summary>
    [Serializable()]
    public class Ts_LabelAttribute
    {
        /// <summary>
        /// 模型高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 模型宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// X轴坐标
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// Y轴坐标
        /// </summary>
        public int Y { get; set; }
        /// <summary>
        ///  字体
        /// </summary>
        public string FontFamily { get; set; }
        /// <summary>
        /// 字号
        /// </summary>
        public float FontSize { get; set; }
        /// <summary>
        /// 字形
        /// Flags 组合一种和多种样式
        /// Regular 0
        /// Bold 1
        /// Italic 2
        /// </summary>
        public FontStyle FontStyle { get; set; }
        /// <summary>
        /// 商品模板名称
        /// </summary>
        public string LabelName { get; set; }
        /// <summary>
        /// 数据库字段
        /// </summary>
        public string LabelField { get; set; }
        /// <summary>
        /// 字体的对齐方式，水平默认左对齐,垂直方向默认顶端靠齐
        /// </summary>
        public StringAlignment TextAlign { get; set; }
        /// <summary>
        /// 边框
        /// </summary>
        public System.Windows.Forms.ButtonBorderStyle Border { get; set; }
        /// <summary>
        ///  背景色
        /// </summary>
        public Color BackColor { get; set; } = Color.White;
        /// <summary>
        /// 文本色
        /// </summary>
        public Color ForeColor { get; set; } = Color.Black;
        /// <summary>
        /// 控件停靠性
        /// </summary>
        public System.Windows.Forms.DockStyle Dock { get; set; } = System.Windows.Forms.DockStyle.Top;
        /// <summary>
        /// 控件层级
        /// </summary>
        public int TabIndex { get; set; }
        /// <summary>
        /// 0默认值，1条形码，2二维码，3文本，4图片，5视频，6数值，7日期，8自定义图片，9有效期，10页面设，11商品模板
        /// </summary>
        public Enums.LTYPE LabelType { get; set; }
        /// <summary>
        /// 旋转角度
        /// </summary>
        public int Angle { get; set; }
        /// <summary>
        /// Stored as a plain int rather than Enums.BTYPE, so any integer can be set; the named
        /// barcode formats in Enums.BTYPE are 0, 2, 3, 4 and 15, and 1 and 5 to 14 have no name
        /// there. Casting an unnamed value to BTYPE still succeeds but yields a value that matches
        /// no member. A label is serialized with this class, so changing the type would affect
        /// stored data.
        /// </summary>
        public int BarcodeFormat { get; set; }
        /// <summary>
        /// 默认yyyy-MM-dd
        /// </summary>
        public string DateTimeFormat { get; set; }
        /// <summary>
        /// 字符大小
        /// </summary>
        public float DecimalSize { get; set; }
        /// <summary>
        /// 小数点符号位置
        /// </summary>
        public int DecimalPosition { get; set; }
        /// <summary>
        /// 小数点位数
        /// </summary>
        public int DecimalPoint { get; set; }
        /// <summary>
        /// 商品资源ID
        /// </summary>
        public string ResourceId { get; set; }
        /// <summary>
        /// 有效期类型
        /// </summary>
        public string ExpirationDateType { get; set; }
        /// <summary>
        /// 有效期格式
        /// </summary>
        public string ExpirationDateFormat { get; set; }
        /// <summary>
        /// 其他尺寸商品模板
        /// </summary>
        public string ItemLabelId { get; set; }
        /// <summary>
        /// 非促销隐藏
        /// </summary>
        public bool NotPromoteHide { get; set; }
        /// <summary>
        /// 显示方式 (empty in older designs: NotPromoteHide gives 1, else 0)
        /// </summary>
        public int? ShowType { get; set; }
        /// <summary>
        /// 数字语言、字号自适应
        /// </summary>
        public string DigitLang { get; set; }
        public bool AdaptFontSize { get; set; }
        /// <summary>
        /// true 资源视频 false视频验证信息
        /// </summary>
        public bool VideoType { get; set; }
        /// <summary>
        /// 线条宽度
        /// </summary>
        public int LineWidth { get; set; }
        /// <summary>
        /// 图片名
        /// </summary>
        public string ImageFileName { get; set; }
        /// <summary>
        /// 图片Base64位
        /// </summary>
        public string Base64Str { get; set; }
        /// <summary>
        /// 文本框是否换行 
        /// </summary>
        public bool WordWrap { get; set; }
        /// <summary>
        /// 0常规 1小写 2 大写
        /// </summary>
        public int Format { get; set; }
        /// <summary>
        /// 不打印这个控件
        /// </summary>
        public bool NotPrint { get; set; }
    }
}
