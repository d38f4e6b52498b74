/*
 * Relative endpoint paths, each beginning with a slash and holding no host. They are static
 * readonly strings, so every call site shares one value.
 */
namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// 接口地址
    /// </summary>
    public static class ApiUrl
    {
        /// <summary>
        /// 对接产品列表和接口文件（zip）
        /// </summary>
        public static readonly string GetFileList = "/DBAPI/GetFileList";
        public static readonly string ExternalService_GetUserInfo = "/ExternalService/GetUserInfo";
        public static readonly string ExternalService_GetItemData = "/ExternalService/GetItemData";
        public static readonly string ExternalService_GetCategoryData = "/ExternalService/GetCategoryData";
    }
}
