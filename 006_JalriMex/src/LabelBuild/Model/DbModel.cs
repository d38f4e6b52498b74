/*
 * Declares the metadata and query shapes the data layer reads. TableAttribute and
 * PropertyAttribute tell the mapper which table a class maps to and which property is a key,
 * auto-increment or ignored, and they also carry grid captions and widths. Each Sql*Condition
 * class holds an operator and its operands and is created through SCBuild. PageParameters
 * describes a paged query and PageData<T> carries its result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JalriMex.LabelBuild.Model.Enums;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 表名; without it SqlMapperExtensions takes the class name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string tableName)
        {
            TableName = tableName;
        }
        public string TableName { get; set; }
    }

    /// <summary>
    /// 字段特性: database use (IsPKey, IsInc, Ignore) and grid/label display (Name, Width, Alignment,
    /// ReadOnly, Visible, Print, PType, LType); the grid reads the display members from the control
    /// library's base class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class PropertyAttribute : System.Windows.Forms.Model.PropertyAttribute
    {
        /// <summary>
        /// Every parameter is optional, so [Property(true)] alone marks a primary key, and named
        /// arguments such as Name = "key" set only what they name.
        /// </summary>
        public PropertyAttribute(bool isPKey = false, bool isInc = false, DbIgnore ignore = DbIgnore.No, string name = "", int width = 0,
            DataGridViewContentAlignment alignment = DataGridViewContentAlignment.MiddleLeft, bool readOnly = false, bool visible = true,
            bool isKey = false, PTYPE pType = PTYPE.ALL, LTYPE lType = LTYPE.Field)
        {
            IsPKey = isPKey;
            IsInc = isInc;
            Ignore = ignore;
            Name = name;
            Width = width;
            Alignment = alignment;
            ReadOnly = readOnly;
            Visible = visible;
            IsKey = isKey;
            PType = pType;
            LType = lType;
        }
        public bool IsPKey { get; set; }
        /// <summary>
        /// Another name for IsPKey with no storage of its own, so [Property(IsPrimaryKey = true)]
        /// and [Property(true)] mark a key the same way.
        /// </summary>
        public bool IsPrimaryKey { get => IsPKey; set => IsPKey = value; }
        public bool IsInc { get; set; }
        /// <summary>
        /// new hides the base class's Ignore behind the DbIgnore type. Code that reads the
        /// attribute through the base class type sees the base member, not this one.
        /// </summary>
        public new DbIgnore Ignore { get; set; }
        /// <summary>
        /// The constructor never sets this, so it stays true unless a named argument changes it.
        /// </summary>
        public bool Print { get; set; } = true;
        public PTYPE PType { get; set; }
        public LTYPE LType { get; set; }
    }

    public class SqlBasicCondition : SqlBaseCondition
    {
        /// <summary>
        /// The operator text comes from the caller; SCBuild.Equal passes "=".
        /// </summary>
        public SqlBasicCondition(string sqlOpt, object value) : base(sqlOpt) { Value = value; }
        public object Value { get; set; }
    }

    public class SqlInCondition : SqlBaseCondition
    {
        public SqlInCondition(object value) : base("in") { Value = value; }
        public object Value { get; set; }
    }

    public class SqlLikeCondition : SqlBaseCondition
    {
        public SqlLikeCondition(object value) : base("like") { Value = value; }
        public object Value { get; set; }
    }

    public class SqlBtCondition : SqlBaseCondition
    {
        public SqlBtCondition(object value1, object value2) : base("between") { Value1 = value1; Value2 = value2; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
    }

    public class SqlTextCondition : SqlBaseCondition
    {
        /// <summary>
        /// The operator is empty because the whole condition text sits in SqlWhere, with its values
        /// in Parameters.
        /// </summary>
        public SqlTextCondition(string sqlWhere, object parameters = null) : base("") { SqlWhere = sqlWhere; Parameters = parameters; }
        public string SqlWhere { get; set; }
        public object Parameters { get; set; }
    }

    /// <summary>
    /// 条件构建
    /// </summary>
    public static class SCBuild
    {
        /// <summary>
        /// Each builder returns the base type, so mixed conditions can be held in one collection.
        /// </summary>
        public static SqlBaseCondition Equal(object value) => new SqlBasicCondition("=", value);
        public static SqlBaseCondition In(object value) => new SqlInCondition(value);
        public static SqlBaseCondition Like(object value) => new SqlLikeCondition(value);
        public static SqlBaseCondition Between(object value1, object value2) => new SqlBtCondition(value1, value2);
        public static SqlBaseCondition Text(string sqlWhere, object parameters = null) => new SqlTextCondition(sqlWhere, parameters);
    }

    /// <summary>
    /// The single condition parmcode = value (GetItem).
    /// </summary>
    public class ConditionDy<T>
    {
        /// <summary>
        /// BaseDAL's Where reads public properties, so an instance becomes the single condition
        /// parmcode = value.
        /// </summary>
        public ConditionDy(T parmcode) { this.parmcode = parmcode; }
        public T parmcode { get; }
    }

    /// <summary>
    /// 分页参数; PageIndex starts at 0.
    /// </summary>
    public class PageParameters
    {
        public string KeyFiled { get; set; }
        public string OrderBy { get; set; }
        /// <summary>
        /// Counts from 0, unlike the pageNumber key of BaseDAL.QueryList, which counts from 1.
        /// </summary>
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public string ShowField { get; set; }
        public string Sql { get; set; }
        public string CountSql { get; set; }
        public string TableName { get; set; }
        public object Where { get; set; }
        public bool IsWhereTwo { get; set; }
    }

    public class PageData<T>
    {
        public IEnumerable<T> Data { get; set; }
        public long DataCount { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int PageCount { get; set; }
        /// <summary>
        /// 总数 as the server sends it
        /// </summary>
        public long TotalCount { get; set; }
    }

    /// <summary>
    /// A page as the server sends it.
    /// </summary>
    public class PageData
    {
        public object Data { get; set; }
        public long TotalCount { get; set; }
    }
}
