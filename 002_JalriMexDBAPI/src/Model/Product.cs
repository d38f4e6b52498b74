using System.Windows.Forms;
using System.Windows.Forms.Model;

namespace JalriMex.DBAPI.Model
{
    /// <summary>
    /// 对接产品，Product.rts 的一行（NAME CODE DBTYPE SQLPATH DATABASE CONDITION PASSWORD USERNAME DBPATH ENABLEGROUP VERSION），
    /// 也是 FrmBrand 的秤型号
    /// </summary>
    public class Product
    {
        [Property(Name = "序号", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public int XH { get; set; }
        [Property(Name = "名称", Width = 300, ReadOnly = true)]
        public string NAME { get; set; }
        [Property(Name = "编码", Width = 200, ReadOnly = true)]
        public string CODE { get; set; }
        [Property(Visible = false)]
        public string DBTYPE { get; set; }
        [Property(Visible = false)]
        public string SQLPATH { get; set; }
        [Property(Visible = false)]
        public string DATABASE { get; set; }
        [Property(Visible = false)]
        public string CONDITION { get; set; }
        [Property(Visible = false)]
        public string PASSWORD { get; set; }
        [Property(Visible = false)]
        public string USERNAME { get; set; }
        [Property(Visible = false)]
        public string DBPATH { get; set; }
        [Property(Visible = false)]
        public string ENABLEGROUP { get; set; }
        [Property(Visible = false)]
        public string VERSION { get; set; }
    }

    /// <summary>
    /// 接口文件下载地址
    /// </summary>
    public class RTS
    {
        public string Url { get; set; }
    }

    /// <summary>
    /// 商品分类
    /// </summary>
    public class Category
    {
        public string id { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public string id_father { get; set; }
    }
}
