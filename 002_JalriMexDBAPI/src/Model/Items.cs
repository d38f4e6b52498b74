/*
 * Flat, Serializable record for one product row. A property whose Property attribute carries a
 * Name also gets a header text, width, DataGridViewContentAlignment and read-only flag: prices are
 * right-aligned and text is left-aligned. Properties with no attribute, or with only Ignore or
 * IsKey set, get no display settings here and carry values alongside the labelled ones.
 */
using System;
using System.Windows.Forms.Model;
using System.Windows.Forms;

namespace JalriMex.DBAPI.Model
{
    [Serializable]
    public class Items
    {
        /// <summary>
        /// xh (序号) and check (全选) are the only centred columns; each also sets Ignore =
        /// DbIgnore.None, as mc_czfs does.
        /// </summary>
        [Property(Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.None, ReadOnly = true)]
        public int xh { get; set; }
        [Property(Name = "全选", Width = 60, Alignment = DataGridViewContentAlignment.MiddleCenter, Ignore = DbIgnore.None, ReadOnly = true)]
        public bool check { get; set; }
        /// <summary>
        /// plu and rj have no attribute, so no display settings are given for them.
        /// </summary>
        public string plu { get; set; }
        public string rj { get; set; }
        [Property(Name = "商品条码", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string barcode { get; set; }
        [Property(Name = "商品编码", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bm { get; set; }
        [Property(Name = "商品名称", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string mc { get; set; }
        [Property(Name = "助记码", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string zjm { get; set; }
        [Property(Name = "商品分类", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string mc_spfl { get; set; }
        public string bm_spfl { get; set; }
        /// <summary>
        /// The three prices labelled 现售价, 零售价 and 会员价 are decimals, right-aligned like the integer
        /// yxq labelled 保质期.
        /// </summary>
        [Property(Name = "现售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_tj { get; set; }
        [Property(Name = "零售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_ls { get; set; }
        [Property(Name = "会员价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public decimal dj_hy { get; set; }
        [Property(Name = "保质期", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = true)]
        public int yxq { get; set; }
        [Property(Name = "单位", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string dw { get; set; }
        [Property(Name = "称重方式", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, Ignore = DbIgnore.None, ReadOnly = true)]
        public string mc_czfs { get; set; }
        /// <summary>
        /// tare is nullable, so a missing value stays null instead of becoming the 0 a plain
        /// decimal would default to.
        /// </summary>
        [Property(Name = "皮重", Width = 80, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public decimal? tare { get; set; }
        [Property(Name = "供应商", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bm_gys { get; set; }
        [Property(Name = "柜组", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bm_gz { get; set; }
        public string gz { get; set; }
        /// <summary>
        /// The values labelled 促销开始时间 and 促销结束时间 are plain strings; nothing here parses them or
        /// checks their order.
        /// </summary>
        [Property(Name = "促销开始时间", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string rq_tj_b { get; set; }
        [Property(Name = "促销结束时间", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string rq_tj_e { get; set; }
        [Property(Name = "规格", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string gg { get; set; }
        [Property(Name = "产地", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string cd { get; set; }
        [Property(Name = "品牌", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string brand { get; set; }
        [Property(Name = "二维码", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string qrcode { get; set; }
        [Property(Name = "备注", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = true)]
        public string bz { get; set; }
        /// <summary>
        /// id is the only property marked IsKey and has no display name, width or alignment.
        /// </summary>
        [Property(IsKey = true)]
        public string id { get; set; }
        /// <summary>
        /// The four properties from additionalinfo1 to storagemethod set only Ignore =
        /// DbIgnore.None, with no display settings.
        /// </summary>
        [Property(Ignore = DbIgnore.None)]
        public string additionalinfo1 { get; set; }
        [Property(Ignore = DbIgnore.None)]
        public int salesdays { get; set; }
        [Property(Ignore = DbIgnore.None)]
        public string savemethod { get; set; }
        [Property(Ignore = DbIgnore.None)]
        public string storagemethod { get; set; }
        /// <summary>
        /// From id_gys through nlast no attribute is set; nlast is a long, while flag_czfs,
        /// flag_delete and flag_state are ints.
        /// </summary>
        public string id_gys { get; set; }
        public string path_spfl { get; set; }
        public int flag_czfs { get; set; }
        public string id_sp { get; set; }
        public string lablecode { get; set; }
        public string rq_create { get; set; }
        public int flag_delete { get; set; }
        public int flag_state { get; set; }
        public long nlast { get; set; }

        /// <summary>
        /// dj_ls_old, nlast_num and dj_sale set only Ignore = DbIgnore.None, like the group above;
        /// dj_ls_old and dj_sale are decimals alongside dj_ls.
        /// </summary>
        [Property(Ignore = DbIgnore.None)]
        public decimal dj_ls_old { get; set; }

        [Property(Ignore = DbIgnore.None)]
        public long nlast_num { get; set; }
    
        [Property(Ignore = DbIgnore.None)]
        public decimal dj_sale { get; set; }

    }
}
