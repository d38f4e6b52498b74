using System;
using System.Collections.Generic;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 标签模板分类结构
    /// </summary>
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    [Serializable]
    public class Ts_LabelCategory
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 子节点
        /// </summary>
        public List<Ts_LabelCategory> node { get; set; }
        /// <summary>
        /// 标签模板分类主键
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 标签模板分类名称
        /// </summary>
        public string mc { get; set; }
        /// <summary>
        /// 标签模板分类编码
        /// </summary>
        public string bm { get; set; }
        /// <summary>
        /// 路径
        /// </summary>
        public string path { get; set; }
        /// <summary>
        /// PID(父ID)
        /// </summary>
        public string pid { get; set; }
        /// <summary>
        /// 归类顺序
        /// </summary>
        public int sort { get; set; }
        /// <summary>
        /// 父级ID
        /// </summary>
        public string id_father { get; set; }
        /// <summary>
        /// 停用标记
        /// </summary>
        public int flag_stop { get; set; }
        /// <summary>
        /// 排序ID
        /// </summary>
        public int sort_id { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int flag_delete { get; set; }
    }
}
