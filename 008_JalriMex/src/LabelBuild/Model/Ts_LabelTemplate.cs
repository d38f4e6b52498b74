using System;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 标签模板
    /// </summary>
#pragma warning disable CS1591 // 缺少对公共可见类型或成员的 XML 注释
    [Serializable]
    public class Ts_LabelTemplate
#pragma warning restore CS1591 // 缺少对公共可见类型或成员的 XML 注释
    {
        /// <summary>
        /// 门店
        /// </summary>
        public string id_shop { get; set; }
        /// <summary>
        /// 商户
        /// </summary>
        public string id_masteruser { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string id_user { get; set; }
        /// <summary>
        /// 标签名称
        /// </summary>
        public string label_mc { get; set; }
        /// <summary>
        /// 标签信息
        /// </summary>
        public string label_data { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 生成人
        /// </summary>
        public string id_create { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int flag_delete { get; set; }
    }
}
