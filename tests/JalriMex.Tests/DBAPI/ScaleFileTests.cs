/*
 * Each case writes a one-line export file in a scale's own format, points the settings at it with
 * DBTYPE set to that scale, reads it back through the reader named by DBTYPE, and compares the one
 * item's barcode, name, retail price and weighing flag with the expected values.
 */
using System.Globalization;
using System.IO;
using System.Text;
using Xunit;

namespace JalriMex.Tests.DBAPI
{
    /// <summary>The scale export-file readers that FrmBrand offers (DBTYPE = SCALETYPE): each on a line in its own format.</summary>
    [Collection("Setting.ini")]
    public class ScaleFileTests
    {
        // Dahua (fixed width) and Rongta write prices in hundredths; all but Ishida (UTF-8 with a header row) are GB2312.
        [Theory]
        [InlineData("DIGI100110", "21001,苹果,12.80,1,0,7", "21001", "苹果", "12.80", 1)]
        [InlineData("DIGI120", "1,21002,香蕉,,,,6.50,1,,,5,3,,,,,,,,,,,,,,QR", "21002", "香蕉", "6.50", 2)]
        [InlineData("DIGI8090", "21003,西瓜,3.20,1,003,2", "21003", "西瓜", "3.20", 1)]
        [InlineData("DH", "12345678921004A012800000000007##猪肉####", "21004", "猪肉", "12.80", 1)]
        [InlineData("DH", "DAHUA PLU FILE\r\n12345678921004A012800000000007##猪肉####", "21004", "猪肉", "12.80", 1)] // a short line is skipped
        [InlineData("ISHIDA", "5,0,x,x,x,7,15.60,21005,x,x,x,\"牛肉\"", "21005", "牛肉", "15.60", 1)]
        [InlineData("METTLERTOLEDO", "6,2021006,x,9.90,x,x,L1,3,x,x,0,x,x,鸡蛋,本地,散装", "21006", "鸡蛋", "9.90", 1)]
        [InlineData("METTLERTOLEDONEW", "21007,7,x,4.80,x,x,x,2,x,x,1,x,x,豆腐", "21007", "豆腐", "4.80", 2)]
        [InlineData("RONGTA", "8\t大米\t008\t21008\tx\t560\t4\tx\tx\t30", "21008", "大米", "5.60", 0)]
        [InlineData("RONGTA", "9\t可乐\t009\t21013\tx\t300\t1\tx\tx\t30", "21013", "可乐", "3.00", 2)]     // unit not kg: counted
        [InlineData("SUHNSH", "21009,白菜,009,1.20,x,x,x,0,3", "21009", "白菜", "1.20", 1)]
        [InlineData("TAIHANG", "x, 21010 ,土豆,2.50,x,x,10", "21010", "土豆", "2.50", 1)]
        [InlineData("YSSCALE", "x\t11\t21011\tx\t鱼\t18.00\t1\tx\t2", "21011", "鱼", "18.00", 1)]
        public void Each_scale_reader_reads_a_file_in_its_format(string dbtype, string line, string barcode, string mc, string price, int flag_czfs)
        {
            // The file is named after DBTYPE, so every case writes its own file in the test's base
            // directory.
            var file = Path.Combine(Dbapi.Dir, dbtype + ".txt");
            var ishida = dbtype == "ISHIDA";
            // The Ishida case gets a header row ahead of its data line and is written as UTF-8;
            // every other case is written as GB2312, and each line ends in CRLF.
            File.WriteAllText(file, (ishida ? "PLU,TYPE\r\n" : "") + line + "\r\n", ishida ? Encoding.UTF8 : Encoding.GetEncoding("GB2312"));
            // Settings deletes Setting.ini first, so no key from an earlier case reaches this one.
            Dbapi.Settings(("CODE", "TEXT"), ("DBTYPE", dbtype), ("DATABASE", file));

            // Exactly one item must come back; in the second DH case the short header line must
            // yield nothing.
            var item = Assert.Single(Dbapi.Read(dbtype));

            // The expected price is parsed with the invariant culture, so "12.80" means 12.80 on
            // any machine; Rongta's "560" must come out as 5.60.
            Assert.Equal((barcode, mc, decimal.Parse(price, CultureInfo.InvariantCulture), flag_czfs), (item.barcode, item.mc, item.dj_ls, item.flag_czfs));
        }
    }
}
