/*
 * Tests the data layer against the program's own database file, with each test starting without
 * that file. Each test resolves its DAL and BLL objects through AutoFac, inserts rows, and checks
 * what comes back: a print report's life through the BLL, one page of a paged query, simple
 * conditions and sums, and the tables that DbUpdate adds to a new database.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using JalriMex.DAL;
using JalriMex.IBLL;
using JalriMex.IDAL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using JalriMex.UI;
using Xunit;

namespace JalriMex.Tests.Data
{
    /// <summary>
    /// Against the program's own database file, through the classes as AutoFac wires them.
    /// </summary>
    public class DalTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this constructor runs before each one.
        /// </summary>
        public DalTests()
        {
            // DirUtil.DataBase uses backslashes, which are swapped for the platform's separator so
            // the delete finds the file on Linux too.
            File.Delete(DirUtil.DataBase.Replace('\\', Path.DirectorySeparatorChar));
        }

        [Fact]
        public void PrintReportIsSavedReadChangedAndDeleted()
        {
            var dal = AutoFac.Resolve<IBaseDAL>();
            var bll = AutoFac.Resolve<IPrintReportBLL>();
            // The table is created here because this test does not run DbUpdate.
            dal.Execute("create table if not exists tb_print_report (id varchar (40) not null, id_template varchar (40), content_template varchar (8000), rq_create varchar (40), flag_state int, flag_delete int, primary key (id));");
            dal.Insert(new PrintReport { id = "p1", id_template = "t1", content_template = "{}", rq_create = "2024-05-01 10:00:00" });
            // The range covers the report's rq_create day, and every GetList call below gets its
            // own clone, so each call starts from this same range.
            var range = new Hashtable { { "rq_b", "2024-05-01" }, { "rq_e", "2024-05-02" }, { "state", "" } };

            var read = (System.Collections.Generic.List<PrintReport>)bll.GetList((Hashtable)range.Clone()).Data;
            Assert.Equal("未打印", Assert.Single(read).state);

            // An Update keyed by id_print turns the report's state from 未打印 into 已打印.
            bll.Update(new Hashtable { { "id_print", "p1" } });
            read = (System.Collections.Generic.List<PrintReport>)bll.GetList((Hashtable)range.Clone()).Data;
            Assert.Equal("已打印", Assert.Single(read).state);

            Assert.True(bll.Delete(new Hashtable { { "id", "p1" } }).Success);
            Assert.Empty((System.Collections.Generic.List<PrintReport>)bll.GetList((Hashtable)range.Clone()).Data);
        }

        [Fact]
        public void PageListTakesOnePageAndCountsAll()
        {
            var dal = AutoFac.Resolve<IBaseDAL>();
            // Five suppliers are inserted with bm 01 to 05, and g5 is marked deleted.
            for (int i = 1; i <= 5; i++)
                dal.Insert(new Tb_Gys { id = "g" + i, bm = "0" + i, mc = "供应商" + i, flag_delete = i == 5 ? 1 : 0 });

            // Four rows are undeleted; ordered by bm, PageIndex 1 with PageSize 2 gives the second
            // pair, g3 and g4, so 4 rows make 2 pages and the index counts from zero.
            var page = dal.PageList<Tb_Gys>(new PageParameters { PageIndex = 1, PageSize = 2, OrderBy = "bm" }, new Hashtable { { "flag_delete", 0 } });

            Assert.Equal(4, page.DataCount);
            Assert.Equal(2, page.PageCount);
            Assert.Equal(new[] { "g3", "g4" }, page.Data.Select(g => g.id));
        }

        [Fact]
        public void ConditionsSelectTheRows()
        {
            var dal = AutoFac.Resolve<IBaseDAL>();
            dal.Insert(new Ts_Parm { id = "1", parmcode = "digit_price", parmvalue = "3" });
            dal.Insert(new Tb_Gys { id = "g1", mc = "甲" });
            dal.Insert(new Tb_Gys { id = "g2", mc = "乙" });
            dal.Insert(new Tb_Gys { id = "g3", mc = "丙" });

            Assert.Equal(3, AutoFac.Resolve<ITs_ParmBLL>().GetDigitValue("digit_price"));
            // A parmcode with no row gives 2.
            Assert.Equal(2, AutoFac.Resolve<ITs_ParmBLL>().GetDigitValue("digit_none"));
            var list = AutoFac.Resolve<ITb_GysBLL>().GetList(new Hashtable { { "id", SCBuild.In(new[] { "g1", "g3" }) } });
            Assert.Equal(new[] { "甲", "丙" }, list.OrderBy(g => g.id).Select(g => g.mc));
            // A sum over no matching rows comes back as 0.
            Assert.Equal(0L, dal.GetConnection().Sum<Tb_Gys, long>("flag_delete", "mc = @mc", new { mc = "丁" }));
        }

        [Fact]
        public void DbUpdateOnANewDatabaseAddsItsTables()
        {
            var dal = AutoFac.Resolve<IBaseDAL>();
            AutoFac.Resolve<IDbUpdateBLL>().Update();

            // The third column of each schema row is read as the table name.
            var tables = dal.GetSchema().Rows.Cast<System.Data.DataRow>().Select(r => r[2].ToString()).ToList();
            foreach (var name in new[] { "tb_role_dataauthority", "tb_user_role", "ts_local", "tb_sp_barcode", "tb_pp", "tablelist", "ts_project_receive", "tb_promote_zkm", "tb_resource", "tb_sp_pic_pop", "tb_resource_download", "tb_print_report", "tb_sp_pic", "tb_esl_template" })
                Assert.Contains(name, tables);
            // After the update, ts_project_receive must hold 16 rows.
            Assert.Equal(16L, dal.Get("select count(1) from ts_project_receive"));
            Assert.True(dal.GetColumnExist("tb_shopsp", "id_pp"));
            Assert.True(dal.GetColumnExist("tb_esl_template", "flag_industry"));
        }
    }
}
