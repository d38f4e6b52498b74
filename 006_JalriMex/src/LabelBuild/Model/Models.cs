/*
 * Holds the plain data shapes shared across the program. These are an attribute pairing a language
 * member with its web and Baidu codes, process-wide login state, the shapes of service replies
 * (user info, resource import, image search, stored-procedure results, label requests), and
 * records mapped to tables. Table-backed classes name their table with [Table] and mark id as the
 * primary key with [Property(true)]. Tb_Usefl is instead a grid row, whose attributes set
 * captions, widths and visibility.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// 语言映射: the web language code (template Language, lang_ext) and the Baidu translation code
    /// of a MultiLang member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LangMapAttribute : Attribute
    {
        public LangMapAttribute(string webLang, string baidu)
        {
            WebLang = webLang;
            Baidu = baidu;
        }
        public string WebLang { get; }
        public string Baidu { get; }
    }

    /// <summary>
    /// POP 登录信息
    /// </summary>
    public static class LoginInfo_POP
    {
        /// <summary>
        /// Static, so one value is shared by every caller in the process, and setting it again
        /// replaces it for all of them.
        /// </summary>
        public static string id_masteruser { get; set; }
        public static int accType { get; set; }
    }

    /// <summary>
    /// ExternalService/GetUserInfo 的账号 (CYVIBEX, SHPOP)
    /// </summary>
    [Serializable]
    public class ExternalUserInfo
    {
        public string id_cyuser { get; set; }
        public string id_gsjg { get; set; }
        public string id_masteruser { get; set; }
        public string id_user { get; set; }
        public string mc_user { get; set; }
        public List<ShopList> shopList { get; set; }
    }

    [Serializable]
    public class ShopList
    {
        public string id { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
    }

    /// <summary>
    /// ResourceService/BatchImport 的结果
    /// </summary>
    public class ResourceImportResultModel
    {
        public int fail_count { get; set; }
        /// <summary>
        /// Starts as an empty list, so a result built in code never holds a null list.
        /// </summary>
        public List<string> fail_message { get; set; } = new List<string>();
    }

    /// <summary>
    /// 网络图片搜索结果 (image.baidu.com acjson)
    /// </summary>
    public class BaiduImage
    {
        public int displayNum { get; set; }
        public List<BaiduImageItem> data { get; set; }
    }

    public class BaiduImageItem
    {
        public string thumbURL { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    /// <summary>
    /// 存储过程查询结果: rList.List1 is the first result set
    /// </summary>
    public class ProcResult<T>
    {
        /// <summary>
        /// rList.List1 holds the rows of the first result set; no other result set has a member
        /// here.
        /// </summary>
        public ProcResultSets<T> rList { get; set; }
    }

    public class ProcResultSets<T>
    {
        public List<T> List1 { get; set; }
    }

    /// <summary>
    /// 标签申请单 head and lines (CYVIBEX LabelService/AddLabelSq)
    /// </summary>
    public class Label_Request_Head_Data
    {
        public string id { get; set; }
        public string id_masteruser { get; set; }
        public string dh { get; set; }
        public string bz { get; set; }
        public int flag_delete { get; set; }
        public string id_create { get; set; }
        public string id_edit { get; set; }
        public string id_jbr { get; set; }
        public string id_shop { get; set; }
        public int print_count { get; set; }
        public DateTime rq { get; set; }
        public DateTime rq_create { get; set; }
        /// <summary>
        /// rq_edit is the only nullable date in the head, so a head can be built without an edit
        /// time.
        /// </summary>
        public DateTime? rq_edit { get; set; }
    }

    public class Label_Request_Body_Data
    {
        public string id { get; set; }
        public string id_masteruser { get; set; }
        public string bz { get; set; }
        public string id_bill { get; set; }
        public int sort_id { get; set; }
        public string id_kcsp { get; set; }
        public string id_sp { get; set; }
        public string id_shopsp { get; set; }
        public DateTime rq_create { get; set; }
    }

    /// <summary>
    /// 资源 (table tb_resource); nlast comes from the server as a base64 rowversion (LongConverter)
    /// </summary>
    [Serializable]
    [Table("tb_resource")]
    public class Tb_Resource
    {
        /// <summary>
        /// The first constructor argument is isPKey, so id is this table's primary key.
        /// </summary>
        [Property(true)]
        public string id { get; set; }
        public string mc { get; set; }
        public string file_size_mb_unit { get; set; }
        public string size_resource { get; set; }
        public string from_resource { get; set; }
        public DateTime rq_create { get; set; }
        public string resource_path { get; set; }
        public string resource_type { get; set; }
        public string file_md5 { get; set; }
        public decimal file_size { get; set; }
        public int res_type { get; set; }
        public DateTime? rq_edit { get; set; }
        public long nlast { get; set; }
        public int flag_delete { get; set; }
    }

    /// <summary>
    /// 待下载的资源
    /// </summary>
    [Serializable]
    [Table("tb_resource_download")]
    public class Tb_ResourceDownload : Tb_Resource
    {
        /// <summary>
        /// Inherits every column of Tb_Resource and adds this one. Its own [Table] attribute, read
        /// from the derived class, sends its rows to tb_resource_download.
        /// </summary>
        public string id_masteruser { get; set; }
    }

    /// <summary>
    /// 界面词条及译文 (LangService)
    /// </summary>
    public class Ts_I18nterm
    {
        public string zh { get; set; }
        public string translate { get; set; }
        public string lang_ext { get; set; }
    }

    public class Ts_I18nterm_Query : Ts_I18nterm
    {
        public long nlast_long { get; set; }
    }

    /// <summary>
    /// 语言表的一行 (key 中文, value 译文)
    /// </summary>
    public class LangModel
    {
        /// <summary>
        /// Name sets the grid caption. The other arguments keep their defaults, so the column is
        /// visible and editable.
        /// </summary>
        [Property(Name = "key")]
        public string key { get; set; }
        [Property(Name = "value")]
        public string value { get; set; }
    }

    /// <summary>
    /// 币种及小数位
    /// </summary>
    [Serializable]
    public class CurrencyDigitModel
    {
        public string code { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// 供应商
    /// </summary>
    [Serializable]
    [Table("tb_gys")]
    public class Tb_Gys
    {
        /// <summary>
        /// Same key rule as Tb_Resource: isPKey is true on id.
        /// </summary>
        [Property(true)]
        public string id { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public int flag_delete { get; set; }
        public long nlast { get; set; }
    }

    /// <summary>
    /// 价签屏幕尺寸/颜色
    /// </summary>
    [Serializable]
    public class Tb_Esl_Type_Epd
    {
        public string size { get; set; }
        public string mc { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public string color { get; set; }
    }

    /// <summary>
    /// 行业等标志列表项
    /// </summary>
    [Serializable]
    public class Ts_Flag
    {
        /// <summary>
        /// Nullable, so a list item can carry no data value.
        /// </summary>
        public int? listdata { get; set; }
        public string listdisplay { get; set; }
    }

    /// <summary>
    /// POP 模板主题 (two levels: id_father "0" is a top theme); the link columns hold their texts and are captioned by them.
    /// </summary>
    [Serializable]
    public class Tb_Usefl
    {
        /// <summary>
        /// A Bitmap column, 40 wide, captioned 展开.
        /// </summary>
        [Property(Name = "展开", Width = 40)]
        public Bitmap fold { get; set; }
        /// <summary>
        /// IsPrimaryKey sets IsPKey through the alias, and Visible = false keeps the key out of the
        /// grid.
        /// </summary>
        [Property(IsPrimaryKey = true, Visible = false)]
        public string id { get; set; }
        [Property(Visible = false)]
        public string id_father { get; set; }
        [Property(Visible = false)]
        public string code { get; set; }
        [Property(Name = "主题名称", Width = 260)]
        public string mc { get; set; }
        [Property(Visible = false)]
        public string pname { get; set; }
        [Property(Name = "模板数", Width = 80)]
        public int cnt_template { get; set; }
        [Property(Name = "状态", Width = 80)]
        public string mc_stop { get; set; }
        [Property(Name = "新增", Width = 110)]
        public string add { get; set; }
        /// <summary>
        /// The link columns start with their captions as text, so each row shows them. add and stop
        /// have no default and start null.
        /// </summary>
        [Property(Name = "编辑", Width = 50)]
        public string edit { get; set; } = "编辑";
        [Property(Name = "启停", Width = 50)]
        public string stop { get; set; }
        [Property(Name = "删除", Width = 50)]
        public string delete { get; set; } = "删除";
        [Property(Name = "置顶", Width = 50)]
        public string sort_top { get; set; } = "置顶";
        [Property(Name = "上移", Width = 50)]
        public string sort_up { get; set; } = "上移";
        [Property(Name = "下移", Width = 50)]
        public string sort_dn { get; set; } = "下移";
        [Property(Name = "置底", Width = 50)]
        public string sort_bottom { get; set; } = "置底";
        /// <summary>
        /// These hidden fields hold values the grid does not show: sort_id, flag_stop and
        /// flag_delete as stored numbers, and child and unfold as flags that start false.
        /// </summary>
        [Property(Visible = false)]
        public int sort_id { get; set; }
        [Property(Visible = false)]
        public int flag_stop { get; set; }
        [Property(Visible = false)]
        public int flag_delete { get; set; }
        [Property(Visible = false)]
        public bool child { get; set; }
        [Property(Visible = false)]
        public bool unfold { get; set; }
    }
}
