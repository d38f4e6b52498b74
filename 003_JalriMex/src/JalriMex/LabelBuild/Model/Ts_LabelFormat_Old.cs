using System;
using JalriMex.LabelBuild.Model.Enums;

namespace JalriMex.LabelBuild.Model
{                  
    /// <summary>
    /// 标签打印模板[型号]
    /// </summary>
    [Serializable]
    [Table("ts_labelformat")]
    public class Ts_LabelFormat_Old
    {
        /// <summary>
        /// 标签编码
        /// </summary>
        [Property(true, false, DbIgnore.No, "", 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, false, true, false, PTYPE.ALL, LTYPE.Field)]
        public string ID { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string Bm { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public string Xh { get; set; }

        /// <summary>
        /// 标签类型 1 普通小票 2 标签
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
        /// 上间距
        /// </summary>
        public string Top_margin { get; set; }

        /// <summary>
        /// 下间距
        /// </summary>
        public string Bottom_margin { get; set; }

        /// <summary>
        /// 左间距
        /// </summary>
        public string Left_margin { get; set; }

        /// <summary>
        /// 右间距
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
        /// 标签列数
        /// </summary>
        public string Column_num { get; set; }

        /// <summary>
        /// 标签行数
        /// </summary>
        public string Row_num { get; set; }

        /// <summary>
        /// 设计文件
        /// </summary>
        public string Designfile { get; set; }

        /// <summary>
        /// 打印文件
        /// </summary>
        public string Printfile { get; set; }

        /// <summary>
        /// 打印机名称
        /// </summary>
        public string Printername { get; set; }

        /// <summary>
        /// 是否默认
        /// </summary>
        public string Flag_default { get; set; }

        /// <summary>
        /// 单位转换 0 原元 1 500g/斤，1000mg/克
        /// </summary>
        public string UnitConvert { get; set; }
    }
}
