using JalriMex.DBAPI.Model;
using System.Collections.Generic;

namespace JalriMex.DBAPI.IBLL
{
    /// <summary>
    /// 对接产品列表
    /// </summary>
    public interface IProductBLL
    {
        List<Product> GetList();

        /// <summary>
        /// 下载产品列表和接口文件
        /// </summary>
        BaseResult Refresh();
    }
}
