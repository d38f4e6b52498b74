namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 标签属性[型号]
    /// </summary>
    public class Ts_LabelAttribute_Old
    {
        /// <summary>
        /// 标签组件高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 标签组件宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 标签组件X坐标
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// 标签组件Y坐标
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// 标签组件字体类型
        /// </summary>
        public string FontFamily { get; set; }

        /// <summary>
        /// 标签组件文字大小
        /// </summary>
        public float FontSize { get; set; }

        /// <summary>
        /// 标签组件文字样式
        /// </summary>
        public string FontStyle { get; set; }

        /// <summary>
        /// 标签组件名称
        /// </summary>
        public string LabelName { get; set; }

        /// <summary>
        /// 标签组件字段
        /// </summary>
        public string LabelField { get; set; }

        /// <summary>
        /// 标签组件打印时的旋转角度
        /// </summary>
        public int Angle { get; set; }

        /// <summary>
        /// 是否启用打印边框
        /// </summary>
        public string Border { get; set; }

        /// <summary>
        /// 标签组件的文字对齐方式
        /// </summary>
        public int TextAlign { get; set; }

        /// <summary>
        /// TabIndex
        /// </summary>
        public int TabIndex { get; set; }

        /// <summary>
        /// 条码模板
        /// </summary>
        public int BarcodeFormat { get; set; }
    }
}
