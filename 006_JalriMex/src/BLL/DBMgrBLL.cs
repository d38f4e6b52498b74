/*
 * Wraps raw SQL execution and queries from the data layer in BaseResult objects. An exception
 * becomes a failed result carrying the exception message instead of propagating to the caller.
 */
using System;
using JalriMex.DAL;

using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.BLL
{
    /// <summary>
    /// 数据库管理
    /// </summary>
    public class DbMgrBLL : BaseBLL, IDbMgrBLL
    {
        public BaseResult Execute(string sql)
        {
            BaseResult result = new BaseResult();
            try
            {
                // Success is true only when the statement affects at least one row. Zero affected
                // rows gives Success false with no message, while an exception adds its message.
                result.Success = this.DAL.Execute(sql) > 0;
                if (result.Success)
                {
                    result.Message.Add("执行成功");
                }
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message.Add(e.Message);
            }

            return result;
        }

        public BaseResult GetDataTable(string sql)
        {
            BaseResult result = new BaseResult();
            try
            {
                result.Data = this.DAL.GetDataTable(sql);
                result.Success = true;
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message.Add(e.Message);
            }

            return result;
        }
    }
}
