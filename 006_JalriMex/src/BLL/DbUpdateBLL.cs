/*
 * Brings the local SQLite database schema up to the shape the program expects, then prepares
 * bundled components and fonts. Update runs a fixed sequence of repeatable steps through the
 * inherited DAL. Tables are created with "if not exists", columns are added only after checking
 * the stored table definition or DAL.GetColumnExist, and rows in ts_project_receive are inserted
 * only when absent, so the method can run on every start. When the schema steps finish without
 * error it calls InstallFont, which returns at once and does its file and font work on a
 * thread-pool task.
 */
using JalriMex.LabelBuild.Utility;
using JalriMex.UI.Properties;
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace JalriMex.BLL
{
    /// <summary>
    /// Holds no fields of its own; every database call goes through the DAL inherited from BaseBLL.
    /// </summary>
    public class DbUpdateBLL:BaseBLL,IBLL.IDbUpdateBLL
    {
        /// <summary>
        /// Order matters inside this method: each table is created before any later step queries or
        /// alters it, for example ts_project_receive before the row count on it and tb_esl_template
        /// before its column checks.
        /// </summary>
        public void Update()
        {
            // A single try covers every step, so the first failing statement ends the upgrade for
            // this run and InstallFont is not started. Steps already executed stay applied, and
            // the next call repeats every check from the start.
            try
            {
                Log.Info("升级数据库开始");

                #region 角色与数据权限

                this.DAL.Execute(@"create table if not exists tb_role_dataauthority (id varchar (40) not null, id_role varchar (40), flag_lx varchar (20), flag_delete tinyint, nlast bigint, primary key (id));");
                this.DAL.Execute(@"create table if not exists tb_user_role (id_user varchar (40) not null, id_role varchar (40) not null, id_create varchar (40), rq_create varchar (30), nlast bigint, flag_delete tinyint default (0), constraint pk_tb_user_role primary key (id_user, id_role));");

                #endregion

                this.DAL.Execute("create table if not exists ts_local ( bm varchar(200) not null, value varchar(200), primary key (bm) );");

                #region 商品条码

                this.DAL.Execute(@"create table if not exists tb_sp_barcode ( id varchar (40) NOT NULL, barcode varchar (30), id_shop varchar (40), id_sp varchar (40), flag_delete tinyint, nlast bigint, flag_master tinyint, CONSTRAINT PK_TB_SP_BARCODE PRIMARY KEY (id) );");

                #endregion
                #region 商品品牌

                // The check is a substring search on the table's stored CREATE text in
                // sqlite_master, so a count of 0 means the text "id_pp" appears nowhere in the
                // tb_shopsp definition.
                if (Convert.ToInt32(DAL.Get("select count(0) from sqlite_master where name='tb_shopsp' and sql like '%id_pp%';")) == 0)
                {
                    // In the Lite edition tb_shopsp is left without id_pp. Because the check runs
                    // on every call, a later run under another edition adds the column then.
                    if (EditionConfig.Edition != LabelBuild.Model.Enums.Edition.Lite)
                    {
                        this.DAL.Execute("alter table tb_shopsp add id_pp varchar(40);");
                    }
                }
                this.DAL.Execute("create table if not exists tb_pp ( id_masteruser varchar(40), id varchar(40) NOT NULL, bm varchar(30), mc nvarchar(100), bz nvarchar(200), id_create varchar(40), rq_create varchar, id_edit varchar(40), rq_edit varchar, flag_delete tinyint NOT NULL DEFAULT 0, nlast bigint, id_pp_ext varchar(40), PRIMARY KEY(id) );");

                #endregion

                // Keyed by name, so each name can appear only once.
                this.DAL.Execute("create table if not exists tablelist ( name varchar(50) not null, field varchar(50) null, sql varchar(2000) null, val varchar(50) null, primary key (name) )");
                // One row per table to receive, keyed by table_name; inserting a name that already
                // exists violates the primary key.
                this.DAL.Execute("create table if not exists ts_project_receive ( table_name varchar(100) NOT NULL, table_mc varchar(100), ex_sql varchar(300), im_column varchar(100), im_from varchar(100), im_filter varchar(300), link_table varchar(100), update_table varchar(100), sort_id varchar(100), primary key(table_name) )");

                // The default rows are seeded only into an empty table. A table that already holds
                // any row gets none of them, which is why later additions such as tb_promote_zkm
                // and tb_sp_pic are inserted one by one after their own existence check.
                if (Convert.ToInt32(DAL.Get("select count(1) from ts_project_receive;")) <= 0)
                {
                    // Each row follows one pattern. ex_sql picks rows whose nlast is greater than
                    // @n_last, im_from names a _tmp table, and im_filter matches the real and _tmp
                    // rows on the primary key. For tb_user_role it matches on both id_user and
                    // id_role, mirroring that table's composite key. Every row has sort_id '100'.
                    this.DAL.Execute("INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_gys', '供应商', 'select @table.* from @DataBase..tb_gys as tb_gys where @table.nlast>@n_last', '*', 'tb_gys_tmp', 'tb_gys.id=tb_gys_tmp.id', 'tb_gys', 'tb_gys', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_shop', '门店', 'select @table.* from @DataBase..tb_shop as tb_shop where @table.nlast>@n_last', '*', 'tb_shop_tmp', 'tb_shop.id=tb_shop_tmp.id', 'tb_shop', 'tb_shop', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_spfl', '商品分类', 'select @table.* from @DataBase..tb_spfl as tb_spfl where @table.nlast>@n_last', '*', 'tb_spfl_tmp', 'tb_spfl.id=tb_spfl_tmp.id', 'tb_spfl', 'tb_spfl', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_user', '用户', 'select @table.* from @DataBase..tb_user as tb_user where @table.nlast>@n_last', '*', 'tb_user_tmp', 'tb_user.id=tb_user_tmp.id', 'tb_user', 'tb_user', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_pay', '支付方式', 'select @table.* from @DataBase..tb_pay as tb_pay where @table.nlast>@n_last', '*', 'tb_pay_tmp', 'tb_pay.id=tb_pay_tmp.id', 'tb_pay', 'tb_pay', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_user_role', '用户角色', 'select @table.* from @DataBase..tb_user_role as tb_user_role where @table.nlast>@n_last', '*', 'tb_user_role_tmp', 'tb_user_role.id_user=tb_user_role_tmp.id_user and tb_user_role.id_role=tb_user_role_tmp.id_role ', 'tb_user_role', 'tb_user_role', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_promote', '促销', 'select @table.* from @DataBase..tb_promote as tb_promote where @table.nlast>@n_last', '*', 'tb_promote_tmp', 'tb_promote.id=tb_promote_tmp.id', 'tb_promote', 'tb_promote', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'ts_parm', '系统参数', 'select @table.* from @DataBase..ts_parm as ts_parm where @table.nlast>@n_last', '*', 'ts_parm_tmp', 'ts_parm.id=ts_parm_tmp.id ', 'ts_parm', 'ts_parm', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_shopsp', '商品资料', 'select @table.* from @DataBase..tb_shopsp as tb_shopsp where @table.nlast>@n_last', '*', 'tb_shopsp_tmp', 'tb_shopsp.id=tb_shopsp_tmp.id', 'tb_shopsp', 'tb_shopsp', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_sp_barcode', '条码资料', 'select @table.* from @DataBase..tb_sp_barcode as tb_sp_barcode where @table.nlast>@n_last', '*', 'tb_sp_barcode_tmp', 'tb_sp_barcode.id=tb_sp_barcode_tmp.id', 'tb_sp_barcode', 'tb_sp_barcode', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_role_dataauthority', '数据权限', 'select @table.* from @DataBase..tb_role_dataauthority as tb_role_dataauthority where @table.nlast>@n_last', '*', 'tb_role_dataauthority_tmp', 'tb_role_dataauthority.id =tb_role_dataauthority_tmp.id ', 'tb_role_dataauthority', 'tb_role_dataauthority', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_kh', '客户', 'select @table.* from @DataBase..tb_kh as tb_kh where @table.nlast>@n_last', '*', 'tb_kh_tmp', 'tb_kh.id=tb_kh_tmp.id', 'tb_kh', 'tb_kh', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_pp', '商品品牌', 'select @table.* from @DataBase..tb_pp as tb_pp where @table.nlast>@n_last', '*', 'tb_pp_tmp', 'tb_pp.id=tb_pp_tmp.id', 'tb_pp', 'tb_pp', '100' ); INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_promote_shop', '促销门店', 'select @table.* from @DataBase..tb_promote_shop as tb_promote_shop where @table.nlast>@n_last', '*', 'tb_promote_shop_tmp', 'tb_promote_shop.id=tb_promote_shop_tmp.id', 'tb_promote_shop', 'tb_promote_shop', '100' );");
                }

                #region 商品折扣码促销7117

                // Created before its ts_project_receive row is added, so a receive entry never
                // names a missing local table on a fresh database.
                this.DAL.Execute(@"create table if not exists tb_promote_zkm( id_masteruser varchar(40) NOT NULL, id varchar(40) NOT NULL, id_bill varchar(40) NOT NULL, id_billmx varchar(40) NOT NULL, zkm varchar(20) NOT NULL, sort_id int NOT NULL, day_b datetime NOT NULL, day_e datetime NOT NULL, time_b varchar(8) NOT NULL, time_e varchar(8) NOT NULL, weeks varchar(30) NULL, days varchar(100) NULL, rule_name nvarchar(200) NULL, dh varchar(30) NULL, bm_djlx varchar(20) NOT NULL, id_object varchar(40) NOT NULL, style varchar(30) NOT NULL, strategy varchar(30) NOT NULL, result_1 decimal(28, 7) NULL, flag_zsz tinyint NULL, flag_reuse tinyint NULL, id_create varchar(40) NULL, rq_create datetime NULL, flag_delete tinyint NULL, flag_state tinyint NULL, rq_lock varchar(40) NULL, id_shop_use varchar(40) NULL, rq_use varchar(40) NULL, id_user_use varchar(40) NULL, dh_ls varchar(30) NULL, id_lszd varchar(40) NULL, nlast bigint NULL, printcount int NULL, primary key (id) );");
                // 2023-09-25 add 7117
                if (Convert.ToString(DAL.Get("select table_name from ts_project_receive where table_name='tb_promote_zkm';")) == "")
                {
                    // When no row matches, DAL.Get yields null and Convert.ToString turns it into
                    // an empty string, so this insert runs once. It covers new databases and
                    // databases seeded before this entry existed.
                    this.DAL.Execute("INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_promote_zkm', '商品折扣码促销', 'select @table.* from @DataBase..tb_promote_zkm as tb_promote_zkm where @table.nlast>@n_last', '*', 'tb_promote_zkm_tmp', 'tb_promote_zkm.id=tb_promote_zkm_tmp.id', 'tb_promote_zkm', 'tb_promote_zkm', '100' ); ");

                }

                #endregion

                //2024-05-27 增加 资源下载 文件列表
                this.DAL.Execute(@"create table if not exists tb_resource( id varchar(40) NOT NULL, mc varchar(256) NULL, file_size_mb_unit varchar(40) NULL, size_resource varchar(40) NULL, from_resource varchar(40) NULL, rq_create datetime NOT NULL, resource_path varchar(40) NULL, resource_type varchar(40) NULL, file_md5 varchar(50) NOT NULL, file_size decimal(18, 7) NOT NULL, res_type int NOT NULL, rq_edit datetime NULL, nlast bigint NOT NULL, flag_delete int NOT NULL, PRIMARY KEY (id) );");
                this.DAL.Execute(@"create table if not exists tb_sp_pic_pop( id varchar(40) NOT NULL, id_sp varchar(40), pic_path nvarchar(500), flag_delete tint, nlast bigint, PRIMARY KEY(id) );");
                // Same column list as tb_resource; the column id_masteruser is appended separately
                // below.
                this.DAL.Execute(@"create table if not exists tb_resource_download( id varchar(40) NOT NULL, mc varchar(256) NULL, file_size_mb_unit varchar(40) NULL, size_resource varchar(40) NULL, from_resource varchar(40) NULL, rq_create datetime NOT NULL, resource_path varchar(40) NULL, resource_type varchar(40) NULL, file_md5 varchar(50) NOT NULL, file_size decimal(18, 7) NOT NULL, res_type int NOT NULL, rq_edit datetime NULL, nlast bigint NOT NULL, flag_delete int NOT NULL, PRIMARY KEY (id) );");
                // Databases that already had tb_resource_download from an earlier run lack
                // id_masteruser. The schema-text check adds it exactly once, and on a new database
                // it is added right after the create.
                if (Convert.ToInt32(DAL.Get("select count(0) from sqlite_master where name='tb_resource_download' and sql like '%id_masteruser%';")) == 0)
                {
                    this.DAL.Execute("alter table tb_resource_download add id_masteruser varchar(40);");
                }
                this.DAL.Execute(@"create table if not exists tb_print_report ( id varchar (40) not null, id_template varchar (40), content_template varchar (8000), rq_create varchar (40), flag_state int, flag_delete int, primary key (id) );");

                #region 商品图片

                this.DAL.Execute(@"create table if not exists tb_sp_pic ( id varchar(40) not null, id_sp varchar(40) null, pic_path nvarchar(500) null, flag_delete tinyint null, nlast bigint null, primary key (id));");
                if (Convert.ToString(DAL.Get("select table_name from ts_project_receive where table_name='tb_sp_pic';")) == "")
                {
                    // Same receive-row pattern as the seeded entries, guarded like tb_promote_zkm
                    // so it is added on both new and existing databases.
                    this.DAL.Execute("INSERT INTO ts_project_receive ( table_name, table_mc, ex_sql, im_column, im_from, im_filter, link_table, update_table, sort_id ) VALUES ( 'tb_sp_pic', '商品图片', 'select @table.* from @DataBase..tb_sp_pic as tb_sp_pic where @table.nlast>@n_last', '*', 'tb_sp_pic_tmp', 'tb_sp_pic.id=tb_sp_pic_tmp.id', 'tb_sp_pic', 'tb_sp_pic', '100' );");
                }

                #endregion
                #region 电子价签模板

                this.DAL.Execute(@"create table if not exists tb_esl_template( id_masteruser varchar(40) not null, id varchar(40) not null, id_shop varchar(40) not null, mc nvarchar(60) not null, id_template_type varchar(40) null, content ntext not null, pic_path nvarchar(2000) null, id_create varchar(40) null, rq_create datetime null, id_edit varchar(40) null, rq_edit datetime null, flag_delete tinyint null, nlast_long bigint null, info_template nvarchar(4000) null, size_template nvarchar(100) null, id_father varchar(40) null, flag_type varchar(40) null, sp_count int null, video_count int null, sort_id int null, je_buy decimal(18, 2) not null, id_usefl_root varchar(40) null, id_usefl varchar(40) null, video_type int not null, language varchar(100) null, id_copy varchar(40) null, primary key(id) );");

                // Only esl_color is searched for, but esl_size and esl_color are added together.
                // The two columns are treated as one step, and both are assumed present once
                // esl_color is.
                if (Convert.ToInt32(DAL.Get("select count(0) from sqlite_master where name='tb_esl_template' and sql like '%esl_color%';")) == 0)
                {
                    this.DAL.Execute("alter table tb_esl_template add esl_size varchar(40);");
                    this.DAL.Execute("alter table tb_esl_template add esl_color int;");
                }
                // Same pairing: the presence of flag_base_model stands for both flag_base_model
                // and flag_default.
                if (Convert.ToInt32(DAL.Get("select count(0) from sqlite_master where name='tb_esl_template' and sql like '%flag_base_model%';")) == 0)
                {
                    this.DAL.Execute("alter table tb_esl_template add flag_base_model int;");
                    this.DAL.Execute("alter table tb_esl_template add flag_default int;");
                }
                // These later checks ask DAL.GetColumnExist instead of searching the stored CREATE
                // text.
                if (!DAL.GetColumnExist("tb_esl_template", "bm"))
                {
                    this.DAL.Execute("alter table 'tb_esl_template' add 'bm' varchar(40);");
                }

                if (!DAL.GetColumnExist("tb_esl_template", "flag_industry")) //8076
                {
                    this.DAL.Execute("alter table 'tb_esl_template' add 'flag_industry' nvarchar(40) null;");
                }
                #endregion
                // Runs on every call; IF NOT EXISTS makes the repeat a no-op once the index is
                // there.
                this.DAL.Execute(@"CREATE INDEX IF NOT EXISTS i_tb_shopsp_barcode ON tb_shopsp (barcode);");

                Log.Info("升级数据库结束");
                // Reached only when every schema step above succeeded. It returns right away
                // because its work runs on a background task.
                InstallFont();
            }
            catch (Exception ex)
            {
                // Only the message is logged, with an empty string when it is null, and the
                // exception is not rethrown, so callers cannot tell a failed upgrade from a
                // successful one.
                Log.Error(ex.Message ?? "");
            }
        }

        /// <summary>
        /// Unpacks the embedded Component archive, makes sure the font archive is present and
        /// unpacked, then installs each .ttf or .otf font in the font folder whose family name the
        /// system does not already list.
        /// </summary>
        private void InstallFont()
        {
            // The task is not awaited. Update has already returned by the time it runs, so
            // exceptions inside it are not seen by Update's catch block.
            _ = Task.Run(async () =>
            {
                var componentDir = DirUtil.ComponentDir;
                var componentFile = componentDir + "Component.zip";
                // Resources.Component is written out on every call, replacing any existing
                // Component.zip, and is then unpacked into the component folder.
                File.WriteAllBytes(componentFile, Resources.Component);
                if (File.Exists(componentFile))
                {
                    ZipUtil.ExeAllDeComp(componentFile, componentDir, true, false);
                }

                var fontDir = DirUtil.FontDir;
                var fontFile = fontDir + "font.zip";

                // The font archive is downloaded only when font.zip is absent, so once it exists
                // it is reused on later runs. If the download leaves no file, extraction is
                // skipped and installation works with whatever fonts are already in the folder.
                if (!File.Exists(fontFile))
                    await DoDownload("http://downloads.example/POPSysFonts.zip", fontFile);

                if (File.Exists(fontFile))
                {
                    ZipUtil.ExeAllDeComp(fontFile, fontDir, false, false);
                }

                //读取全部字体
                var sysFonts = new InstalledFontCollection();
                // Names of font families the system reports as installed, used below to skip fonts
                // already present.
                var installedFonts = new List<string>();

                foreach (var item in sysFonts.Families)
                {
                    installedFonts.Add(item.Name);
                }

                DirectoryInfo folder = new DirectoryInfo(fontDir);
                FileInfo[] fontFiles = folder.GetFiles("*.ttf");
                FileInfo[] fontFiles2 = folder.GetFiles("*.otf");
                // Both font types are handled in one loop.
                fontFiles = fontFiles.Union(fontFiles2).ToArray();


                foreach (var item in fontFiles)
                {
                    var name = item.Name.Replace(item.Extension, "");
                    // 通过PrivateFontCollection获取ttf源文件中字体名称
                    PrivateFontCollection privateFonts = new PrivateFontCollection();
                    privateFonts.AddFontFile(item.FullName);
                    foreach (var fontFamilie in privateFonts.Families)
                    {
                        // The match is exact and case-sensitive on the family name. The file is
                        // installed once for each missing family it contains, so a file with two
                        // missing families is passed to SystemUtil.InstallFont twice.
                        if (installedFonts.FirstOrDefault(t => t == fontFamilie.Name) == null)
                        {
                            SystemUtil.InstallFont(item.FullName);
                        }
                    }
                }
            });

        }
    }
}
