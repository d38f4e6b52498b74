using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 标签格式表
    /// </summary>
    [Serializable()]
    public class Ts_LabelFormat
    {
        /// <summary>
        /// ID
        /// </summary>
        [Property(true, false, DbIgnore.No, "", 0, DataGridViewContentAlignment.MiddleLeft, false)]
        public string ID { get; set; }
        /// <summary>
        /// 部门
        /// </summary>
        public string Bm { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public string Xh { get; set; }
        /// <summary>
        ///  名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 上边距
        /// </summary>
        public int TopMargin { get; set; }
        /// <summary>
        /// 下边距
        /// </summary>
        public int BottomMargin { get; set; }
        /// <summary>
        /// 左边距
        /// </summary>
        public int LeftMargin { get; set; }
        /// <summary>
        /// 右边距
        /// </summary>
        public int RightMargin { get; set; }
        /// <summary>
        /// 行距
        /// </summary>
        public int RowSpacing { get; set; }
        /// <summary>
        /// 列距
        /// </summary>
        public int ColumnSpacing { get; set; }
        /// <summary>
        /// 列数
        /// </summary>
        public int ColumnNum { get; set; }
        /// <summary>
        /// 行数
        /// </summary>
        public int RowNum { get; set; }
        /// <summary>
        ///  打印纸张
        /// </summary>
        public string Paper { get; set; }
        /// <summary>
        /// 标签类型 1热敏纸 2 普通纸
        /// </summary>
        public int LabelType { get; set; }
        /// <summary>
        /// 打印方向：0横向默认，1竖向
        /// </summary>
        public int Mode { get; set; }
        /// <summary>
        /// 机器ID
        /// </summary>
        public string XtId { get; set; }
        /// <summary>
        /// MAC地址关联价签屏
        /// </summary>
        public string MAC { get; set; }
        /// <summary>
        /// 列表设计的model
        /// </summary>
        public List<Ts_LabelAttribute> DesignFile { get; set; }
        /// <summary>
        /// 标签尺寸
        /// </summary>
        public string Size { get; set; }
        /// <summary>
        /// 标签尺寸
        /// </summary>
        public string AppSize { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public string Direction { get; set; }
        /// <summary>
        /// 打印机名
        /// </summary>
        public string PrinterName { get; set; }
        /// <summary>
        /// 默认标签模板
        /// </summary>
        public int FlagDefault { get; set; }
        /// <summary>
        /// FlagDefault under the name of the ESL template columns
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int Flag_Default { get => FlagDefault; set => FlagDefault = value; }
        /// <summary>
        /// 价签尺寸、颜色
        /// </summary>
        public string EslSize { get; set; }
        public int? EslColor { get; set; }
        /// <summary>
        /// 基础模板、复制来源、行业
        /// </summary>
        public int Flag_Base_Model { get; set; }
        public string Id_Copy { get; set; }
        public string Flag_Industry { get; set; }
        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackColor { get; set; }
        /// <summary>
        /// 一般标签0，总部下发标签1，安卓标签2
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// Values of Type: 0 an item label, 1 a price tag or poster that holds item labels
        /// </summary>
        public static class TYPE
        {
            public const int STANDARD = 0;
            public const int BITMAP = 1;
        }
        /// <summary>
        /// 门店授权Id
        /// </summary>
        public string IdMasterUser { get; set; }
        /// <summary>
        /// 文本框是否转换单元
        /// </summary>
        public bool ConvertUnit { get; set; }
        /// <summary>
        /// 语言  
        /// </summary>
        public string Language { get; set; } = "";
        /// <summary>
        /// 标签模板对应来源Id
        /// </summary>
        public string Id_Usefl_Root { get; set; } = string.Empty;
        /// <summary>
        /// 标签模板根据步骤更新成Id_Usefl_Root的Id
        /// 如果标签更改无需保存，仅预览隐藏的字段展示
        /// </summary>
        public string Id_Usefl { get; set; } = string.Empty;
        /// <summary>
        ///  金额单位【元】
        /// </summary>
        public decimal Je_Buy { get; set; } = 0.00M;
        /// <summary>
        /// 单据类型
        /// </summary>
        public string BillCode { get; set; } = string.Empty;
        /// <summary>
        /// 不打印这个标签
        /// </summary>
        public bool NotPrint { get; set; }
    }
}
