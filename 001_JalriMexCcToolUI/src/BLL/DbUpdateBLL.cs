/*
 * Brings the local database up to the layout the BLL classes query: the goods table, its barcode
 * index and the label-cloud queue. Every statement uses "if not exists", so running it on each
 * start leaves existing tables and data untouched.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Utility;
using System;

namespace JalriMex.CcTool.BLL
{
    public class DbUpdateBLL : BaseBLL, IDbUpdateBLL
    {
        public void Update()
        {
            try
            {
                Log.Info("升级数据库开始");
                // id is the key; barcode is not unique here, yet the other classes match goods by
                // it.
                Execute(@"create table if not exists tb_shopsp (id varchar(40) not null, bm varchar(40), barcode varchar(40), mc nvarchar(200), zjm varchar(100), dj_ls decimal(18, 2), dj_tj decimal(18, 2), dj_yj decimal(18, 2), dj_hy decimal(18, 2), dj_ls_old decimal(18, 2), flag_czfs int, plu varchar(20), tare decimal(18, 3), spzh varchar(20), rj varchar(20), primary key (id));");
                Execute(@"create index if not exists i_tb_shopsp_barcode on tb_shopsp (barcode);");
                // Goods waiting for (flag_state 0) or sent to (1) the label cloud.
                Execute(@"create table if not exists tb_esl_async (barcode varchar(40) not null, flag_state int, rq_create varchar(30), primary key (barcode));");
                Log.Info("升级数据库结束");
            }
            catch (Exception ex)
            {
                // A failing statement skips those after it; the error is only logged.
                Log.Error(ex.Message ?? "");
            }
        }
    }
}
