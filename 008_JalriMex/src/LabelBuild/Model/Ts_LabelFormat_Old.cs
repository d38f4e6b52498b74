using System;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 标签模板格式表
    /// </summary>
    [Serializable]
    [Table("ts_labelformat")]
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    public class Ts_LabelFormat_Old
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Property(IsPrimaryKey = true)]
        public string ID { get; set; }
        /// <summary>
        /// 标签编码
        /// </summary>
        public string Bm { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public string Xh { get; set; }
        /// <summary>
        /// 标签类型编码
        /// </summary>
        public string Bm_labeltype { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public string Height { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public string Width { get; set; }
        /// <summary>
        /// 上边距
        /// </summary>
        public string Top_margin { get; set; }
        /// <summary>
        /// 下边距
        /// </summary>
        public string Bottom_margin { get; set; }
        /// <summary>
        /// 左边距
        /// </summary>
        public string Left_margin { get; set; }
        /// <summary>
        /// 右边距
        /// </summary>
        public string Right_margin { get; set; }
        /// <summary>
        /// 行间距
        /// </summary>
        public string Row_spacing { get; set; }
        /// <summary>
        /// 列间距
        /// </summary>
        public string Column_spacing { get; set; }
        /// <summary>
        /// 列数
        /// </summary>
        public string Column_num { get; set; }
        /// <summary>
        /// 行数
        /// </summary>
        public string Row_num { get; set; }
        /// <summary>
        /// 设计窗口文件路径
        /// </summary>
        public string Designfile { get; set; }
        /// <summary>
        /// 打印窗口文件路径
        /// </summary>
        public string Printfile { get; set; }
        /// <summary>
        /// 打印机名称
        /// </summary>
        public string Printername { get; set; }
        /// <summary>
        /// 缺省标签格式
        /// </summary>
        public string Flag_default { get; set; }
        /// <summary>
        /// 单位转换
        /// </summary>
        public string UnitConvert { get; set; }
    }

    /// <summary>
    /// 标签属性
    /// </summary>
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    public class Ts_LabelAttribute_Old
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 横坐标
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// 纵坐标
        /// </summary>
        public int Y { get; set; }
        /// <summary>
        /// 字体名称
        /// </summary>
        public string FontFamily { get; set; }
        /// <summary>
        /// 字体大小
        /// </summary>
        public float FontSize { get; set; }
        /// <summary>
        /// 字体样式
        /// </summary>
        public string FontStyle { get; set; }
        /// <summary>
        /// 标签名
        /// </summary>
        public string LabelName { get; set; }
        /// <summary>
        /// 字段名
        /// </summary>
        public string LabelField { get; set; }
        /// <summary>
        /// 旋转角度
        /// </summary>
        public int Angle { get; set; }
        /// <summary>
        /// 边框属性
        /// </summary>
        public string Border { get; set; }
        /// <summary>
        /// 文本对齐
        /// </summary>
        public int TextAlign { get; set; }
        /// <summary>
        /// TabIndex顺序。0为标题标签，1为商品价格标签，2为条码标签，3-7为其他标签
        /// </summary>
        public int TabIndex { get; set; }

        /// <summary>
        /// 条码格式
        /// </summary>
        public int BarcodeFormat { get; set; }
    }
}
