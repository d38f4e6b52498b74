namespace System.Windows.Forms.Model
{
    /// <summary>
    /// 数据库忽略
    /// The models of DBAPI mark their fields with None: the field is read and written like any
    /// other.
    /// </summary>
    public enum DbIgnore
    {
        None = 0
    }

    /// <summary>
    /// 列属性
    /// How a model property shows in DataGridViewEx.Fill: its column caption (Name), width,
    /// alignment, whether it can be edited and whether it is shown. A property with no Name gets a
    /// hidden column. The main program's JalriMex.LabelBuild.Model.PropertyAttribute derives from
    /// this class, so the grid reads both.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyAttribute : Attribute
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 列宽
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 对齐方式
        /// </summary>
        public DataGridViewContentAlignment Alignment { get; set; }
        /// <summary>
        /// 只读
        /// </summary>
        public bool ReadOnly { get; set; }
        /// <summary>
        /// 显示
        /// </summary>
        public bool Visible { get; set; } = true;
        /// <summary>
        /// 主键
        /// </summary>
        public bool IsKey { get; set; }
        /// <summary>
        /// 数据库忽略
        /// </summary>
        public DbIgnore Ignore { get; set; }
    }
}
