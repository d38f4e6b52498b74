/*
 * Contract for running a raw SQL statement or table query, wrapped in BaseResult.
 */
using JalriMex.LabelBuild.Model;

namespace JalriMex.IBLL
{
    public interface IDbMgrBLL
    {
        BaseResult Execute(string sql);
        BaseResult GetDataTable(string sql);
    }
}
