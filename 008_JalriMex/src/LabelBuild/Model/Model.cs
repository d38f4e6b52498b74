/*
 * Declares data-only classes with no methods, so their state is just property values and the
 * defaults some of them set. Classes carrying a Table attribute are shaped after tables such as
 * tb_esl_template, tb_promote_zkm, tb_shopsp, tb_spfl and tb_sp_pic_pop. Others have no table
 * mapping, and several of them put Property attributes on their members giving a header name, a
 * width and a Windows Forms DataGridViewContentAlignment, which ties those members to grid
 * columns. Inheritance links some shapes: Tb_Shopsp_Db_Tmp reuses all Tb_Shopsp_Db columns under a
 * second table name, and five bill-head classes share id and style through Td_Bill_Head_Base.
 */
using System;
using System.Collections.Generic;

namespace JalriMex.LabelBuild.Model
{

    /// <summary>
    /// Maps to tb_esl_template. The string properties down to language start as string.Empty and
    /// the two dates start at DateTime.Now, so a new row has non-null text and timestamps. From
    /// nlast_long onward nothing is initialised, so those strings start null, nullable ints null
    /// and plain numbers 0.
    /// </summary>
    [Serializable, Table("tb_esl_template")]
    public class Tb_ESL_Template
    {
        public string id_masteruser { get; set; } = string.Empty;
        public string id { get; set; } = string.Empty;
        public string mc { get; set; } = string.Empty;
        public string id_shop { get; set; } = string.Empty;
        public string id_template_type { get; set; } = string.Empty;
        public string content { get; set; } = string.Empty;
        public string info_template { get; set; } = string.Empty;
        public string size_template { get; set; } = string.Empty;
        public string pic_path { get; set; } = string.Empty;
        public string id_create { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.Now is read when the object is constructed, so this is the local time of
        /// creation, not of any later save. Although the type allows null, it stays non-null until
        /// a caller clears it.
        /// </summary>
        public DateTime? rq_create { get; set; } = DateTime.Now;
        public string id_edit { get; set; } = string.Empty;
        /// <summary>
        /// Gets the same construction-time stamp as rq_create, so an edited row keeps its
        /// creation-time value here unless rq_edit is assigned again.
        /// </summary>
        public DateTime? rq_edit { get; set; } = DateTime.Now;
        /// <summary>
        /// Stored as byte here, while Tb_LabelTemplate holds flag_delete as int. Copying from that
        /// class therefore needs a cast.
        /// </summary>
        public byte flag_delete { get; set; } = 0;
        public string id_father { get; set; } = string.Empty;
        public string language { get; set; } = "";
        public long nlast_long { get; set; }
        /// <summary>
        /// flag_type is a string here but an int in Tb_LabelTemplate, and sp_count is int? here but
        /// int there. Moving a row between the two needs conversion: "2" must be parsed to 2, and a
        /// null sp_count must be replaced before it fits the int property.
        /// </summary>
        public string flag_type { get; set; }
        public int? sp_count { get; set; }
        public int? video_count { get; set; }
        public int? sort_id { get; set; }
        public string id_usefl_root { get; set; }
        public string id_usefl { get; set; }
        public int video_type { get; set; }
        public decimal je_buy { get; set; }
        public string id_copy { get; set; }
        public string esl_size { get; set; }
        public int? esl_color { get; set; }
        public int flag_default { get; set; }
        public int flag_base_model { get; set; }
        public string bm { get; set; }
        public string flag_industry { get; set; }
    }

    /// <summary>
    /// 标签模板
    /// </summary>
    [Serializable]
    public class Tb_LabelTemplate
    {
        /// <summary>
        /// 门店名称
        /// </summary>
        public string name_shop { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string bm_shop { get; set; }
        /// <summary>
        /// 模板类型
        /// </summary>
        public string name_template_type { get; set; }
        /// <summary>
        /// Unlike Tb_ESL_Template, most properties here have no initializer and start null or zero.
        /// Only id_usefl_root, id_usefl, je_buy, flag_type, sp_count and nlast_long are given
        /// explicit defaults further down.
        /// </summary>
        public string id_masteruser { get; set; }
        public string id { get; set; }
        public string mc { get; set; }
        public string id_shop { get; set; }
        public string id_template_type { get; set; }
        public string content { get; set; }
        public string pic_path { get; set; }
        public string id_create { get; set; }
        /// <summary>
        /// rq_create is held as a string while rq_edit is DateTime?, so the two dates are filled
        /// and compared differently. Tb_ESL_Template holds both as DateTime?.
        /// </summary>
        public string rq_create { get; set; }
        public string id_edit { get; set; }
        public DateTime? rq_edit { get; set; }
        /// <summary>
        /// 作废标志
        /// </summary>
        public int flag_delete { get; set; }
        /// <summary>
        /// This class has both nlast as a string and nlast_long as a long. They are separate
        /// properties and nothing here keeps them in step.
        /// </summary>
        public string nlast { get; set; }
        public string info_template { get; set; }
        public string language { get; set; }
        /// <summary>
        /// esl_color is a string here, while Tb_ESL_Template stores it as int?. A value such as "3"
        /// must be parsed when copying across, and a non-numeric string has no int counterpart.
        /// </summary>
        public string esl_color { get; set; }
        public string esl_size { get; set; }
        public int flag_base_model { get; set; }
        public int flag_default { get; set; }
        public string bm { get; set; }
        public string id_copy { get; set; }
        public string flag_industry { get; set; }
        public string id_father { get; set; }
        public string size_template { get; set; }
        public string id_user { get; set; }
        public string content_template { get; set; }
        public string id_usefl_root { get; set; } = string.Empty;
        public string id_usefl { get; set; } = string.Empty;
        public decimal je_buy { get; set; } = 0.00M;
        public int flag_type { get; set; } = 0;
        public string flag_lx { get; set; }
        public int sp_count { get; set; } = 0;
        public long nlast_long { get; set; } = 0;
        // 客戶端打印
        public string print_dir { get; set; }
        public string pop_size { get; set; }
        public string info_template_epd { get; set; }
    }

    /// <summary>
    /// 标签纸信息
    /// </summary>
    [Serializable]
    public class Tb_Label_Paper
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string Id { get; set; } = string.Empty;
        /// <summary>
        /// 标签纸名称
        /// </summary>
        public string Mc { get; set; } = string.Empty;
        /// <summary>
        /// 标签纸宽度
        /// </summary>
        public decimal Width { get; set; }
        /// <summary>
        /// 标签纸高度
        /// </summary>
        public decimal Height { get; set; }
        /// <summary>
        /// 文件路径的名称
        /// </summary>
        public string File_path { get; set; } = string.Empty;
        /// <summary>
        /// 作废标识
        /// </summary>
        public byte Flag_delete { get; set; } = 0;
    }

    /// <summary>
    /// Maps to tb_promote_zkm. day_b, day_e and rq_create are non-nullable DateTime, so a new
    /// instance holds DateTime.MinValue rather than null in them. time_b, time_e, rq_lock and
    /// rq_use are kept as strings.
    /// </summary>
    [Serializable]
    [Table("tb_promote_zkm")]
    public class Tb_Promote_Zkm
    {
        /// <summary>
        /// The same Property(true) marker sits on the id of each table-mapped class in this
        /// namespace except Tb_ESL_Template.
        /// </summary>
        [Property(true)]
        public string id { get; set; }
        public string id_bill { get; set; }
        public string id_billmx { get; set; }
        public string zkm { get; set; }
        public int sort_id { get; set; }
        public DateTime day_b { get; set; }
        public DateTime day_e { get; set; }
        public string time_b { get; set; }
        public string time_e { get; set; }
        public string weeks { get; set; }
        public string days { get; set; }
        public string rule_name { get; set; }
        public string dh { get; set; }
        public string bm_djlx { get; set; }
        public string id_object { get; set; }
        public string style { get; set; }
        public string strategy { get; set; }
        public decimal result_1 { get; set; }
        public int flag_zsz { get; set; }
        public int flag_reuse { get; set; }
        public string id_create { get; set; }
        public DateTime rq_create { get; set; }
        public int flag_delete { get; set; }
        public int flag_state { get; set; }
        public string rq_lock { get; set; }
        public string id_shop_use { get; set; }
        public string rq_use { get; set; }
        public string id_user_use { get; set; }
        public string dh_ls { get; set; }
        public string id_lszd { get; set; }
        public long nlast { get; set; }
        public int printcount { get; set; }
    }
    /// <summary>
    /// Carries only id, zkm and printcount, with the same names and types as in Tb_Promote_Zkm, so
    /// those three values copy across without conversion. It has no Table attribute.
    /// </summary>
    [Serializable]
    public class PromoteZkmPrintCount
    {
        public string id { get; set; }
        public string zkm { get; set; }
        public int printcount { get; set; }
    }

    /// <summary>
    /// Maps to tb_shopsp. Every numeric property here is non-nullable, so a new instance reads 0
    /// for each of them and null for the strings.
    /// </summary>
    [Serializable]
    [Table("tb_shopsp")]
    public class Tb_Shopsp_Db
    {
        [Property(true)]
        public string id { get; set; }
        public string id_spfl { get; set; }
        public string id_shop { get; set; }
        public string id_sp { get; set; }
        public string id_kcsp { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public string gg { get; set; }
        public string cd { get; set; }
        public string zjm { get; set; }
        public int yxq { get; set; }
        public string barcode { get; set; }
        public decimal zhl { get; set; }
        public string dw { get; set; }
        public decimal dj_ls { get; set; }
        public decimal dj_hy { get; set; }
        public decimal dj_jh { get; set; }
        public decimal dj_ps { get; set; }
        public decimal dj_pf { get; set; }
        public int flag_czfs { get; set; }
        public int flag_state { get; set; }
        public string rq_create { get; set; }
        public int flag_delete { get; set; }
        public string bz { get; set; }
        public long nlast { get; set; }
        public string color { get; set; }
        public string size { get; set; }
        public string id_xtsp { get; set; }
        public int flag_nozk { get; set; }
        public int flag_nojf { get; set; }
        public string id_shop_create { get; set; }
        public int flag_type { get; set; }
        public decimal dj_ls_min { get; set; }
        public decimal dj_hy2 { get; set; }
        public decimal dj_hy3 { get; set; }
        public decimal dj_pf2 { get; set; }
        public decimal dj_pf3 { get; set; }
        public decimal dj_pf4 { get; set; }
        public string id_gys { get; set; }
        public string id_pp { get; set; }
    }

    /// <summary>
    /// Adds no columns of its own. It inherits every Tb_Shopsp_Db property and declares its own
    /// Table attribute, so the same shape maps to tb_shopsp_tmp. Any column added to Tb_Shopsp_Db
    /// appears here as well.
    /// </summary>
    [Serializable]
    [Table("tb_shopsp_tmp")]
    public class Tb_Shopsp_Db_Tmp : Tb_Shopsp_Db
    {
    }

    /// <summary>
    /// Adds grid state on top of Tb_Shopsp. count starts at 1 and is the only attributed column
    /// here marked ReadOnly = false, so it is the one a user can edit in the grid. printed starts
    /// at 0 and is hidden with Width 0 and Visible = false.
    /// </summary>
    [Serializable]
    public class Tb_Shopsp_Print : Tb_Shopsp
    {
        /// <summary>
        /// 序号
        /// </summary>
        [Property(Name = "序号", Width = 60, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public int xh { get; set; }
        /// <summary>
        /// 选中
        /// </summary>
        [Property(Name = "全选", Width = 60, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, ReadOnly = true)]
        public bool check { get; set; }
        /// <summary>
        /// nlast
        /// </summary>
        public long nlast { get; set; }
        /// <summary>
        /// 打印数
        /// </summary>
        [Property(Name = "打印数", Width = 60, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, ReadOnly = false)]
        public int count { get; set; } = 1;
        /// <summary>
        /// 已打印数
        /// </summary>
        [Property(Name = "已打印数量", Width = 0, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, ReadOnly = true, Visible = false)]
        public int printed { get; set; } = 0;
    }

    /// <summary>
    /// Has no Table attribute and no defaults, so every string starts null and sort_id starts at 0.
    /// </summary>
    [Serializable]
    public class QueryBillDetail
    {
        public string id { get; set; }
        public string id_sp { get; set; }
        public string id_kcsp { get; set; }
        public string id_shopsp { get; set; }
        public string bz { get; set; }
        public string id_masteruser { get; set; }
        public string rq_create { get; set; }
        public int sort_id { get; set; }
        public string id_bill { get; set; }
    }

    /// <summary>
    /// Maps to tb_spfl. Each row holds both id_parent and id_father, plus fl_path and path. Nothing
    /// in this class ties these fields together, so any consistency between them is up to the code
    /// that fills the row.
    /// </summary>
    [Serializable]
    [Table("tb_spfl")]
    public class Tb_Spfl
    {
        [Property(true)]
        public string id { get; set; }
        public int flag_level { get; set; }
        public string id_parent { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public string fl_path { get; set; }
        public string id_father { get; set; }
        public string path { get; set; }
        public int sort_id { get; set; }
        public int flag_delete { get; set; }
    }

    /// <summary>
    /// 自定义标签
    /// </summary>
    [Serializable]
    public class Tb_Label
    {
        /// <summary>
        /// Has no Table attribute. width and height are decimals with no unit stated in code, and
        /// flag_type is a string, unlike the int flag_type of Tb_LabelTemplate.
        /// </summary>
        public string id_shop { get; set; }
        public string id_masteruser { get; set; }
        public string id_user { get; set; }
        /// <summary>
        /// 标签名称
        /// </summary>
        public string label_mc { get; set; }
        /// <summary>
        /// 标签的内容
        /// </summary>
        public string label_data { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
        public string id_create { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public decimal width { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public decimal height { get; set; }
        /// <summary>
        /// 标签类型
        /// </summary>
        public string flag_type { get; set; }
        /// <summary>
        /// 自定义标签的名称
        /// </summary>
        public string name { get; set; }
    }

    /// <summary>
    /// Maps to tb_sp_pic_pop. Here flag_delete is a string, whereas the other delete flags in this
    /// namespace are int or byte, so it has to be compared as text rather than as a number.
    /// </summary>
    [Serializable]
    [Table("tb_sp_pic_pop")]
    public class Tb_Sp_Pic_Pop
    {
        [Property(true)]
        public string id { get; set; }
        public string id_sp { get; set; }
        public string pic_path { get; set; }
        public string flag_delete { get; set; }
        public long nlast { get; set; }
    }

    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. Unlike most classes here it is
    /// not marked Serializable.
    /// </summary>
    class Tb_User_Pop
    {
        /// <summary>
        ///	总店ID
        /// </summary>		
        public string id_masteruser { get; set; }
        /// <summary>
        /// 登陆员工ID
        /// </summary>		
        public string id_user { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>		
        public string id_shop { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>		
        public string id_mastershop { get; set; }
        /// <summary>
        /// 登陆员工用户名
        /// </summary>		
        public string username { get; set; }
        /// <summary>
        /// 角色类别
        /// </summary>		
        public int accType { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>		
        public string mc_shop { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>		
        public string accTypeName { get; set; }
        /// <summary>
        /// Both lists are created empty at construction, so a new instance can be added to straight
        /// away instead of first checking for null.
        /// </summary>
        public List<Tb_Component> moduleTemplate { get; set; } = new List<Tb_Component>();
        public List<Tb_Component> moduleValue { get; set; } = new List<Tb_Component>();
    }
    /// <summary>
    /// Base for Td_Bill_Head, Td_Bill_Head_Jhd, Td_Bill_Head_Sqd, Td_Bill_Head_Cxd and
    /// Td_Bill_Head_Bqd. Only id and style live here, so code that handles any of those alike can
    /// rely on just these two.
    /// </summary>
    [Serializable]
    public class Td_Bill_Head_Base
    {
        public string id { get; set; }
        public string style { get; set; }
    }
    /// <summary>
    /// Holds id, dh and style but does not derive from Td_Bill_Head_Base and is not marked
    /// Serializable. It therefore cannot be passed where that base type is expected.
    /// </summary>
    public class Td_Bill_Head_Select
    {
        public string id { get; set; }
        public string dh { get; set; }
        public string style { get; set; }
    }
    /// <summary>
    /// The attributed column widths add up to 889 (50+60+200+110+240+100+129). Each of the other
    /// four bill-head classes also sums to 889, so widening one column without narrowing another
    /// breaks that shared total.
    /// </summary>
    [Serializable]
    public class Td_Bill_Head : Td_Bill_Head_Base
    {
        [Property(Name = "序号", Width = 50, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public int xh { get; set; }
        [Property(Name = "全选", Width = 60, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }
        [Property(Name = "开单日期", Width = 200)]
        public string rq { get; set; }
        [Property(Name = "门店名称", Width = 110)]
        public string mc_shop { get; set; }
        [Property(Name = "单号", Width = 240)]
        public string dh { get; set; }
        [Property(Name = "制单人", Width = 100)]
        public string mc_zdr { get; set; }
        [Property(Name = "备注", Width = 129)]
        public string bz { get; set; }

        /// <summary>
        /// Properties from here down carry no Property attribute, so no header name or width is set
        /// for them.
        /// </summary>
        public string id_shop { get; set; }
        public string id_jbr { get; set; }
        public string mc_kh { get; set; }
        public string name_create { get; set; }
        public string state { get; set; }
    }
    /// <summary>
    /// 门店采购单模型
    /// </summary>
    [Serializable]
    public class Td_Bill_Head_Jhd : Td_Bill_Head_Base
    {
        /// <summary>
        /// Widths 50+60+80+100+110+160+130+100+99 give the same 889 total. flag_print and
        /// flag_cancel below are plain ints with no Property attribute.
        /// </summary>
        [Property(Name = "序号", Width = 50, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public int xh { get; set; }
        [Property(Name = "全选", Width = 60, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }
        [Property(Name = "状态", Width = 80)]
        public string state { get; set; }
        [Property(Name = "开单日期", Width = 100)]
        public string rq { get; set; }
        [Property(Name = "门店名称", Width = 110)]
        public string mc_shop { get; set; }
        [Property(Name = "单号", Width = 160)]
        public string dh { get; set; }
        [Property(Name = "供应商", Width = 130)]
        public string mc_gys { get; set; }
        [Property(Name = "制单人", Width = 100)]
        public string mc_zdr { get; set; }
        [Property(Name = "备注", Width = 99)]
        public string bz { get; set; }

        public string id_shop { get; set; }
        public int flag_print { get; set; }
        public string id_create { get; set; }
        public int flag_cancel { get; set; }
    }
    /// <summary>
    /// 门店申请单模型
    /// </summary>
    [Serializable]
    public class Td_Bill_Head_Sqd : Td_Bill_Head_Base
    {
        /// <summary>
        /// Widths 50+60+80+180+110+160+110+139 again total 889. The unattributed id_shop,
        /// flag_print, id_create and flag_cancel match those of Td_Bill_Head_Jhd in name and type.
        /// </summary>
        [Property(Name = "序号", Width = 50, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public int xh { get; set; }
        [Property(Name = "全选", Width = 60, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }
        [Property(Name = "状态", Width = 80)]
        public string state { get; set; }
        [Property(Name = "开单日期", Width = 180)]
        public string rq { get; set; }
        [Property(Name = "门店名称", Width = 110)]
        public string mc_shop { get; set; }
        [Property(Name = "单号", Width = 160)]
        public string dh { get; set; }
        [Property(Name = "制单人", Width = 110)]
        public string mc_zdr { get; set; }
        [Property(Name = "备注", Width = 139)]
        public string bz { get; set; }

        public string id_shop { get; set; }
        public int flag_print { get; set; }
        public string id_create { get; set; }
        public int flag_cancel { get; set; }
    }
    /// <summary>
    /// 门店促销单
    /// </summary>
    [Serializable]
    public class Td_Bill_Head_Cxd : Td_Bill_Head_Base
    {
        /// <summary>
        /// Widths 50+60+80+140+110+160+189+100 total 889. Unlike the other bill heads, this class
        /// declares no unattributed properties such as id_shop.
        /// </summary>
        [Property(Name = "序号", Width = 50, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public int xh { get; set; }
        [Property(Name = "全选", Width = 60, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }
        [Property(Name = "状态", Width = 80)]
        public string state { get; set; }
        [Property(Name = "开单日期", Width = 140)]
        public string rq { get; set; }
        [Property(Name = "门店名称", Width = 110)]
        public string mc_shop { get; set; }
        [Property(Name = "单号", Width = 160)]
        public string dh { get; set; }
        /// <summary>
        /// In this class bz gets a different header text from the other bill heads and is declared
        /// before mc_zdr rather than after it.
        /// </summary>
        [Property(Name = "活动名称", Width = 189)]
        public string bz { get; set; }
        [Property(Name = "制单人", Width = 100)]
        public string mc_zdr { get; set; }
    }
    /// <summary>
    /// 门店标签单
    /// </summary>
    [Serializable]
    public class Td_Bill_Head_Bqd : Td_Bill_Head_Base
    {
        /// <summary>
        /// Widths 50+60+80+140+110+190+100+80+79 total 889. The shop and creator columns are named
        /// shop_mc and mc_jbr instead of mc_shop and mc_zdr, so code that reads them by property
        /// name has to use these names.
        /// </summary>
        [Property(Name = "序号", Width = 50, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public int xh { get; set; }
        [Property(Name = "全选", Width = 60, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }
        [Property(Name = "状态", Width = 80)]
        public string state { get; set; }
        [Property(Name = "开单日期", Width = 140)]
        public string rq { get; set; }
        [Property(Name = "门店名称", Width = 110)]
        public string shop_mc { get; set; }
        [Property(Name = "单号", Width = 190)]
        public string dh { get; set; }
        [Property(Name = "制单人", Width = 100)]
        public string mc_jbr { get; set; }
        /// <summary>
        /// This is the only column across the bill heads aligned MiddleRight; the others use
        /// MiddleCenter or the attribute default.
        /// </summary>
        [Property(Name = "打印次数", Width = 80, Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public int print_count { get; set; }
        [Property(Name = "备注", Width = 79)]
        public string bz { get; set; }
    }
}
