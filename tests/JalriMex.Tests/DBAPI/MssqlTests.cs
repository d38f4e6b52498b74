/*
 * Checks the SQL Server reader against TdsRecorder, a local listener that speaks the wire protocol
 * and records what it receives. The test writes the interface script as an .rts file and the
 * settings into Setting.ini, then reads twice. The first read uses READTYPE 0; the second switches
 * to READTYPE 1 and checks that the MAXDATE saved by the first read is sent back.
 */
using JalriMex.DBAPI;
using JalriMex.DBAPI.Utility;
using System.IO;
using System.Linq;
using Xunit;

namespace JalriMex.Tests.DBAPI
{
    [Collection("Setting.ini")]
    public class MssqlTests
    {
        // MSSQLBLL logs in with the saved server, database, user and password, installs
        // p_ai_receive_goods from the product's interface file, calls it with the settings in one
        // comma-separated @para, and keeps the newest rq_create (maxdate) for an incremental read.
        [Fact]
        public void Mssql_installs_the_procedure_and_calls_it_with_the_settings_then_reads_from_the_newest_date()
        {
            using (var sql = new TdsRecorder())
            {
                var script = File.ReadAllText(Path.Combine(Dbapi.Dir, "data", "dbapi", "zsql.sql"));
                // The reader loads the script from RtsDir under the .rts name, stored through
                // EncryptUtil.MD5Encrypt; the same plain script must later appear among the
                // recorded statements.
                TextUtil.WriteToFile(DirUtil.RtsDir + "zsql.rts", EncryptUtil.MD5Encrypt(script), true);
                sql.Columns = new[] { "bm", "mc", "dj_ls", "rq_create" };
                sql.Rows.Add(new[] { "A1", "苹果", "12.345", "2024-03-01 10:00:00.000" });
                sql.Rows.Add(new[] { "A2", "可乐", "3", "2024-03-02 11:00:00.000" });
                Dbapi.Settings(("CODE", "ZSQL"), ("DBTYPE", "MSSQL"), ("PATH", "zsql.sql"), ("SERVER", "localhost," + sql.Port), ("DATABASE", "shop"),
                    ("USERNAME", "ai"), ("PASSWORD", EncryptUtil.MD5Encrypt("pw")), ("SHOP", "01"), ("GROUP", "G1,G2|G3"), ("UPDATE_SP_TJ", "1"),
                    ("READTYPE", "0"), ("MAXDATE", "2023-01-01"), ("SPTYPE", "1"), ("BMS", "A1"));

                var items = Dbapi.Read("MSSQL");

                Assert.Equal(("ai", "pw", "shop"), sql.Login);
                Assert.Contains(script, sql.Statements);
                // Only one exec reached the server. GROUP's commas and bars all become semicolons
                // so the list stays one field of the comma-separated @para, and the saved MAXDATE
                // is not sent on this READTYPE 0 read.
                Assert.Equal("0,,01,G1;G2;G3,0,,0,,1,esl,1,A1", sql.Paras.Single());
                // 12.345 arrives as text and is kept to hundredths as 12.35.
                Assert.Equal(new[] { ("A1", 12.35m), ("A2", 3m) }, items.Select(i => (i.bm, i.dj_ls)));
                Assert.Equal("2024-03-02 11:00:00.000", IniUtil.GetValue("MAXDATE"));

                IniUtil.SetValue("READTYPE", "1");
                Dbapi.Read("MSSQL");
                // With READTYPE 1 the saved MAXDATE fills the second field, and the trailing
                // "1,A1" of the first call is empty.
                Assert.Equal("0,2024-03-02 11:00:00.000,01,G1;G2;G3,0,,0,,1,esl,,", sql.Paras.Last());
            }
        }
    }
}
