/*
 * Holds one row of goods data for label templates: barcodes and codes, names, several nullable
 * prices, promotion windows, supplier and maker details, bill and quantity counters, and plain id
 * and bookkeeping members. Most members carry a Property attribute whose named values set a header
 * Name, a Width, an optional Alignment, a PType naming the template types that offer the field and
 * an LType naming the kind of value. ReadOnly is true on every attributed member. The trailing id
 * and counter members have no attribute, so they have no column settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using JalriMex.LabelBuild.Misc;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// Every member is a string, decimal, DateTime or int, some of them nullable, so marking the
    /// class [Serializable] pulls in no other member types.
    /// </summary>
    [Serializable]
    public class Tb_Shopsp
    {
        /// <summary>
        /// No named PType is given here, so only the positional Enums.PTYPE.None applies.
        /// txt_barcode, by contrast, is limited to LBL and CYVIBEX.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "商品条码", Width = 100, ReadOnly = true, LType = Enums.LTYPE.Barcode)]
        public string barcode { get; set; }

        /// <summary>
        /// Carries the same kind of content as barcode but with LType Field, so it renders as plain
        /// text. Visible = false keeps it out of the grid while PType still lists it for LBL and
        /// CYVIBEX templates.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "纯文本条码", Width = 100, ReadOnly = true, LType = Enums.LTYPE.Field, PType = Enums.PTYPE.LBL | Enums.PTYPE.CYVIBEX, Visible = false)]
        public string txt_barcode { get; set; }

        /// <summary>
        /// bm is typed LTYPE.Barcode like barcode. The third Barcode-typed member is the CHST-only
        /// code near the end.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "商品编码", Width = 100, ReadOnly = true, LType = Enums.LTYPE.Barcode)]
        public string bm { get; set; }

        /// <summary>
        /// The goods name column is 200 wide, twice the usual 100. Among these members only code
        /// shares that width.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "商品名称", Width = 200, ReadOnly = true, LType = Enums.LTYPE.Field)]
        public string mc { get; set; }

        /// <summary>
        /// zjm is limited to LBL and CYVIBEX, the same pair used by txt_barcode, mc_gys and bm_gys.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "助记码", Width = 100, ReadOnly = true, PType = Enums.PTYPE.LBL | Enums.PTYPE.CYVIBEX, LType = Enums.LTYPE.Field)]
        public string zjm { get; set; }

        /// <summary>
        /// Prices are decimal?, so a row without a price holds null rather than 0. MiddleRight puts
        /// the figures at the right edge of the cell.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "零售价", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleRight, LType = Enums.LTYPE.Decimal)]
        public decimal? dj_ls { get; set; }

        /// <summary>
        /// The header names a promotion price. The promotion start and end times are the cx_start
        /// and cx_end members further down, and neither the price nor the times name a PType.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "促销价", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleRight, LType = Enums.LTYPE.Decimal)]
        public decimal? dj_cx { get; set; }

        /// <summary>
        /// dj_hy is the only member price without a PType. dj_hy2 and dj_hy3 below are offered to
        /// LBL alone.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "会员价", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleRight, LType = Enums.LTYPE.Decimal)]
        public decimal? dj_hy { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "会员价2", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleRight, PType = Enums.PTYPE.LBL, LType = Enums.LTYPE.Decimal)]
        public decimal? dj_hy2 { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "会员价3", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleRight, PType = Enums.PTYPE.LBL, LType = Enums.LTYPE.Decimal)]
        public decimal? dj_hy3 { get; set; }

        /// <summary>
        /// Only CYVIBEX templates offer this field. It pairs with the hy_cx_start and hy_cx_end window
        /// below.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "会员促销价", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleRight, PType = Enums.PTYPE.CYVIBEX, LType = Enums.LTYPE.Decimal)]
        public decimal? dj_hy_cx { get; set; }

        /// <summary>
        /// The purchase price and the three wholesale prices all name PType LBL alone, so none of
        /// them is offered to ESL, CYVIBEX or CHST.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "进货价", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleRight, PType = Enums.PTYPE.LBL, LType = Enums.LTYPE.Decimal)]
        public decimal? dj_jh { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "批发价", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleRight, PType = Enums.PTYPE.LBL, LType = Enums.LTYPE.Decimal)]
        public decimal? dj_pf { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "批发价2", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleRight, PType = Enums.PTYPE.LBL, LType = Enums.LTYPE.Decimal)]
        public decimal? dj_pf2 { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "批发价3", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleRight, PType = Enums.PTYPE.LBL, LType = Enums.LTYPE.Decimal)]
        public decimal? dj_pf3 { get; set; }

        /// <summary>
        /// cx_start and cx_end are DateTime? with LTYPE.DateTime and a width of 140. The ESL-only
        /// cx_time_b and cx_time_e below hold their times as strings instead.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "促销开始时间", Width = 140, ReadOnly = true, LType = Enums.LTYPE.DateTime)]
        public DateTime? cx_start { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "促销结束时间", Width = 140, ReadOnly = true, LType = Enums.LTYPE.DateTime)]
        public DateTime? cx_end { get; set; }

        /// <summary>
        /// These time-period promotion bounds are strings with LTYPE.Field, so this class does no
        /// parsing or time checking on them.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "时段促销开始时间", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL, LType = Enums.LTYPE.Field)]
        public string cx_time_b { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "时段促销结束时间", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL, LType = Enums.LTYPE.Field)]
        public string cx_time_e { get; set; }

        /// <summary>
        /// The member promotion window is typed like cx_start and cx_end but is limited to CYVIBEX
        /// templates.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "会员促销开始时间", Width = 140, ReadOnly = true, PType = Enums.PTYPE.CYVIBEX, LType = Enums.LTYPE.DateTime)]
        public DateTime? hy_cx_start { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "会员促销结束时间", Width = 140, ReadOnly = true, PType = Enums.PTYPE.CYVIBEX, LType = Enums.LTYPE.DateTime)]
        public DateTime? hy_cx_end { get; set; }

        /// <summary>
        /// Typed QRcode, so the string is encoded into a QR symbol. Offered only to ESL and CYVIBEX
        /// templates.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "二维码", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL | Enums.PTYPE.CYVIBEX, LType = Enums.LTYPE.QRcode)]
        public string qrcode { get; set; }

        /// <summary>
        /// dw, mc_czfs, gg, cd and brand all omit PType and use LTYPE.Field.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "单位", Width = 100, ReadOnly = true, LType = Enums.LTYPE.Field)]
        public string dw { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "称重方式", Width = 100, ReadOnly = true, LType = Enums.LTYPE.Field)]
        public string mc_czfs { get; set; }

        /// <summary>
        /// The goods category name is the only member whose PType combines LBL, CYVIBEX and CHST at
        /// once.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "商品分类", Width = 100, ReadOnly = true, PType = Enums.PTYPE.LBL | Enums.PTYPE.CYVIBEX | Enums.PTYPE.CHST, LType = Enums.LTYPE.Field)]
        public string mc_spfl { get; set; }

        /// <summary>
        /// mc_gys and bm_gys cover LBL and CYVIBEX. sup, sup_addr and sup_tel further down are
        /// separate supplier fields offered only to ESL.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "供应商名称", Width = 100, ReadOnly = true, PType = Enums.PTYPE.LBL | Enums.PTYPE.CYVIBEX, LType = Enums.LTYPE.Field)]
        public string mc_gys { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "供应商编码", Width = 100, ReadOnly = true, PType = Enums.PTYPE.LBL | Enums.PTYPE.CYVIBEX, LType = Enums.LTYPE.Field)]
        public string bm_gys { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "规格", Width = 100, ReadOnly = true, LType = Enums.LTYPE.Field)]
        public string gg { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "产地", Width = 100, ReadOnly = true, LType = Enums.LTYPE.Field)]
        public string cd { get; set; }

        /// <summary>
        /// name_area is CHST only. The other CHST-only columns are grouped near the end of the
        /// attributed members.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "货区", Width = 100, ReadOnly = true, PType = Enums.PTYPE.CHST, LType = Enums.LTYPE.Field)]
        public string name_area { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "品牌", Width = 100, ReadOnly = true, LType = Enums.LTYPE.Field)]
        public string brand { get; set; }

        /// <summary>
        /// level is offered to ESL and CYVIBEX, the same pair as qrcode.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "等级", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL | Enums.PTYPE.CYVIBEX, LType = Enums.LTYPE.Field)]
        public string level { get; set; }

        /// <summary>
        /// color and size are both LBL only.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "颜色", Width = 100, ReadOnly = true, PType = Enums.PTYPE.LBL, LType = Enums.LTYPE.Field)]
        public string color { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "尺码", Width = 100, ReadOnly = true, PType = Enums.PTYPE.LBL, LType = Enums.LTYPE.Field)]
        public string size { get; set; }

        /// <summary>
        /// wjy is limited to ESL templates.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "物价员", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL, LType = Enums.LTYPE.Field)]
        public string wjy { get; set; }

        /// <summary>
        /// bzq is a string, yet it is typed LTYPE.Expiration and right-aligned like the prices.
        /// This class stores the text as given and does not turn it into a date or number.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "保质期", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleRight, LType = Enums.LTYPE.Expiration)]
        public string bzq { get; set; }

        /// <summary>
        /// notes through notes5 are five ESL-only text slots. A sixth slot, notes6, is declared
        /// after the short-form block below rather than next to them.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "预留字段1_文本", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL, LType = Enums.LTYPE.Field)]
        public string notes { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "预留字段2_文本", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL, LType = Enums.LTYPE.Field)]
        public string notes2 { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "预留字段3_文本", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL, LType = Enums.LTYPE.Field)]
        public string notes3 { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "预留字段4_文本", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL, LType = Enums.LTYPE.Field)]
        public string notes4 { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "预留字段5_文本", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL, LType = Enums.LTYPE.Field)]
        public string notes5 { get; set; }

        /// <summary>
        /// This ESL-only block uses only named attribute values: no positional arguments, no LType
        /// and no Alignment. Any setting left out falls back to whatever the attribute itself
        /// defaults to.
        /// </summary>
        [Property(Name = "币种符号", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL)]
        public string currency_symbol { get; set; }

        [Property(Name = "配料表", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL)]
        public string ingredients { get; set; }

        [Property(Name = "储存条件", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL)]
        public string storage { get; set; }

        [Property(Name = "供应商", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL)]
        public string sup { get; set; }

        [Property(Name = "供应商地址", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL)]
        public string sup_addr { get; set; }

        [Property(Name = "供应商电话", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL)]
        public string sup_tel { get; set; }

        [Property(Name = "生产商", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL)]
        public string mfr { get; set; }

        [Property(Name = "生产商地址", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL)]
        public string mfr_addr { get; set; }

        [Property(Name = "生产商电话", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL)]
        public string mfr_tel { get; set; }

        /// <summary>
        /// prod_date is a string, not a DateTime like cx_start, so a production date is kept as the
        /// text supplied.
        /// </summary>
        [Property(Name = "生产日期", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL)]
        public string prod_date { get; set; }

        [Property(Name = "食用方法", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL)]
        public string eat_way { get; set; }

        /// <summary>
        /// shelf_code is the last member of the short-form block. The members that follow go back
        /// to the full positional form.
        /// </summary>
        [Property(Name = "货架位置码", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL)]
        public string shelf_code { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "预留字段6_文本", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL, LType = Enums.LTYPE.Field)]
        public string notes6 { get; set; }

        /// <summary>
        /// kc is decimal? and right-aligned like the prices, but its LType is Field rather than
        /// Decimal.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "库存/数量", Width = 100, ReadOnly = true, Alignment = DataGridViewContentAlignment.MiddleRight, PType = Enums.PTYPE.ESL, LType = Enums.LTYPE.Field)]
        public decimal? kc { get; set; }

        /// <summary>
        /// pic_path holds an image path typed LTYPE.Picture. It is the only member offered to POP,
        /// CYPOP and SHPOP templates, alongside ESL.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "商品图片", Width = 100, ReadOnly = true, PType = Enums.PTYPE.ESL | Enums.PTYPE.POP | Enums.PTYPE.CYPOP | Enums.PTYPE.SHPOP, LType = Enums.LTYPE.Picture)]
        public string pic_path { get; set; }

        /// <summary>
        /// bz omits PType and uses LTYPE.Field, like dw and gg.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "备注", Width = 100, ReadOnly = true, LType = Enums.LTYPE.Field)]
        public string bz { get; set; }

        /// <summary>
        /// now_date is a nullable DateTime limited to LBL. Nothing in this class sets it to the
        /// current date, so a caller has to assign it like any other member.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "当前日期", Width = 100, ReadOnly = true, PType = Enums.PTYPE.LBL, LType = Enums.LTYPE.DateTime)]
        public DateTime? now_date { get; set; }

        /// <summary>
        /// mc_eng, sl, je and mc_state name no LType and pass only the positional
        /// Enums.LTYPE.Field. sl and je are decimal? but name no Alignment, unlike the prices.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "英文名称", Width = 100, ReadOnly = true, PType = Enums.PTYPE.CYVIBEX)]
        public string mc_eng { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "数量", Width = 100, ReadOnly = true, PType = Enums.PTYPE.LBL)]
        public decimal? sl { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "金额", Width = 100, ReadOnly = true, PType = Enums.PTYPE.LBL)]
        public decimal? je { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "状态", Width = 100, ReadOnly = true, PType = Enums.PTYPE.LBL)]
        public string mc_state { get; set; }

        /// <summary>
        /// name_shop and bm_shop omit PType, unlike the CHST-only customer and store columns that
        /// follow.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "门店名称", Width = 100, ReadOnly = true, LType = Enums.LTYPE.Field)]
        public string name_shop { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "门店编码", Width = 100, ReadOnly = true, LType = Enums.LTYPE.Field)]
        public string bm_shop { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "客户", Width = 100, ReadOnly = true, PType = Enums.PTYPE.CHST, LType = Enums.LTYPE.Field)]
        public string name_customer { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "仓库", Width = 100, ReadOnly = true, PType = Enums.PTYPE.CHST, LType = Enums.LTYPE.Field)]
        public string mc_store { get; set; }

        /// <summary>
        /// code is CHST only and typed LTYPE.Barcode. Like mc, it is 200 wide.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "编码", Width = 200, ReadOnly = true, PType = Enums.PTYPE.CHST, LType = Enums.LTYPE.Barcode)]
        public string code { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "周转箱类型", Width = 140, ReadOnly = true, PType = Enums.PTYPE.CHST, LType = Enums.LTYPE.Field)]
        public string container_type { get; set; }

        /// <summary>
        /// The header of rq_create names a creation date, yet it is a string with LTYPE.Field
        /// rather than a DateTime? like the promotion times.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "建立日期", Width = 140, ReadOnly = true, PType = Enums.PTYPE.CHST, LType = Enums.LTYPE.Field)]
        public string rq_create { get; set; }

        /// <summary>
        /// billxh, totalqty, goodssortid and qty are non-nullable decimals. An unset value reads 0
        /// rather than null, unlike the price members.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "单序号", Width = 100, ReadOnly = true, PType = Enums.PTYPE.CHST, LType = Enums.LTYPE.Field)]
        public decimal billxh { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "单总数", Width = 100, ReadOnly = true, PType = Enums.PTYPE.CHST, LType = Enums.LTYPE.Field)]
        public decimal totalqty { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "商品序号", Width = 100, ReadOnly = true, PType = Enums.PTYPE.CHST, LType = Enums.LTYPE.Field)]
        public decimal goodssortid { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "商品的数量", Width = 100, ReadOnly = true, PType = Enums.PTYPE.CHST, LType = Enums.LTYPE.Field)]
        public decimal qty { get; set; }

        /// <summary>
        /// totalxh and goodsxh are plain strings. Nothing in this class builds them from billxh,
        /// totalqty, goodssortid or qty, so they change only when set directly.
        /// </summary>
        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "序号/总数(单据)", Width = 100, ReadOnly = true, PType = Enums.PTYPE.CHST, LType = Enums.LTYPE.Field)]
        public string totalxh { get; set; }

        [Property(false, false, DbIgnore.No, "", 0,
            DataGridViewContentAlignment.MiddleLeft, false, true, false, Enums.PTYPE.None, Enums.LTYPE.Field,
            Name = "序号/数量(商品)", Width = 100, ReadOnly = true, PType = Enums.PTYPE.CHST, LType = Enums.LTYPE.Field)]
        public string goodsxh { get; set; }

        /// <summary>
        /// From here on no member carries a Property attribute, so none gets a header, width, PType
        /// or LType.
        /// </summary>
        public string id_masteruser { get; set; }
        /// <summary>
        /// id and the id_ members are plain strings that stay null until assigned.
        /// </summary>
        public string id { get; set; }
        public string id_sp { get; set; }
        public string id_shop { get; set; }
        public string id_gys { get; set; }
        public string id_spfl { get; set; }

        /// <summary>
        /// flag_czfs is int?, so a missing value stays null. row_num, print_count and billcount are
        /// plain ints that start at 0 on a new instance.
        /// </summary>
        public int? flag_czfs { get; set; }
        public int row_num { get; set; }
        public int print_count { get; set; }
        public string path_spfl { get; set; }

        /// <summary>
        /// dh, id_bill, zkm, billtype, billcount and id_print sit beside the CHST bill columns
        /// above but, lacking an attribute, get no column settings.
        /// </summary>
        public string dh { get; set; }
        public string id_bill { get; set; }
        public string zkm { get; set; }
        public string billtype { get; set; }
        public int billcount { get; set; }
        public string id_print { get; set; }
    }
}
