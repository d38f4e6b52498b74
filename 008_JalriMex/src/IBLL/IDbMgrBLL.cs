/*
 * Contract for executing a SQL statement or fetching its table result.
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
