using JalriMex.DBAPI;
using JalriMex.DBAPI.Utility;
using System;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace JalriMex.Tests.DBAPI
{
    /// <summary>
    /// A PostgreSQL server of this machine (Debian's postgresql), reached through unixODBC and the
    /// psqlODBC driver under two DSNs of its own odbc.ini (ODBCINI): "shop" for an ODBC product and
    /// "yunpos", the DSN that DSNBLL names for YUNPOS. It holds the POS's goods, tb_shopsp and
    /// sysobjects, the names the readers select from; no v_ai_receive_goods, which the ODBC reader creates.
    /// </summary>
    public sealed class PostgresFixture : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "dbapi-pg-" + Process.GetCurrentProcess().Id);
        readonly string bin = Directory.GetDirectories("/usr/lib/postgresql").OrderBy(d => int.Parse(Path.GetFileName(d))).Last() + "/bin/";
        readonly int port;

        public PostgresFixture()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Directory.CreateDirectory(dir);
            Pg("chown", "postgres " + dir);
            Pg(bin + "initdb", $"-D {dir}/data -U postgres --auth=trust -E UTF8");
            Pg(bin + "pg_ctl", $"-D {dir}/data -o \"-p {port} -k {dir} -c listen_addresses=localhost\" -l {dir}/log -w start");
            File.WriteAllText(dir + "/odbc.ini", $"[shop]\nDriver=PostgreSQL Unicode\nServername=localhost\nPort={port}\nDatabase=postgres\n\n[yunpos]\nDriver=PostgreSQL Unicode\nServername=localhost\nPort={port}\nDatabase=postgres\n");
            Environment.SetEnvironmentVariable("ODBCINI", dir + "/odbc.ini");
            using (var c = new OdbcConnection("DSN=shop;Uid=postgres"))
            {
                c.Open();
                new OdbcCommand(@"create role dba login superuser;
create table goods(code varchar(20), barcode varchar(20), name varchar(50), py varchar(20), category varchar(20), price numeric(10,2), member_price numeric(10,2),
  unit varchar(10), weighed int, days int, spec varchar(20), origin varchar(20), changed timestamp, deleted int);
insert into goods values ('A1','6901','苹果','PG','水果',12.80,11.50,'kg',1,7,'散装','山东','2024-03-01 10:00:00',0),
  ('A2','6902','可乐','KL','饮料',3.00,2.80,'瓶',2,365,'500ml','','2024-03-02 11:00:00',0), ('A3','6903','旧货','JH','',1,1,'个',2,0,'','','2024-01-01',1);
create view sysobjects as select viewname::varchar as name from pg_views where schemaname='public' union all select tablename from pg_tables where schemaname='public';
create table tb_shopsp(id varchar(40), mc varchar(50), barcode varchar(20), dj_ls numeric(10,2), flag_czfs int, yxq int, zjm varchar(20), bm varchar(20), nlast bigint,
  id_spfl varchar(20), id_kcsp varchar(20), id_shop varchar(20), id_sp varchar(20), gg varchar(20), dw varchar(10), cd varchar(20), zhl numeric(10,2), flag_state int, flag_delete int);
insert into tb_shopsp values ('1','五花肉','21001',28.80,1,3,'WHR','21001',0,'','','','sp1','','kg','',1,1,0), ('2','矿泉水','6911',2,0,365,'KQS','6911',5,'','','','sp2','','瓶','',1,1,0),
  ('3','馒头','21002',1.50,2,2,'MT','21002',7,'','','','sp3','','个','',1,1,0);", c).ExecuteNonQuery();
            }
        }

        /// <summary>The server refuses to run as root: its programs run as the postgres user.</summary>
        void Pg(string file, string args)
        {
            var root = Environment.UserName == "root";
            if (file == "chown" && !root) return;
            var p = Process.Start(new ProcessStartInfo(root && file != "chown" ? "runuser" : file, root && file != "chown" ? $"-u postgres -- {file} {args}" : args) { UseShellExecute = false, RedirectStandardOutput = true });
            p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, file + " failed");
        }

        public void Dispose()
        {
            Pg(bin + "pg_ctl", $"-D {dir}/data -m immediate stop");
            Directory.Delete(dir, true);
        }
    }

    [Collection("Setting.ini")]
    public class OdbcTests : IClassFixture<PostgresFixture>
    {
        // ODBCBLL recreates v_ai_receive_goods from the product's interface file (PATH, .sql → .rts in
        // RtsDir, DES-encrypted as FrmMain.EncryptedFile leaves it), then selects it by column names.
        [Fact]
        public void Odbc_creates_the_view_from_the_interface_file_and_reads_it()
        {
            TextUtil.WriteToFile(DirUtil.RtsDir + "pgodbc.rts", EncryptUtil.MD5Encrypt(File.ReadAllText(Path.Combine(Dbapi.Dir, "data", "dbapi", "pgodbc.sql"))), true);
            Dbapi.Settings(("CODE", "PGODBC"), ("DBTYPE", "ODBC"), ("PATH", "pgodbc.sql"), ("DATABASE", "shop"), ("USERNAME", "postgres"), ("PASSWORD", EncryptUtil.MD5Encrypt("secret")));

            var items = Dbapi.Read("ODBC");

            Assert.Equal(new[] { ("A1", "6901", "苹果", 12.8m, 11.5m, 1, "kg", "2024-03-01 10:00:00.000"), ("A2", "6902", "可乐", 3m, 2.8m, 2, "瓶", "2024-03-02 11:00:00.000") },
                items.OrderBy(i => i.bm).Select(i => (i.bm, i.barcode, i.mc, i.dj_ls, i.dj_hy, i.flag_czfs, i.dw, i.rq_create)));

            File.Delete(DirUtil.RtsDir + "pgodbc.rts");
            Assert.Equal("接口文件不存在", Dbapi.Create("ODBC").GetList().Message.Last());
        }

        // For YUNPOS, DSNBLL goes to the DSN "yunpos" as dba and reads tb_shopsp's weighed and counted goods.
        [Fact]
        public void Dsn_reads_the_yunpos_goods_table()
        {
            Dbapi.Settings(("CODE", "YUNPOS"), ("DBTYPE", "DSN"));

            var items = Dbapi.Read("DSN");

            Assert.Equal(new[] { ("21001", "五花肉", 28.8m, 1, "21001"), ("21002", "馒头", 1.5m, 2, "21002") }, items.OrderBy(i => i.bm).Select(i => (i.bm, i.mc, i.dj_ls, i.flag_czfs, i.plu)));
        }
    }
}
