/*
 * Describes one label component: an id, a name, the content it shows, a type string, an icon
 * bitmap, an image path and an operate text. Members with a Property attribute carry column
 * settings such as a header name, a width, a read-only flag and a DataGridViewContentAlignment.
 * type and pic_path have no attribute, so they get none of these settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalriMex.LabelBuild.Misc;

namespace JalriMex.LabelBuild.Model
{
    [Serializable]
    public class Tb_Component
    {
        /// <summary>
        /// The explicit parameterless constructor sets nothing, so every string and the icon stay
        /// null until assigned.
        /// </summary>
        public Tb_Component()
        { }
        /// <summary>
        /// 标签组件
        /// </summary>
        [Property(true, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field)]
        public string id { get; set; }

        /// <summary>
        /// 组件名称
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "组件名称", Width = 100, ReadOnly = false)]
        public string name { get; set; }

        /// <summary>
        /// 组件显示内容
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "显示内容", Width = 300, ReadOnly = false)]
        public string content { get; set; }

        /// <summary>
        /// 组件类型：FIELD:字段；STATIC:静态；RECT：矩形；LINE：线条；;PICTURE：图片；TABLE：表格；BARCODE：条码；QRCODE：二维码
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// The named Alignment centres the icon cell. name and content keep the left alignment
        /// passed positionally.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "组件图标", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public Bitmap icon { get; set; }

        /// <summary>
        /// 图片路径
        /// </summary>
        public string pic_path { get; set; }

        /// <summary>
        /// Unlike name and content, which are editable, the operate column is marked ReadOnly =
        /// true.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "操作", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string operate { get; set; }
    }
}
