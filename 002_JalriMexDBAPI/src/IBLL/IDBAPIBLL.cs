using JalriMex.DBAPI.Model;

namespace JalriMex.DBAPI.IBLL
{
    /// <summary>
    /// 商品数据源：每种来源一个 &lt;DBTYPE&gt;BLL，调用方按 ini [PRODUCT] DBTYPE 用名字创建
    /// </summary>
    public interface IDBAPIBLL
    {
        /// <summary>
        /// 读取商品，成功时 Data 为 List&lt;Items&gt;
        /// </summary>
        BaseResult GetList();
    }
}
