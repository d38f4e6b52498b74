/*
 * Describes one row of the tb_resource table as a serializable class whose properties also serve
 * as grid columns. Property attributes carry each column's header name, width, alignment and
 * read-only setting. The check, xh, view, edit and delete columns are also marked Ignore =
 * DbIgnore.InsertAndUpdate, while properties with no attribute get no column settings.
 */
using System;
using System.Drawing;

namespace JalriMex.LabelBuild.Model
{
    //资源表
    [Serializable()]
    [Table("tb_resource")]
    public class Resource
    {
        /// <summary>
        /// The only property whose first positional Property argument is true; it sets no header
        /// name or width.
        /// </summary>
        [Property(true, false, DbIgnore.No, "", 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, false)]
        public string id { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, false, Name = "全选", Width = 60, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, ReadOnly = true, Ignore = DbIgnore.InsertAndUpdate)]
        public bool check { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, false, Name = "序号", Width = 60, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, ReadOnly = true, Ignore = DbIgnore.InsertAndUpdate)]
        public int xh { get; set; }
        /// <summary>
        /// Preview image column. Like edit and delete it is a Bitmap, and it carries the same
        /// InsertAndUpdate ignore flag.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, false, Name = "预览", Width = 260, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, ReadOnly = true, Ignore = DbIgnore.InsertAndUpdate)]
        public Bitmap view { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, false,Name ="资源名称", Width = 205,ReadOnly =true)]
        public string mc { get; set; }
        /// <summary>
        /// Size shown as display text, kept apart from the numeric file_size below.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, false, Name = "资源大小", Width =100, ReadOnly = true)]
        public string file_size_mb_unit { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, false, Name = "尺寸", Width = 100, ReadOnly = true)]
        public string size_resource { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, false, Name = "资源来源", Width = 100, ReadOnly = true)]
        public string from_resource { get; set; }
        public string resource_path { get; set; }
        public string resource_type { get; set; }
        public string file_md5 { get; set; }
        /// <summary>
        /// Nullable, so an unknown size stays null rather than zero.
        /// </summary>
        public decimal? file_size { get; set; }
        public int res_type { get; set; }
        /// <summary>
        /// Set to the local DateTime.Now when the object is constructed; any later assignment
        /// replaces it, and null is allowed.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, false, Name = "创建时间", Width = 140, ReadOnly = true)]
        public DateTime? rq_create { get; set; }=DateTime.Now;
        /// <summary>
        /// Held as a string, unlike rq_create, which is a nullable DateTime.
        /// </summary>
        public string rq_edit { get; set; }
        public int flag_delete { get; set; }
        public string id_masteruser { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, false, Name = "编辑", Width = 40, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, ReadOnly = true, Ignore = DbIgnore.InsertAndUpdate)]
        public Bitmap edit { get; set; }
        [Property(false, false, DbIgnore.No, "", 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft, false, Name = "删除", Width = 40, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, ReadOnly = true, Ignore = DbIgnore.InsertAndUpdate)]
        public Bitmap delete { get; set; }
    }
}
