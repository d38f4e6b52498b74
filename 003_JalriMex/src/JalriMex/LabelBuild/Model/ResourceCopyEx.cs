namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 镜像图片文件关系
    /// </summary>
    public class ResourceCopyEx
    {
        /// <summary>
        /// 系统原来的资源ID
        /// </summary>
        public string id_resource { get; set; }

        /// <summary>
        /// 系统原来的资源路径
        /// </summary>
        public string resource_path { get; set; }

        /// <summary>
        /// 系统新资源ID
        /// </summary>
        public string id_resource_new { get; set; }

        /// <summary>
        /// 系统新资源路径
        /// </summary>
        public string resource_path_new { get; set; }
    }
}
