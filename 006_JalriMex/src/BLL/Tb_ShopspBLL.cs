/*
 * Serves label printing with goods, category and bill data, and picks a source by PUtil.TYPE. The
 * CYVIBEX, SHPOP and CHST types call remote services through DoPost. LBL, CYPOP and POP read goods
 * from the local database through DAL with SQL built by GetSql, although their bill queries also
 * call business services. Each public call returns a BaseResult whose Data holds rows and whose
 * Message often holds a total count or server text, and some paths also save rows to files through
 * TextUtil or to CacheUtil for a later print step. GetItemBill routes detail requests to private
 * per-bill readers, PostRequest, EditRequest, UpdateState and UpdateZkmcx send requests and print
 * counts back, and AddRang merges a goods batch into tb_shopsp through a staging table, all keyed
 * by the current id_masteruser, id_shop and id_user taken from BaseBLL.
 */
using JalriMex.BLL.Utility;
using JalriMex.DAL;
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using JalriMex.PinYin;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace JalriMex.BLL
{
    /// <summary>
    /// Builds on BaseBLL for DoPost, DAL, Log and the current user and shop fields. Most public
    /// methods catch exceptions, log them under their own method name and return a BaseResult with
    /// Success false and a message rather than throwing, so callers should test Success instead of
    /// catching. GetList, GetChstJhdPrint and AddRang have no such catch.
    /// </summary>
    public class Tb_ShopspBLL : BaseBLL, ITb_ShopspBLL
    {
        #region 获取商品
        /// <summary>
        ///     模拟
        /// </summary>
        /// <param name="total"></param>
        /// <returns></returns>
        public List<Tb_Shopsp> GetList(int total = 1, string lang = "")
        {
            // Builds total identical sample rows, numbered through row_num from 1, so label
            // templates can be previewed without real data. A failed decimal.TryParse still writes
            // 0 into its out variable, so a missing or unreadable ini key replaces the default
            // with 0 rather than leaving it in place.
            var dj_ls = 29.50M;
            decimal.TryParse(BaseUtil.ini.GetValue("REMEMBER", "dj_ls"), out dj_ls);

            var dj_hy = 28.50M;
            decimal.TryParse(BaseUtil.ini.GetValue("REMEMBER", "dj_hy"), out dj_hy);

            var dj_cx = 26.50M;
            decimal.TryParse(BaseUtil.ini.GetValue("REMEMBER", "dj_cx"), out dj_cx);

            // Zero or negative prices, which include the 0 left by a failed parse, count as unset
            // and get the defaults back. For example, dj_ls set to "abc" in the ini parses to 0
            // and becomes 29.50 here.
            if (dj_cx <= 0)
            {
                dj_cx = 26.50M;
            }

            if (dj_hy <= 0)
            {
                dj_hy = 28.50M;
            }

            if (dj_ls <= 0)
            {
                dj_ls = 29.50M;
            }

            // Every sample row shows the same stock of 999.
            var kc = 999;


            // Read once before the loop so every row carries the same currency symbol.
            var currencySymbol = Global.CurrencySymbol;

            List<Tb_Shopsp> list = new List<Tb_Shopsp>();
            // When total is 0 or negative the loop body never runs and an empty list is returned.
            for (int i = 1; i <= total; i++)
            {
                // Text fields pass through ToTrans(lang) so the preview follows the requested
                // language, while mc_store, sup and mfr keep their literal text. Both promotion
                // windows run from now to ten days ahead, prod_date is today as yyyy-MM-dd, and
                // pic_path resolves one folder above the application base directory.
                list.Add(new Tb_Shopsp
                {
                    barcode = "6920174736922",
                    bm = "10001",
                    bm_shop = "10001",
                    name_shop = "门店名称".ToTrans(lang),
                    brand = "品牌".ToTrans(lang),
                    bzq = "30",
                    cd = "产地".ToTrans(lang),
                    cx_end = DateTime.Now.AddDays(10),
                    cx_start = DateTime.Now,
                    dj_cx = dj_cx,
                    dj_ls = dj_ls,
                    dj_hy = dj_hy,
                    dj_hy_cx = 28.50M,
                    dj_hy2 = 28.50M,
                    dj_hy3 = 28.50M,
                    dj_jh = 25.50M,
                    dj_pf = 26.50M,
                    dj_pf2 = 26.50M,
                    dj_pf3 = 26.50M,
                    size = "尺码".ToTrans(lang),
                    color = "颜色".ToTrans(lang),
                    dw = "kg",
                    flag_czfs = 1,
                    gg = "270g",
                    hy_cx_end = DateTime.Now.AddDays(10),
                    hy_cx_start = DateTime.Now,
                    id = "",
                    row_num = i,
                    id_masteruser = "",
                    id_shop = "",
                    kc = kc,
                    level = "等级".ToTrans(lang),
                    mc = "脆甜冰糖心苹果".ToTrans(lang),
                    pic_path = AppDomain.CurrentDomain.BaseDirectory + @"..\Resources\Lib\itemPicture.png",
                    qrcode = "00001",
                    wjy = "物价员".ToTrans(lang),
                    bz="备注".ToTrans(lang),
                    bm_gys = "A001",
                    id_gys = "",
                    mc_czfs= "称重".ToTrans(lang),
                    mc_gys = "供应商".ToTrans(lang),
                    mc_spfl = "分类".ToTrans(lang),
                    zjm = "ZJM",
                    mc_eng = "Apple",
                    billcount = 0,
                    billtype = "",
                    billxh = 1,
                    code = "10000",
                    container_type = "容器".ToTrans(lang),
                    rq_create = "2025-05-01 12:00:00",
                    totalqty = 2,
                    goodssortid = 1,
                    qty = 10,
                    totalxh = "1/5",
                    goodsxh = "1/10",
                    name_area = "区域".ToTrans(lang),
                    name_customer = "客户".ToTrans(lang),
                    mc_store = "门店",
                    notes = "玉米10元3条".ToTrans(lang),
                    notes2 = "5元1条".ToTrans(lang),
                    notes3 = "8元2条".ToTrans(lang),
                    notes4 = "原价5元/条".ToTrans(lang),
                    notes5 = "现价10元3条".ToTrans(lang),
                    notes6 = "立省5元".ToTrans(lang),
                    cx_time_b = "09:00",
                    cx_time_e = "18:00",
                    currency_symbol = currencySymbol,
                    ingredients = "配料表".ToTrans(lang),
                    storage = "储存条件".ToTrans(lang),
                    sup = "供应商",
                    sup_addr = "供应商地址".ToTrans(lang),
                    sup_tel = "供应商电话".ToTrans(lang),
                    mfr = "生产商",
                    mfr_addr = "生产商地址".ToTrans(lang),
                    mfr_tel = "生产商电话".ToTrans(lang),
                    prod_date= DateTime.Now.ToString("yyyy-MM-dd"),
                    eat_way = "食用方法".ToTrans(lang),
                    shelf_code = "货架位置码".ToTrans(lang)
                });
            }

            // Rows share everything except row_num.
            return list;
        }
        /// <summary>
        /// 获取商品数据
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public async Task<BaseResult> GetItemData(Hashtable ht)
        {
            // Stays the result when PUtil.TYPE matches neither branch; a remote call that fails
            // replaces it and then falls through to the empty-list ending at the bottom.
            BaseResult br = new BaseResult();
            try
            {
                // Values are read through string interpolation, so a missing key yields an empty
                // string rather than null. Page and page size fall back to 0 when missing or not
                // numeric.
                var id_spfl = $"{ht["id_spfl"]}";
                var _pageindex = 0;
                int.TryParse($"{ht["page"]}", out _pageindex);
                var _pagesize = 0;
                int.TryParse($"{ht["pageSize"]}", out _pagesize);
                var compoundquery = $"{ht["compoundquery"]}";
                var ids = $"{ht["ids"]}";
                var id_gsjg = $"{ht["id_gsjg"]}";

                // Remote path: goods come from the external service and not from the local tables.
                if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
                {
                    // An empty id_gsjg falls back to the current shop id.
                    var id_gsjg_result= string.IsNullOrEmpty(id_gsjg) ? id_shop : id_gsjg;
                    // A page size of 0 or less is sent as 50; the page index is sent as parsed.
                    var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "ids", ids }
                        , { "compoundquery", compoundquery }
                        , { "id_gsjg", id_gsjg_result }
                        , { "id_user", id_user }
                        , { "id_spfl", id_spfl }
                        , { "page", _pageindex.ToString() }
                        , { "pageSize", _pagesize <= 0 ? "50" : $"{_pagesize}" }
                    };
                    // When both date bounds are present, every earlier parameter is discarded and
                    // a stored-procedure query is sent instead. Its query1 is a pipe-separated
                    // list of key:value pairs with page 0 and pageSize 999999, so only the shop
                    // and the creation-date range filter the result, and ids, category and the
                    // compound query from ht are ignored.
                    if (ht.Contains("rq_b") && ht.Contains("rq_e"))
                    {
                        parameter.Clear();
                        var rq_b = $"{ht["rq_b"]}";
                        var rq_e = $"{ht["rq_e"]}";
                        parameter.Add("proc_name", "p_web_sp_label_query");
                        parameter.Add("id_user", id_user);
                        parameter.Add("query1", $"page:0|pageSize:999999|id_gsjg:{id_gsjg_result}|id_spfl:|ids:|bm_prog:|compoundquery:|rq_b_create:{rq_b}|rq_e_create:{rq_e}");
                    }

                    // Failure leaves br as DoPost returned it, and control then reaches the bottom
                    // of the method where Data becomes an empty list.
                    br = await DoPost(ApiUrl.ExternalService_GetItemData, parameter, true, true);
                    if (br.Success)
                    {
                        // Template for DeserializeAnonymousType: the response JSON is expected to
                        // carry an rList array of print rows and an outstr text.
                        var defineObj = new
                        {
                            rList = new List<Tb_Shopsp_Print>(),
                            outstr = ""
                        };

                        var objs = JsonConvert.DeserializeAnonymousType($"{br.Data}", defineObj);

                        // Dates on or before 1900-01-01 are placeholder values; they are cleared
                        // to null on all four promotion bounds so later code can test for null
                        // instead of comparing against this date.
                        var date_null = Convert.ToDateTime("1900-01-01");
                        foreach (var item in objs.rList)
                        {
                            if (item.cx_start <= date_null) { item.cx_start = null; }
                            if (item.cx_end <= date_null) { item.cx_end = null; }
                            if (item.hy_cx_start <= date_null) { item.hy_cx_start = null; }
                            if (item.hy_cx_end <= date_null) { item.hy_cx_end = null; }
                        }

                        //写入文件
                        TextUtil.WriteToFile(DirUtil.ItemData, JsonConvert.SerializeObject(objs.rList));

                        // The same list that was written to DirUtil.ItemData is returned; the
                        // server's outstr replaces any message from DoPost.
                        br.Data = objs.rList;
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        br.Message.Clear();
                        br.Message.Add(objs.outstr);
                        return br;
                    }
                }

                // Local path: goods are paged from tb_shopsp through DAL with the PageParameters
                // from GetSql.
                if (PUtil.TYPE == PTYPE.LBL  || PUtil.TYPE == PTYPE.CYPOP || PUtil.TYPE == PTYPE.POP)
                {
                    //构建SQL
                    PageParameters pageParameters = (PageParameters)GetSql(0, _pageindex, _pagesize);

                    // Every local query starts with only active, undeleted goods (flag_state 1 and
                    // flag_delete 0).
                    Hashtable condition = new Hashtable()
                    {
                        { "sp.flag_state", 1 }
                        , { "sp.flag_delete", 0 }
                    };

                    //条件-是否供应商
                    if (!string.IsNullOrEmpty(id_gsjg))
                    {
                        // On this path id_gsjg is matched against the goods' sp.id_gys column,
                        // whereas the remote path sends it as a shop id.
                        condition.Add("sp.id_gys", SCBuild.Equal(id_gsjg));
                    }

                    //条件-是否分类查询
                    if (!string.IsNullOrEmpty(id_spfl) && id_spfl != "-1")
                    {
                        // A category of "-1" means no category filter; otherwise the category path
                        // column is matched with SCBuild.Like.
                        condition.Add("spfl.path", SCBuild.Like(id_spfl));
                    }

                    //print/getspbydjflow 按不同区域打印
                    if (ht.ContainsKey("id") && !string.IsNullOrEmpty(ht["id"]?.ToString() ?? ""))
                    {
                        // A single non-empty id narrows the query to one record; a later ids list
                        // overrides it.
                        condition.Add("sp.id", SCBuild.Equal(ht["id"]));
                    }

                    //条件-是否复合查询
                    var compoundquery_sql = EscapeSql(compoundquery);
                    // The raw text condition is stored under the key "_____" so the barcode
                    // fallback below can remove it by that key. The search text goes through
                    // EscapeSql first because it is spliced into quoted LIKE patterns over name,
                    // barcode, code and zjm.
                    if (!string.IsNullOrEmpty(compoundquery))
                    {
                        condition.Add("_____", SCBuild.Text($@"(sp.mc like '%{compoundquery_sql}%' or sp.barcode like '%{compoundquery_sql}%' or sp.bm like '%{compoundquery_sql}%' or sp.zjm like '%{compoundquery_sql}%')"));
                    }
                    // An ids list is queried in batches of 500 ids and the batches are
                    // concatenated. For example, 1234 ids give Math.Ceiling(1234 / 500.0) = 3
                    // batches of 500, 500 and 234. This branch returns without setting a count in
                    // Message or changing Level.
                    if (ht.ContainsKey("ids") && !string.IsNullOrEmpty(ht["ids"]?.ToString() ?? ""))
                    {
                        List<Tb_Shopsp_Print> _list_res = new List<Tb_Shopsp_Print>();
                        int _batchsize = 500;
                        string[] idArray = ht["ids"].ToString().Split(',');
                        // Multiplying by 1.0 makes the division floating point so Ceiling can
                        // round a partial batch up.
                        int pagecount = (int)Math.Ceiling(idArray.Length * 1.0 / _batchsize);
                        for (int i = 0; i < pagecount; i++)
                        {
                            string[] listLimit = idArray.Skip(i * _batchsize).Take(_batchsize).ToArray();
                            // Hashtable.Add throws on a duplicate key, so the previous batch's
                            // sp.id entry, or the single-id filter, is removed before each new IN
                            // list is added.
                            if (condition.ContainsKey("sp.id"))
                            {
                                condition.Remove("sp.id");
                            }
                            condition.Add("sp.id", SCBuild.In(listLimit));
                            PageData<Tb_Shopsp_Print> res = DAL.PageList<Tb_Shopsp_Print>(pageParameters, condition);
                            _list_res.AddRange(res.Data);
                        }

                        br.Success = true;
                        br.Data = _list_res;
                        return br;
                    }
                    // Ordinary single-page query when no ids list was given.
                    var pn = DAL.PageList<Tb_Shopsp_Print>(pageParameters, condition);
                    
                    // When the name, barcode, code and zjm search finds nothing, the text is tried
                    // against tb_sp_barcode. The pattern has a leading % only, so it finds
                    // barcodes that end with the text. On a hit, the text condition is swapped for
                    // an exact sp.id_sp match and the page is queried again.
                    if (!pn.Data.Any() && !string.IsNullOrEmpty(compoundquery))
                    {
                        var id_sp = DAL.Get($"select id_sp from tb_sp_barcode where barcode like '%{compoundquery_sql}' and flag_delete=0");

                        if (null != id_sp)
                        {
                            condition.Remove("_____");
                            // A key different from "_____" is used for this replacement condition;
                            // both keys only have to be unique in the Hashtable.
                            condition.Add("______", SCBuild.Text($@"sp.id_sp = '{id_sp}'"));
                            pn = DAL.PageList<Tb_Shopsp_Print>(pageParameters, condition);
                        }
                    }

                    // Message carries the total matching count (DataCount) as text, which callers
                    // use for paging, while Data holds only the current page.
                    br.Data = pn.Data;
                    br.Level = ErrorLevel.Warning;
                    br.Success = true;
                    br.Message.Clear();
                    br.Message.Add($"{pn.DataCount}");
                    return br;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the caller receives a fixed failure text.
                Log.Error($"{ex.Message}", nameof(GetItemData));

                br.Success = false;
                br.Message.Clear();
                br.Message.Add("获取商品数据失败");
                return br;
            }

            // Reached when the type matched no branch or the remote call failed; Data is set to an
            // empty list so callers can enumerate it without a null check.
            br.Data = new List<Tb_Shopsp_Print>();
            return br;
        }
        #endregion 获取商品

        #region 获取商品分类
        /// <summary>
        /// 获取商品分类数据
        /// </summary>
        /// <returns></returns>
        public async Task<BaseResult> GetCategoryData(Hashtable ht)
        {
            // Returned unchanged for types outside both branches, or replaced by the DoPost result
            // when the remote call fails.
            BaseResult br = new BaseResult();
            try
            {
                // Remote path: all categories of the current shop are requested as one page of up
                // to 9999999 rows, so no paging is needed on the client.
                if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
                {
                    var parameter = new Dictionary<string, string>()
                {
                    { "id_masteruser", id_masteruser }
                    , { "id_gsjg", id_shop }
                    , { "id_user", id_user }
                    , { "page", "0" }
                    , { "pageSize", "9999999" }
                };
                    br = await DoPost(ApiUrl.ExternalService_GetCategoryData, parameter, true, true);
                    if (br.Success)
                    {
                        var defineObj = new
                        {
                            rList = new List<Tb_Spfl>()
                        };

                        // The response is expected to carry an rList array; the list is also
                        // written to DirUtil.SpflData before it is returned.
                        var objs = JsonConvert.DeserializeAnonymousType($"{br.Data}", defineObj);

                        //写入文件
                        TextUtil.WriteToFile(DirUtil.SpflData, JsonConvert.SerializeObject(objs.rList));

                        br.Data = objs.rList;
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        br.Message.Clear();
                        br.Message.Add("获取成功");
                        return br;
                    }
                }
                else if (PUtil.TYPE == PTYPE.LBL || PUtil.TYPE == PTYPE.CYPOP || PUtil.TYPE == PTYPE.POP)
                {
                    // The anonymous object acts as the query condition for DAL.QueryList,
                    // selecting categories whose mark is 0.
                    var list = DAL.QueryList<Tb_Spfl>(new
                    {
                        mark = 0,
                    });

                    foreach (var item in list)
                    {
                        // Local rows store the parent in id_father; copying it into id_parent
                        // gives these rows the same parent field that the remote rows fill.
                        item.id_parent = item.id_father;
                    }
                    br.Data = list;
                    br.Level = ErrorLevel.Warning;
                    br.Success = true;
                    br.Message.Clear();
                    br.Message.Add("获取成功");

                    return br;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}", nameof(GetCategoryData));

                br.Success = false;
                br.Message.Clear();
                br.Message.Add("获取商品分类数据失败");
                return br;
            }

            // Reached for other types, or after a failed remote call, in which case br is the
            // DoPost result.
            return br;
        }
        #endregion 获取商品分类

        #region 获取单据名称
        /// <summary>
        /// 获取单据名称
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public async Task<BaseResult> GetBillTitle(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                // Remote path: the DoPost result is returned as it is, without parsing Data.
                if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
                {
                    var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_user", id_user }
                    };
                    br = await DoPost(ApiUrl.ExternalService_GetBillTitle, parameter, true, true);
                }

                // CHST path: a saved DirUtil.BillTitle file takes precedence over the built-in
                // list, and Data is a JSON string here, not a list object.
                if (PUtil.TYPE == PTYPE.CHST)
                {
                    List<KeyValue> list = new List<KeyValue>();

                    //读取文件中的数据
                    if (File.Exists(DirUtil.BillTitle))
                    {
                        string fileStr = TextUtil.ReadToFile(DirUtil.BillTitle);
                        list = JsonConvert.DeserializeObject<List<KeyValue>>(fileStr);

                        br.Data = JsonConvert.SerializeObject(list);
                        br.Success = true;
                        return br;
                    }

                    // Built-in titles used when no file exists. These two codes are the bm_prog
                    // values that GetBillQuery and GetItemBill check on the CHST path, where 1014
                    // selects the tray query.
                    list = new List<KeyValue>()
                    {
                        new KeyValue()
                        {
                            bm = "1014",
                            mc = "托盘资料"
                        }
                        ,new KeyValue()
                        {
                            bm = "2108",
                            mc = "拣货单"
                        }
                    };

                    br.Data = JsonConvert.SerializeObject(list);
                    br.Success = true;
                    return br;
                }
                // LBL and CYPOP build titles from the descriptions of the BILLTYPE enum. POP is
                // not listed, so for POP the method returns a new, empty BaseResult.
                if (PUtil.TYPE == PTYPE.LBL || PUtil.TYPE == PTYPE.CYPOP)
                {
                    //打印类型
                    Dictionary<string, object> billtype = ReflectUtil.GetEnumDescription<BILLTYPE>();

                    //enum转换list
                    List<KeyValue> list = new List<KeyValue>();
                    foreach (var item in billtype)
                    {
                        // The description becomes mc and the enum value becomes bm.
                        list.Add(new KeyValue()
                        {
                            mc = item.Key,
                            bm = $"{item.Value}"
                        });
                    }

                    br.Success = true;
                    br.Data = JsonConvert.SerializeObject(list);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}", nameof(GetBillTitle));

                br.Success = false;
                br.Message.Clear();
                br.Message.Add("获取失败");
                return br;
            }
            return br;
        }
        #endregion 获取单据名称

        #region 获取单据查询
        /// <summary>
        /// 获取单据查询
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public async Task<BaseResult> GetBillQuery(Hashtable ht)
        {
            // All filters are read as strings from ht. Paging is zero-based and is applied with
            // Skip(page * size).Take(size) in most branches, so a page size of 0 returns an empty
            // page while Message still carries the full count.
            BaseResult br = new BaseResult();
            try
            {
                var dh = $"{ht["dh"]}";
                var rq_b = $"{ht["rq_b"]}";
                var rq_e = $"{ht["rq_e"]}";
                var _pageindex = 0;
                int.TryParse($"{ht["page"]}", out _pageindex);
                var _pagesize = 0;
                int.TryParse($"{ht["pageSize"]}", out _pagesize);
                var bm_prog = $"{ht["bm_prog"]}";
                var id_gsjg = $"{ht["id_gsjg"]}";

                // Remote path: the server filters and pages by itself, and the client only fills
                // in missing print counts.
                if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
                {
                    var sp_info = $"{ht["sp_info"]}";

                    var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_user", id_user }
                        , { "id_gsjg", id_gsjg }
                        , { "bm_prog", bm_prog }
                        , { "sp_info", sp_info }
                        , { "rq_b", rq_b }
                        , { "rq_e", rq_e }
                        , { "dh", dh }
                        , { "page", _pageindex.ToString() }
                        , { "pageSize", _pagesize.ToString() }
                    };

                    br = await DoPost(ApiUrl.ExternalService_GetImportQuery, parameter, true, true);
                    if (br.Success)
                    {
                        var defineObj = new
                        {
                            rList = new List<Td_Bill_Head_Cyvibex>(),
                            outstr = ""
                        };

                        var objs = JsonConvert.DeserializeAnonymousType($"{br.Data}", defineObj);
                        var res = objs.rList;

                        foreach (var item in res)
                        {
                            // Null counts become 0 so the grid and any count comparisons see
                            // numbers.
                            item.print_count = item.print_count ?? 0;
                            item.not_print_count = item.not_print_count ?? 0;
                        }

                        br.Data = res;
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        br.Message.Clear();
                        br.Message.Add(objs.outstr);
                        return br;
                    }
                }
                // CHST path: query1 is a pipe-separated key:value list for the p_s_labelsource
                // procedure. It asks for bill heads by program, date range and bill number by
                // default.
                if (PUtil.TYPE == PTYPE.CHST)
                {
                    var query1 = $"querytype:billhead|id_prog:{bm_prog}|rq_b:{rq_b}|rq_e:{rq_e}|billno:{dh}";
                    // Program 1014 switches to a base-data query by store, usage state and a code
                    // range, with an empty id_bill, and the result is read as tray rows below.
                    if (bm_prog == "1014")
                    {
                        var flag_state = $"{ht["usestate"]}";
                        var code_b = $"{ht["code_b"]}";
                        var code_e = $"{ht["code_e"]}";

                        query1 = $"querytype:base|id_prog:{bm_prog}|id_store:{id_shop}|flag_state:{flag_state}|rq_b:{rq_b}|rq_e:{rq_e}|code_b:{code_b}|code_e:{code_e}|id_bill:";
                    }

                    var parameter = new Dictionary<string, string>()
                    {
                        { "id_merchant", id_masteruser }
                        ,{ "id_user", id_user }
                        ,{ "proceName", "p_s_labelsource" }
                        ,{ "query1", query1 }
                    };

                    br = await DoPost(ApiUrl.ExternalService_CustomQuery, parameter, true, true);
                    if (br.Success && br.Data != null)
                    {
                        // Tray branch: rows are numbered "1", "2", … into dh across the full
                        // result before paging, so a row keeps its number on every page. mc_state
                        // is "未使用" only when flag_state is 1.
                        if (bm_prog == "1014")
                        {
                            var objs = JsonConvert.DeserializeObject<ProcResult<Td_Bill_Chst_Tray>>(br.Data.ToString());
                            var res = objs.rList.List1;
                            if (res == null)
                            {
                                br.Data = new List<Td_Bill_Chst_Tray>();
                                return br;
                            }

                            var xh = 0;
                            foreach (var item in res)
                            {
                                item.dh = (++xh).ToString();
                                item.mc_state = item.flag_state == 1 ? "未使用" : "已使用";
                            }

                            #region 为下一步托盘为打印标签生成数据
                            // A print row is built for every tray, not only for the current page,
                            // and stored under "CHST_Tray" in CacheUtil for a later print step;
                            // the cache is cleared just before the add.
                            List<Tb_Shopsp_Print> chst_tray = new List<Tb_Shopsp_Print>();
                            foreach (var item in res)
                            {
                                chst_tray.Add(new Tb_Shopsp_Print() {
                                    id=item.id,
                                    dh=item.dh,
                                    code=item.code,
                                    container_type=item.name_ContainerType,
                                    rq_create=item.rq_create
                                });
                            }
                            CacheUtil.ClearCache();
                            CacheUtil.AddCache("CHST_Tray", chst_tray);
                            #endregion


                            // Paging happens in memory; for example page 2 with size 20 skips 40
                            // rows and takes 20. Message holds the unpaged count.
                            var listLimit = res.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                            br.Data = listLimit;
                            br.Message.Clear();
                            br.Message.Add($"{res.Count()}");
                        }
                        else
                        {
                            // Other CHST bills use BillNo as dh and are shown newest first by
                            // rq_bill before paging.
                            var objs = JsonConvert.DeserializeObject<ProcResult<Td_Bill_Chst>>(br.Data.ToString());
                            var res = objs.rList.List1;
                            if (res == null)
                            {
                                br.Data = new List<Td_Bill_Chst>();
                                return br;
                            }

                            foreach (var item in res)
                            {
                                item.dh = item.BillNo;
                            }

                            var listLimit = res.OrderByDescending(t => t.rq_bill).Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                            br.Data = listLimit;
                            br.Message.Clear();
                            br.Message.Add($"{res.Count()}");
                        }

                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        return br;
                    }
                    // Reached when the call failed or returned no Data; br is then the DoPost
                    // result.
                    return br;
                }
                // Local types pick a branch by comparing the upper-cased bm_prog with BILLTYPE
                // names. A value matching none of them returns br unchanged.
                if (PUtil.TYPE == PTYPE.LBL || PUtil.TYPE == PTYPE.CYPOP)
                {
                    //按不同类型查询
                    if (bm_prog.ToUpper() == BILLTYPE.BTNBQSQD.ToString())
                    {
                        // "1" keeps printed heads, "0" keeps unprinted ones, and any other value
                        // keeps both.
                        var state = $"{ht["state"]}"; //状态(0:未打印,1:已打印)

                        // proc_param is pipe-separated: master user, shop, start date, end date
                        // and two empty slots. The bill number is not sent, so it is filtered
                        // locally below.
                        var defineObj = new
                        {
                            proc_name = "p_query_label_sq_head",
                            proc_param = $"{id_masteruser}|{id_shop}|{rq_b}|{rq_e}||",
                        };

                        var json_param = JsonConvert.SerializeObject(defineObj);
                        var paramter = new Dictionary<string, string>() { { "id_masteruser", id_masteruser }, { "id_shop", id_shop }, { "json_param", json_param } };

                        br = await DoPost(ApiUrl.BusinessService_ProcedureQuery, paramter, true, true);
                        // The procedure result is read straight from Data as a list of request
                        // heads.
                        var list = JsonConvert.DeserializeObject<List<Td_Bill_Head_Bqd>>(br.Data.ToString());

                        if (!string.IsNullOrEmpty(dh))
                        {
                            list = list.Where(t => t.dh == dh).ToList();
                        }

                        foreach (var item in list)
                        {
                            // A head counts as printed once print_count is above 0.
                            item.state = item.print_count <= 0 ? "未打印" : "已打印";
                        }

                        // Sorting, then the state filter, then paging: the count in Message is
                        // taken after filtering and before paging.
                        var res = list.OrderByDescending(t => t.rq).ToList();
                        if (state == "1") res = res.Where(t => t.print_count > 0).ToList();
                        else if (state == "0") res = res.Where(t => t.print_count == 0).ToList();
                        var listLimit = res.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                        br.Data = listLimit;
                        br.Message.Clear();
                        br.Message.Add($"{res.Count()}");
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        return br;
                    }
                    else if (bm_prog.ToUpper() == BILLTYPE.BTNJHD.ToString())
                    {
                        // The supplier name is not sent to the procedure; it is applied as an
                        // exact-match filter after the rows return.
                        var mc_gys = $"{ht["mc_gys"]}";

                        // Unlike the other procedures here, this proc_param is comma-separated:
                        // bill type JH020, organisation id, dates, a 0 and the bill number.
                        var defineObj = new
                        {
                            proc_name = "p_query_bill_head",
                            proc_param = $"JH020,{id_gsjg},{rq_b},{rq_e},0,{dh}",
                        };

                        var json_param = JsonConvert.SerializeObject(defineObj);
                        var paramter = new Dictionary<string, string>() { { "id_masteruser", id_masteruser }, { "id_shop", id_shop }, { "json_param", json_param } };

                        br = await DoPost(ApiUrl.BusinessService_ProcedureQuery, paramter, true, true);

                        var list = JsonConvert.DeserializeObject<List<Td_Bill_Head_Jhd>>(br.Data.ToString());
                        foreach (var item in list)
                        {
                            // One local tb_shop lookup per row supplies the shop name, which stays
                            // null when the shop is unknown locally.
                            item.mc_shop = DAL.GetItem<Tb_Shop>(new
                            {
                                id = item.id_shop
                            })?.mc;
                            // flag_cancel 1 is shown as "已审核"; any other value as "未审核".
                            item.state = item.flag_cancel == 1 ? "已审核" : "未审核";
                            // Dates are rewritten as yyyy-MM-dd strings, and this ISO order makes
                            // the descending string sort below chronological.
                            item.rq = Convert.ToDateTime(item.rq).ToString("yyyy-MM-dd");
                        }

                        if (!string.IsNullOrEmpty(mc_gys))
                        {
                            list = list.Where(t => t.mc_gys == mc_gys).ToList();
                        }

                        var res = list.OrderByDescending(t => t.rq).ToList();

                        var listLimit = res.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                        br.Data = listLimit;
                        br.Message.Clear();
                        br.Message.Add($"{res.Count()}");
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        return br;
                    }
                    else if (bm_prog.ToUpper() == BILLTYPE.BTNTJD.ToString())
                    {
                        // The price-change service takes no bill number, so when one is given the
                        // whole range is fetched as one page of 9999999 rows and filtered here.
                        if(!string.IsNullOrEmpty(dh))
                        {
                            _pageindex = 0;
                            _pagesize= 9999999;
                        }

                        var list = new List<Td_Bill_Head>();

                        var dic = new Dictionary<string, string>()
                        {
                            { "id_masteruser", id_masteruser }
                            , { "id_shop", id_shop }
                            , { "start_rq", rq_b }
                            , { "end_rq", rq_e }
                            , { "page", _pageindex.ToString() }
                            , { "pageSize", _pagesize.ToString()}
                        };

                        br = await DoPost(ApiUrl.BusinessService_GetSptjList, dic, true, true);
                        if (br.Success && br.Data != null)
                        {
                            // Without a bill number the server pages the rows and Message carries
                            // the server's TotalCount; with one, TotalCount is replaced by the
                            // filtered count.
                            var pd = JsonConvert.DeserializeObject<PageData<Td_Bill_Head>>(br.Data.ToString());
                            var head = pd.Data.OrderByDescending(t => t.rq).ToList();

                            if (!string.IsNullOrEmpty(dh))
                            {
                                head = head.Where(t => t.dh == dh).ToList();
                                pd.TotalCount= head.Count;
                            }

                            foreach (var item in head)
                            {
                                item.rq = Convert.ToDateTime(item.rq).ToString("yyyy-MM-dd HH:mm:ss");
                                item.mc_zdr = item.name_create;
                                // The shop is looked up by the current id_shop, not by the row's
                                // shop, once per row; an empty name falls back to mc_shop.
                                var shopModel = DAL.GetItem<Tb_Shop>(new
                                {
                                    id = id_shop
                                });
                                item.mc_shop = string.IsNullOrEmpty(shopModel?.mc) ?  mc_shop : shopModel?.mc;
                            }

                            br.Data = head;
                            br.Level = ErrorLevel.Warning;
                            br.Success = true;
                            br.Message.Clear();
                            br.Message.Add($"{pd.TotalCount}");
                            return br;
                        }
                    }
                    else if (bm_prog.ToUpper() == BILLTYPE.BTNMDBQSQD.ToString())
                    {
                        #region 标签申请单相关
                        // The service returns one row per request line. The same payload is read
                        // twice, once as print rows for the cache and once as heads for the grid.
                        var state = $"{ht["state"]}"; //状态(0:未打印,1:已打印)
                        var dic = new Dictionary<string, string>()
                        {
                            {"id_masteruser",id_masteruser},
                            {"id_shop",id_shop},
                            {"flag_print",state},
                            {"id_shop_print",id_gsjg},
                            {"rq_begin",rq_b},
                            {"rq_end",rq_e},
                        };
                        // A failed call or empty Data skips this branch and the method returns the
                        // DoPost result.
                        br = await DoPost(ApiUrl.ShopspService_GetSpbqdy, dic, true, true);

                        if (br.Success && br.Data != null)
                        {
                            var mdbqsqdList = new List<Tb_Shopsp_Print>();
                            var data = JsonConvert.DeserializeObject<List<Tb_Shopsp_Print>>(br.Data.ToString());
                            foreach (var item in data)
                            {
                                var shopModel = DAL.GetItem<Tb_Shop>(new
                                {
                                    id = item.id_shop
                                });
                                // Each line is completed from the local tb_shopsp record with the
                                // same barcode, then prices, shop data, bill number and bill id
                                // from the service row overwrite the mapped values.
                                var shopspModel = DAL.GetItem<Tb_Shopsp>(new { barcode = item.barcode });
                                var models =  EntityUtil.Mapper<Tb_Shopsp_Print>(shopspModel);
                                models.count = item.print_count;
                                models.name_shop = shopModel?.mc;
                                models.bm_shop = shopModel?.bm;
                                models.id_shop = shopModel?.id;
                                models.dj_ls = item?.dj_ls;
                                models.dj_hy = item?.dj_hy;
                                models.dh = item.dh;
                                models.id_bill = item.id;

                                mdbqsqdList.Add(models);
                            }
                            // These print rows are kept in CacheUtil under "MDBQSQD" for a later
                            // print step.
                            CacheUtil.AddCache("MDBQSQD",mdbqsqdList);

                            var list = new List<Td_Bill_Head_Sqd>();
                            var ress = JsonConvert.DeserializeObject<List<Td_Bill_Head_Sqd>>(br.Data.ToString());
                            foreach (var item in ress)
                            {
                                // Heads are deduplicated by dh, keeping the first row of each
                                // bill.
                                if (list.FirstOrDefault(t => t.dh == item.dh) == null)
                                {
                                    var shopModel = DAL.GetItem<Tb_Shop>(new
                                    {
                                        id = item.id_shop
                                    });
                                    item.mc_shop = shopModel?.mc;
                                    // A bill shows as printed when any of its rows has flag_print
                                    // 1. For example, three lines of one bill with flags 0, 1 and
                                    // 0 produce one head marked "已打印".
                                    var printed = ress.FirstOrDefault(t => t.dh == item.dh && t.flag_print == 1);
                                    item.state = printed == null ? "未打印" : "已打印";
                                    var userModel = DAL.GetItem<Tb_User>(new
                                    {
                                        id = item.id_create
                                    });
                                    item.mc_zdr = userModel?.name;

                                    list.Add(item);
                                }
                            }

                            if (!string.IsNullOrEmpty(dh))
                            {
                                list = list.Where(t => t.dh == dh).ToList();
                            }

                            var res = list.OrderByDescending(t => t.rq).ToList();
                            var listLimit = res.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                            br.Data = listLimit;
                            br.Message.Clear();
                            br.Message.Add($"{res.Count()}");
                            br.Level = ErrorLevel.Warning;
                            br.Success = true;
                            return br;
                        }
                        #endregion
                    }
                    else if (bm_prog.ToUpper() == BILLTYPE.BTNPSRKD.ToString())
                    {
                        // Delivery receipts pass the bill number to the procedure, so there is no
                        // local dh filter in this branch.
                        var defineObj = new
                        {
                            proc_name = "p_query_ps_rk_head",
                            proc_param = $"{id_masteruser}|{id_gsjg}|{rq_b}|{rq_e}|{dh}||",
                        };

                        var json_param = JsonConvert.SerializeObject(defineObj);
                        var paramter = new Dictionary<string, string>() { { "id_masteruser", id_masteruser }, { "id_shop", id_shop }, { "json_param", json_param } };

                        br = await DoPost(ApiUrl.BusinessService_ProcedureQuery, paramter, true, true);

                        var list = JsonConvert.DeserializeObject<List<Td_Bill_Head>>(br.Data.ToString());
                        foreach (var item in list)
                        {
                            item.mc_shop = DAL.GetItem<Tb_Shop>(new
                            {
                                id = item.id_shop
                            })?.mc;
                        }
                        var res = list.OrderByDescending(t => t.rq).ToList();

                        var listLimit = res.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                        br.Data = listLimit;
                        br.Message.Clear();
                        br.Message.Add($"{res.Count()}");
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        return br;
                    }
                    else if (bm_prog.ToUpper() == BILLTYPE.BTNPFD.ToString())
                    {
                        // Wholesale bills use type XS020 with the current shop and an empty
                        // bill-number slot; the bill number is filtered locally.
                        var parameter = new
                        {
                            proc_name = "p_query_bill_head",
                            proc_param = $"XS020,{id_shop},{rq_b},{rq_e},0,",
                        };

                        var json_param = JsonConvert.SerializeObject(parameter);
                        var paramter = new Dictionary<string, string>() { { "id_masteruser", id_masteruser }, { "id_shop", id_shop }, { "json_param", json_param } };

                        br = await DoPost(ApiUrl.BusinessService_ProcedureQuery, paramter, true, true);

                        var list = JsonConvert.DeserializeObject<List<Td_Bill_Head>>(br.Data.ToString());
                        foreach (var item in list)
                        {
                            // The handler's name is looked up by id_jbr, and bz is replaced by the
                            // customer name mc_kh for display.
                            item.mc_zdr = DAL.GetItem<Tb_User>(new
                            {
                                id = item.id_jbr
                            })?.name;
                            item.mc_shop = DAL.GetItem<Tb_Shop>(new
                            {
                                id = item.id_shop
                            })?.mc;
                            item.bz = item.mc_kh;
                        }

                        if (!string.IsNullOrEmpty(dh))
                        {
                            list = list.Where(t => t.dh == dh).ToList();
                        }
                        var res = list.OrderByDescending(t => t.rq).ToList();
                        var listLimit = res.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                        br.Data = listLimit;
                        br.Message.Clear();
                        br.Message.Add($"{res.Count()}");
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        return br;
                    }
                    else if (bm_prog.ToUpper() == BILLTYPE.BTNCXD.ToString())
                    {
                        // Promotion heads are read from the local SQLite tb_promote for
                        // single-item (dp) price promotions (tj). state is "生效" while now lies
                        // between day_b and day_e, and only bills assigned to shop '0' or to the
                        // current shop are included.
                        var sql = @$"select b.id_bill as id, b.rule_name as bz, b.rq_create as rq, b.dh,
		                                 (case when b.day_b <=datetime('now') and b.day_e>=datetime('now') then '生效' else '未生效' end) as state,
		                                 u.name as mc_zdr
	                                 from tb_promote b left join tb_user u on u.id=b.id_create
	                                 where b.style = 'dp' and b.preferential = 'tj' 
		                                 and b.rq_create >= '{EscapeSql(rq_b)}' and b.rq_create <='{EscapeSql(rq_e)}' 
		                                 and b.flag_stop = 0 and b.flag_delete = 0 
		                                 and exists ( select id_bill from tb_promote_shop where id_bill = b.id_bill and (id_shop = '0' or id_shop = '{id_shop}')) 
	                                 group by b.rule_name, b.rq_create, b.dh, b.id_bill";

                        var list = DAL.QueryList<Td_Bill_Head_Cxd>(sql);
                        var cxstate = $"{ht["cxstate"]}";
                        // cxstate "0" means all. "1" keeps heads whose state is "生效", and any
                        // other value keeps only heads without that state.
                        if (cxstate != "0")
                        {
                            list = list.Where(t => (t.state == "生效" ? "1" : "2") == cxstate).ToList();
                        }
                        if (!string.IsNullOrEmpty(dh))
                        {
                            list = list.Where(t => t.dh == dh).ToList();
                        }
                        foreach (var item in list)
                        {
                            // Every head shows the current shop name, because the query already
                            // restricted the result to this shop.
                            item.mc_shop = mc_shop;
                        }
                        var res = list.OrderByDescending(t => t.rq).ToList();
                        var listLimit = res.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                        br.Data = listLimit;
                        br.Message.Clear();
                        br.Message.Add($"{res.Count()}");
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        return br;
                    }
                    else if (bm_prog.ToUpper() == BILLTYPE.BTNSPZKMCXD.ToString())
                    {
                        // The bill-number filter, when present, is appended to the HAVING clause
                        // of the query below.
                        var where_dh = string.IsNullOrEmpty(dh) ? "" : $" and b.dh = '{EscapeSql(dh)}'";

                        // Unprinted count is total codes minus codes printed at least once. For
                        // example, 10 codes with 3 printed give not_print_count 7; print_count
                        // sums every print. Only codes in state 10 and not deleted are counted.
                        var list_cx = DAL.QueryList<Td_Bill_Head_Zkm>(@$"select u.name as mc_zdr, (count(*) -( select count(1) from tb_promote_zkm c where c.printcount > 0 and c.dh=b.dh and c.flag_state = 10 and c.flag_delete = 0)) as not_print_count, count(*) totallist, sum(b.printcount) print_count, b.rule_name, b.rq_create as rq ,b.dh ,b.id_create,b.day_b,b.day_e from tb_promote_zkm b left join tb_user u on u.id=b.id_create where b.flag_state = 10 and b.flag_delete = 0 group by b.rule_name,b.rq_create,b.dh,b.id_create,b.day_b,b.day_e,u.name having b.rq_create >= '{EscapeSql(rq_b)}' and b.rq_create <='{EscapeSql(rq_e)}' {where_dh}");
                        foreach (var item in list_cx)
                        {
                            item.mc_shop = mc_shop;
                        }
                        // Heads are sorted newest first by rq and paged in memory; Message gets
                        // the unpaged count.
                        var res = list_cx.OrderByDescending(t => t.rq).ToList();
                        var listLimit = res.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                        br.Data = listLimit;
                        br.Message.Clear();
                        br.Message.Add($"{res.Count()}");
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        return br;
                    }
                    else if (bm_prog.ToUpper() == BILLTYPE.BTNZKCXD.ToString())
                    {
                        // Discount bills include both single-item (dp) and category (spfl)
                        // discounts; mc_style and style come from the style column.
                        var cxstate = $"{ht["cxstate"]}";
                        var cxstyle = $"{ht["cxstyle"]}";
                        var where_dh = string.IsNullOrEmpty(dh) ? "":$" and b.dh = '{EscapeSql(dh)}'";
                        var list_cx = DAL.QueryList<Td_Bill_Head_Zk>(@$"select b.id_bill as id, b.rule_name, b.rq_create as rq, b.dh,
		                                 (case when b.day_b <=datetime('now') and b.day_e>=datetime('now') then '生效' else '未生效' end) as state,
										 (case when b.style ='dp' then '单品折扣单' else '品类折扣单' end) as mc_style,
                                         b.style,
		                                 u.name as mc_zdr
	                                 from tb_promote b left join tb_user u on u.id=b.id_create
	                                 where (b.style = 'dp' or b.style = 'spfl') and b.preferential = 'zk' 
		                                 and b.rq_create >= '{EscapeSql(rq_b)}' and b.rq_create <='{EscapeSql(rq_e)}' 
		                                 and b.flag_stop = 0 and b.flag_delete = 0 
		                                 and exists ( select id_bill from tb_promote_shop where id_bill = b.id_bill and (id_shop = '0' or id_shop = '{id_shop}')) 
                                         {where_dh}	                                 
                                    group by b.rule_name, b.rq_create, b.dh, b.id_bill");
                        foreach (var item in list_cx)
                        {
                            item.mc_shop = mc_shop;
                        }
                        // cxstate follows the same rule as the promotion branch: "0" all, "1"
                        // effective only, other values not effective.
                        if (cxstate != "0")
                        {
                            list_cx = list_cx.Where(t => (t.state == "生效" ? "1" : "2") == cxstate).ToList();
                        }
                        // cxstyle "1" keeps single-item discounts; any other value except "0"
                        // keeps the non-dp ones.
                        if (cxstyle != "0")
                        {
                            list_cx = list_cx.Where(t => (t.style == "dp" ? "1" : "2") == cxstyle).ToList();
                        }
                        var res = list_cx.OrderByDescending(t => t.rq).ToList();
                        var listLimit = res.Skip(_pageindex * _pagesize).Take(_pagesize).ToList();
                        br.Data = listLimit;
                        br.Message.Clear();
                        br.Message.Add($"{res.Count()}");
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        return br;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}", nameof(GetBillQuery));

                br.Success = false;
                br.Message.Clear();
                br.Message.Add("获取失败");
                return br;
            }
            // Reached when no branch returned, for example an unknown bm_prog; br is then empty or
            // the last DoPost result.
            return br;
        }
        #endregion 获取单据查询

        #region 获取单据明细
        /// <summary>
        /// 获取单据明细
        /// </summary>
        /// <returns></returns>
        public async Task<BaseResult> GetItemBill(Hashtable ht)
        {
            // Success and Data start at their defaults and are returned as they are when bill_type
            // matches no reader.
            BaseResult br = new BaseResult();
            try
            {
                // Remote path: bill_type and dh are read with ToString(), so a missing key throws,
                // and the catch below returns the exception text as the message.
                if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
                {
                    var sp_info = $"{ht["sp_info"]}";

                    var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_user", id_user }
                        , { "bm_prog", ht["bill_type"].ToString() }
                        , { "sp_info", sp_info }
                        , { "dh", ht["dh"].ToString() }
                    };

                    br = await DoPost(ApiUrl.ExternalService_GetImportBill, parameter, true, true);
                    if (br.Success)
                    {
                        var defineObj = new
                        {
                            rList = new List<Tb_Shopsp_Print>(),
                            outstr = ""
                        };

                        // The response is expected to carry rList and outstr; the rows also
                        // replace the file at DirUtil.ItemData before they are returned.
                        var objs = JsonConvert.DeserializeAnonymousType($"{br.Data}", defineObj);

                        //写入文件
                        TextUtil.WriteToFile(DirUtil.ItemData, JsonConvert.SerializeObject(objs.rList));

                        br.Data = objs.rList;
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        br.Message.Clear();
                        br.Message.Add(objs.outstr);
                        return br;
                    }

                    return br;
                }
                else if (PUtil.TYPE == PTYPE.CHST)
                {
                    // CHST path: bill details come from p_s_labelsource with a billdetail query
                    // for one program and bill id.
                    var id_prog = ht["bill_type"].ToString();
                    var id_bill = ht["id_bill"].ToString();
                    var parameter = new Dictionary<string, string>()
                    {
                        { "id_merchant", id_masteruser }
                        ,{ "id_user", id_user }
                        ,{ "proceName", "p_s_labelsource" }
                        ,{ "query1", $"querytype:billdetail|id_prog:{id_prog}|id_bill:{id_bill}" }
                    };
                    br = await DoPost(ApiUrl.ExternalService_CustomQuery, parameter, true, true);
                    if (br.Success && br.Data != null)
                    {
                        var obj = JsonConvert.DeserializeObject<ProcResult<Td_Bill_Chst_Detail>>(br.Data.ToString());
                        // A null parse or a missing List1 returns the successful DoPost result
                        // with its raw Data.
                        if (obj == null)
                        {
                            return br;
                        }

                        var objs = obj.rList.List1;
                        if (objs == null)
                        {
                            return br;
                        }
                        List<Tb_Shopsp_Print> list = new List<Tb_Shopsp_Print>();
                        foreach (var item in objs)
                        {
                            // Each detail line is mapped to a print row. The (int) casts drop any
                            // fractional part of Qty and PickQty, so 2.9 becomes 2.
                            list.Add(new Tb_Shopsp_Print()
                            {
                                xh = item.Sortid,
                                count = (int)item.Qty,
                                barcode = item.barcode,
                                bm = item.GoodsCode,
                                mc = item.GoodsName,
                                dj_ls = item.GoodsVolume.Digit(),
                                dw = item.unit,
                                gg = item.size,
                                name_area = item.name_area,
                                bzq = $"{item.ShelfLife}" ?? "",
                                bz = item.remarks,
                                mc_store = mc_shop,
                                mc_spfl = item.name_GoodsClass,
                                id_masteruser = item.id_merchant,
                                name_customer = item.name_customer,
                                id = item.id,
                                billcount = (int)item.PickQty,
                                id_bill = id_bill,
                            });
                        }

                        // Like the remote path, the mapped rows overwrite DirUtil.ItemData.
                        TextUtil.WriteToFile(DirUtil.ItemData, JsonConvert.SerializeObject(list));

                        br.Data = list;
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        return br;
                    }
                    return br;
                }

                // Local types dispatch on the upper-cased bill_type. Most values are BILLTYPE
                // names, while BTNSPGJ, BTNDRXP and BTNXGSP are matched as literal strings.
                var bill_type = $"{ht["bill_type"]}".ToUpper();
                if (bill_type == BILLTYPE.BTNTJD.ToString())
                {
                    return await GetTjd(ht);
                }
                else if (bill_type == BILLTYPE.BTNJHD.ToString())
                {
                    return await GetJhd(ht);
                }
                else if (bill_type == BILLTYPE.BTNPSRKD.ToString())
                {
                    return await GetRkd(ht);
                }
                else if (bill_type == BILLTYPE.BTNPFD.ToString())
                {
                    return await GetPfd(ht);
                }
                else if (bill_type == BILLTYPE.BTNBQSQD.ToString())
                {
                    return await GetBqd(ht);
                }
                else if (bill_type == BILLTYPE.BTNCXD.ToString())
                {
                    // The promotion, discount-code and discount readers query only local tables,
                    // so they are called without await.
                    return GetCxd(ht);
                }
                else if (bill_type == BILLTYPE.BTNSPZKMCXD.ToString())
                {
                    return GetZkm(ht);
                }
                else if (bill_type == BILLTYPE.BTNZKCXD.ToString())
                {
                    return GetZkd(ht);
                }
                else if (bill_type == "BTNSPGJ")
                {
                    return await GetGjd(ht);
                }
                else if (bill_type == "BTNDRXP")
                {
                    return await GetXpd(ht);
                }
                else if (bill_type == "BTNXGSP")
                {
                    return await GetXgd(ht);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}", nameof(GetItemBill));
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message);
            }
            return br;
        }

        /// <summary>
        /// 获取新商品价格
        /// </summary>
        public async Task<BaseResult> GetNewItemData(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                if (PUtil.TYPE == PTYPE.CYVIBEX || PUtil.TYPE == PTYPE.SHPOP)
                {
                    // query1 is a pipe-separated key:value list built from the raw ht values, so a
                    // missing key becomes an empty value and is not rejected.
                    var query1 = $"bm_prog:{ht["bm_prog"]}|page:{ht["page"]}|pageSize:{ht["pageSize"]}|rq_b:{ht["rq_b"]}|rq_e:{ht["rq_e"]}|sp_info:{ht["sp_info"]}|id_gsjg:{ht["id_gsjg"]}";
                    var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_user", id_user }
                        , { "proc_name", "p_web_sp_label_import_fromsp" }
                        , { "query1", query1 }
                    };
                    // Only the remote types are handled; any other type returns an empty
                    // BaseResult.
                    br = await DoPost(ApiUrl.ExternalService_GeneralWebProcQuery, parameter, true, true);
                    if (br.Success)
                    {
                        var defineObj = new
                        {
                            rList = new List<Tb_Shopsp_Print>(),
                            outstr = ""
                        };

                        var objs = JsonConvert.DeserializeAnonymousType($"{br.Data}", defineObj);

                        // A null parse returns the DoPost result as it is, without touching the
                        // item file.
                        if (objs == null)
                        {
                            return br;
                        }

                        //写入文件
                        TextUtil.WriteToFile(DirUtil.ItemData, JsonConvert.SerializeObject(objs.rList));

                        br.Data = objs.rList;
                        br.Level = ErrorLevel.Warning;
                        br.Success = true;
                        br.Message.Clear();
                        br.Message.Add(objs.outstr);
                        return br;
                    }

                    return br;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}", nameof(GetNewItemData));
                br.Success = false;
                br.Message.Clear();
                br.Message.Add(ex.Message);
            }
            return br;
        }
        /// <summary>
        /// 获取调价单数据
        /// </summary>
        /// <param name="ht"></param>
        private async Task<BaseResult> GetTjd(Hashtable ht)
        {
            // Reads price-change lines for one bill number and the current shop, then enriches
            // each line from local tb_shop and tb_shopsp.
            BaseResult br = new BaseResult();

            var dh = $"{ht["dh"]}";
            var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_shop", id_shop }
                        , { "dh", dh }
                    };
            br = await DoPost("/businessservice/getshopsptjlist", parameter, true, true);
            if (br.Success && br.Data != null)
            {
                var ss = JsonConvert.DeserializeObject<List<Tb_Shopsp_Print>>(br.Data.ToString());
                var res = new List<Tb_Shopsp_Print>();
                foreach (var item in ss)
                {
                    // The shop is matched by the line's id_shop together with mark = 0; when no
                    // local shop matches, name, code and id become null.
                    var shopModel = DAL.GetItem<Tb_Shop>(new
                    {
                        mark = 0,
                        id = item.id_shop
                    });
                    item.count = item.print_count;
                    item.name_shop = shopModel?.mc;
                    item.bm_shop = shopModel?.bm;
                    item.id_shop = shopModel?.id;
                    // mc_gys and mc_spfl take the raw ids from the line, not looked-up names.
                    item.mc_gys = item.id_gys;
                    item.mc_spfl = item.id_spfl;
                    item.dh = dh;
                    // A missing zjm or a flag_czfs of 0 triggers one local tb_shopsp lookup by the
                    // line id. For example, a line with flag_czfs 0 whose local record has 2 gets
                    // mc_czfs "计件"; with no local record it stays 0 and shows "普通".
                    if (string.IsNullOrEmpty(item.zjm) || item.flag_czfs == 0)
                    {
                        var sp = DAL.GetItem<Tb_Shopsp>(new
                        {
                            id = item.id
                        });
                        if (string.IsNullOrEmpty(item.zjm))
                        {
                            item.zjm = sp?.zjm;
                        }
                        if (item.flag_czfs == 0)
                        {
                            item.flag_czfs = sp?.flag_czfs ?? 0;
                            item.mc_czfs = item.flag_czfs == 1 ? "称重" : item.flag_czfs == 2 ? "计件" : "普通";
                        }
                    }
                }
                if (res.Any())
                {
                    ss = res;
                }
                //单店条件筛选
                if (!flag_master_shop)
                {
                    // A non-master shop keeps only lines whose id_shop equals the current shop.
                    // Because id_shop was replaced above by the local lookup, lines whose shop is
                    // missing locally become null and drop out.
                    ss = ss.Where(t => t.id_shop == id_shop).ToList();
                }

                // Rows are returned in row_num order. An empty result turns Success false even
                // though the call itself succeeded, and Data is still the empty list.
                br.Data = ss.OrderBy(t => t.row_num).ToList();
                if (!(ss.Count > 0))
                {
                    br.Success = false;
                }
                return br;
            }

            // Reached when the call failed or returned no Data.
            return br;
        }
        /// <summary>
        /// 拣货单明细
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private async Task<BaseResult> GetJhd(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            var dh = $"{ht["dh"]}";
            var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_shop", id_shop }
                        , { "dh", dh }
                    };
            // Same enrichment as the price-change reader, but the lines come from the picking-list
            // endpoint.
            br = await DoPost("/businessservice/getshopspjhlist", parameter, true, true);
            if (br.Success && br.Data != null)
            {
                var list = JsonConvert.DeserializeObject<List<Tb_Shopsp_Print>>(br.Data.ToString());
                var res = new List<Tb_Shopsp_Print>();

                foreach (var item in list)
                {
                    var shopModel = DAL.GetItem<Tb_Shop>(new
                    {
                        mark = 0,
                        id = item.id_shop
                    });
                    // Print count, shop data, raw supplier and category ids and the requested bill
                    // number are copied onto every line.
                    item.count = item.print_count;
                    item.name_shop = shopModel?.mc;
                    item.bm_shop = shopModel?.bm;
                    item.id_shop = shopModel?.id;
                    item.mc_gys = item.id_gys;
                    item.mc_spfl = item.id_spfl;
                    item.dh = dh;
                    // Backfills zjm and the weighing mode from local tb_shopsp by line id; a
                    // flag_czfs of 0 stays 0 when no local record exists.
                    if (string.IsNullOrEmpty(item.zjm) || item.flag_czfs == 0)
                    {
                        var sp = DAL.GetItem<Tb_Shopsp>(new
                        {
                            id = item.id
                        });
                        if (string.IsNullOrEmpty(item.zjm))
                        {
                            item.zjm = sp?.zjm;
                        }
                        if (item.flag_czfs == 0)
                        {
                            item.flag_czfs = sp?.flag_czfs ?? 0;
                            item.mc_czfs = item.flag_czfs == 1 ? "称重" : item.flag_czfs == 2 ? "计件" : "普通";
                        }
                    }
                }

                if (res.Any())
                {
                    list = res;
                }

                //单店条件筛选
                if (!flag_master_shop)
                {
                    // A non-master shop keeps only lines that resolved to the current shop id.
                    list = list.Where(t => t.id_shop == id_shop).ToList();
                }

                // An empty result after filtering is reported as Success false.
                br.Data = list.OrderBy(t => t.row_num).ToList();
                if (!(list.Count > 0))
                {
                    br.Success = false;
                }
            }
            return br;
        }
        /// <summary>
        /// 入库单明细
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private async Task<BaseResult> GetRkd(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            var dh = $"{ht["dh"]}";
            var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_shop", id_shop }
                        , { "dh", dh }
                    };
            // Same enrichment again, applied to delivery-receipt lines for the given bill number.
            br = await DoPost("/businessservice/getshopsppsrklist", parameter, true, true);
            if (br.Success && br.Data != null)
            {
                var list = JsonConvert.DeserializeObject<List<Tb_Shopsp_Print>>(br.Data.ToString());
                var res = new List<Tb_Shopsp_Print>();
                foreach (var item in list)
                {
                    var shopModel = DAL.GetItem<Tb_Shop>(new
                    {
                        mark = 0,
                        id = item.id_shop
                    });
                    item.count = item.print_count;
                    item.name_shop = shopModel?.mc;
                    item.bm_shop = shopModel?.bm;
                    item.id_shop = shopModel?.id;
                    item.mc_gys = item.id_gys;
                    item.mc_spfl = item.id_spfl;
                    item.dh = dh;

                    // Local backfill happens only when zjm is empty or flag_czfs is 0, so complete
                    // lines cost no extra query.
                    if (string.IsNullOrEmpty(item.zjm) || item.flag_czfs == 0)
                    {
                        var sp = DAL.GetItem<Tb_Shopsp>(new
                        {
                            id = item.id
                        });
                        if (string.IsNullOrEmpty(item.zjm))
                        {
                            item.zjm = sp?.zjm;
                        }
                        if (item.flag_czfs == 0)
                        {
                            item.flag_czfs = sp?.flag_czfs ?? 0;
                            item.mc_czfs = item.flag_czfs == 1 ? "称重" : item.flag_czfs == 2 ? "计件" : "普通";
                        }
                    }
                }
                if (res.Any())
                {
                    list = res;
                }

                //单店条件筛选
                if (!flag_master_shop)
                {
                    // A non-master shop keeps only lines that resolved to the current shop id.
                    list = list.Where(t => t.id_shop == id_shop).ToList();
                }

                // Lines are ordered by row_num and an empty list sets Success false.
                br.Data = list.OrderBy(t => t.row_num).ToList();
                if (!(list.Count > 0))
                {
                    br.Success = false;
                }
            }
            return br;
        }
        /// <summary>
        /// 批发单明细
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private async Task<BaseResult> GetPfd(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            var dh = $"{ht["dh"]}";
            var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_shop", id_shop }
                        , { "dh", dh }
                    };
            // Same enrichment again, applied to wholesale lines fetched by bill number.
            br = await DoPost("/businessservice/getxslistfordh", parameter, true, true);
            if (br.Success && br.Data != null)
            {
                var list = JsonConvert.DeserializeObject<List<Tb_Shopsp_Print>>(br.Data.ToString());
                var res = new List<Tb_Shopsp_Print>();
                foreach (var item in list)
                {
                    var shopModel = DAL.GetItem<Tb_Shop>(new
                    {
                        mark = 0,
                        id = item.id_shop
                    });
                    item.count = item.print_count;
                    item.name_shop = shopModel?.mc;
                    item.bm_shop = shopModel?.bm;
                    item.id_shop = shopModel?.id;
                    item.mc_gys = item.id_gys;
                    item.mc_spfl = item.id_spfl;
                    item.dh = dh;

                    // Missing zjm or weighing mode is filled from the local record with the same
                    // id.
                    if (string.IsNullOrEmpty(item.zjm) || item.flag_czfs == 0)
                    {
                        var sp = DAL.GetItem<Tb_Shopsp>(new
                        {
                            id = item.id
                        });
                        if (string.IsNullOrEmpty(item.zjm))
                        {
                            item.zjm = sp?.zjm;
                        }
                        if (item.flag_czfs == 0)
                        {
                            item.flag_czfs = sp?.flag_czfs ?? 0;
                            item.mc_czfs = item.flag_czfs == 1 ? "称重" : item.flag_czfs == 2 ? "计件" : "普通";
                        }
                    }
                }
                if (res.Any())
                {
                    list = res;
                }

                //单店条件筛选
                if (!flag_master_shop)
                {
                    // A non-master shop keeps only lines that resolved to the current shop id.
                    list = list.Where(t => t.id_shop == id_shop).ToList();
                }

                // Lines are ordered by row_num and an empty list sets Success false.
                br.Data = list.OrderBy(t => t.row_num).ToList();
                if (!(list.Count > 0))
                {
                    br.Success = false;
                }
            }
            return br;
        }
        /// <summary>
        /// 购价单明细
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private async Task<BaseResult> GetGjd(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            var dh = $"{ht["dh"]}";
            // This reader pages on the server by date range. It reads "pageindex" and "pagesize"
            // in lower case, unlike the "page" and "pageSize" keys used elsewhere, and a missing
            // key is sent as an empty string.
            var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_shop", id_shop }
                        , { "startDate", ht["rq_b"]?.ToString() ?? "" }
                        , { "endDate", ht["rq_e"]?.ToString() ?? "" }
                        , { "page", ht["pageindex"]?.ToString() ?? "" }
                        , { "pageSize", ht["pagesize"]?.ToString() ?? "" }
                    };
            br = await DoPost("/shopspservice/getshopsplsdjflowlist", parameter, true, true);
            if (br.Success && br.Data != null)
            {
                // The total count goes into Message first, then the page's rows are parsed again
                // from pd.Data as print rows.
                var pd = JsonConvert.DeserializeObject<PageData>(br.Data.ToString());
                br.Data = pd.Data;
                br.Message.Clear();
                br.Message.Add($"{pd.TotalCount}");

                var list = JsonConvert.DeserializeObject<List<Tb_Shopsp_Print>>(br.Data.ToString());
                var res = new List<Tb_Shopsp_Print>();
                foreach (var item in list)
                {
                    // The shop is matched by id only here, without the mark condition the other
                    // readers add.
                    var shopModel = DAL.GetItem<Tb_Shop>(new
                    {
                        id = item.id_shop
                    });
                    item.count = item.print_count;
                    item.name_shop = shopModel?.mc;
                    item.bm_shop = shopModel?.bm;
                    item.id_shop = shopModel?.id;
                    item.mc_gys = item.id_gys;
                    item.mc_spfl = item.id_spfl;
                    item.dh = dh;

                    // Lines needing a backfill are looked up by id_sp, and a complete print row
                    // mapped from the local record is added to res.
                    if (string.IsNullOrEmpty(item.zjm) || item.flag_czfs == 0)
                    {
                        var sp = DAL.GetItem<Tb_Shopsp>(new
                        {
                            id_sp = item.id_sp
                        });
                        var model = EntityUtil.Mapper<Tb_Shopsp_Print>(sp);
                        model.count = item.print_count;
                        model.name_shop = shopModel?.mc;
                        model.mc_gys = item.id_gys;
                        model.mc_spfl = item.id_spfl;
                        model.bm_shop = shopModel?.bm;
                        model.id_shop = shopModel?.id;
                        res.Add(model);

                        if (string.IsNullOrEmpty(item.zjm))
                        {
                            item.zjm = sp?.zjm;
                        }
                        if (item.flag_czfs == 0)
                        {
                            item.flag_czfs = sp?.flag_czfs ?? 0;
                            item.mc_czfs = item.flag_czfs == 1 ? "称重" : item.flag_czfs == 2 ? "计件" : "普通";
                        }
                    }
                }
                // When at least one rebuilt row exists, res replaces the service list.
                if (res.Any())
                {
                    list = res;
                }

                //单店条件筛选
                if (!flag_master_shop)
                {
                    list = list.Where(t => t.id_shop == id_shop).ToList();
                }

                br.Data = list.OrderBy(t => t.row_num).ToList();
                if (!(list.Count > 0))
                {
                    br.Success = false;
                    // The count written earlier is cleared as well, so an empty result carries
                    // neither rows nor a total.
                    br.Message.Clear();
                }
            }

            return br;
        }
        /// <summary>
        /// 标签申请单明细
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private async Task<BaseResult> GetBqd(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            Dictionary<string, string> dic = new Dictionary<string, string>();

            // Bill lines come from p_query_bill_detail with type BQ010 and the bill id, wrapped as
            // JSON in json_param.
            var id_bill = $"{ht["id_bill"]}";
            var defineObj = new
            {
                proc_name = "p_query_bill_detail",
                proc_param = $"BQ010,{id_bill}",
            };

            var json_param = JsonConvert.SerializeObject(defineObj);
            dic.Add("id_masteruser", id_masteruser);
            dic.Add("id_shop", id_shop);
            dic.Add("json_param", json_param);
            br = await DoPost("/businessservice/procedurequery", dic, true, true);

            if (br.Success)
            {
                // Only a non-empty list replaces Data; otherwise the DoPost result is returned
                // unchanged.
                List<QueryBillDetail> list = JsonConvert.DeserializeObject<List<QueryBillDetail>>(br.Data.ToString());
                if (list != null && list.Count > 0)
                {
                    // Lines are taken in sort_id order. Each is looked up locally by id_sp through
                    // the GetSql(1) base query, one query per line, on a worker thread through
                    // Task.Run, and lines without a local match are skipped.
                    br = await Task.Run(() =>
                    {
                        List<Tb_Shopsp_Print> res = new List<Tb_Shopsp_Print>();
                        list = list.OrderBy(t => t.sort_id).ToList();
                        string sql = GetSql(1).ToString();
                        foreach (var item in list)
                        {
                            var model = DAL.QueryList<Tb_Shopsp_Print>($@"{sql} and sp.id_sp='{EscapeSql(item.id_sp)}'").FirstOrDefault();
                            if (model != null)
                            {
                                model.id_bill = id_bill;
                                res.Add(model);
                            }
                        }

                        // The rows are set on br, and the lambda returns br, which is assigned
                        // back to br.
                        br.Data = res;
                        br.Message.Clear();
                        br.Success = true;
                        return br;
                    });
                }
            }

            return br;
        }
        /// <summary>
        /// 促销单明细
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private BaseResult GetCxd(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            var dh = $"{ht["dh"]}";
            // The base SQL joins only promotions active today. Removing that date condition by
            // exact text replacement lets a bill outside its window still show its price, so this
            // text must stay identical to the string in GetSql or the Replace silently does
            // nothing.
            string sql = GetSql(1).ToString();
            string sql8 = sql.Replace("and promote.day_b <= datetime('now') and datetime('now') <= promote.day_e", "");
            // Goods are selected whose id_sp is the object of any promotion row carrying this bill
            // number; the bill number is escaped for its quoted literal.
            string dhWhere = @$"and sp.id_sp in( select  id_object from tb_promote promote where  dh='{EscapeSql(dh)}')";

            IEnumerable<Tb_Shopsp_Print> list8 = DAL.QueryList<Tb_Shopsp_Print>($"{sql8} {dhWhere}");
            foreach (var item in list8)
            {
                // Every row is stamped with the requested bill number.
                item.dh = dh;
            }
            br.Success = true;
            br.Data = list8;
            return br;
        }
        /// <summary>
        /// 新品单明细
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private async Task<BaseResult> GetXpd(Hashtable ht)
        {
            //新品单

            ht.Add("flag_lx", "0");

            // Hashtable.Add throws if flag_lx is already present, for example when the same ht is
            // reused, and GetItemBill's catch then reports the error. GetData pulls every
            // new-goods row page by page through the nlast cursor.
            List<Tb_Shopsp_Print> list_tmp = await GetData(ht);
            BaseResult br = new BaseResult();
            string sql = GetSql(1).ToString();
            // The whole local goods table is read through the unfiltered base query and kept only
            // where its id appears among the remote rows, so the remote rows decide which goods
            // appear and the local rows supply the fields.
            IEnumerable<Tb_Shopsp_Print> list = DAL.QueryList<Tb_Shopsp_Print>(sql);
            var res = list.Where(t => list_tmp.Any(b => b.id == t.id)).ToList();

            br.Success = true;
            br.Data = res;
            return br;
        }
        /// <summary>
        /// 限购单明细
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private async Task<BaseResult> GetXgd(Hashtable ht)
        {
            //限购单

            ht.Add("flag_lx", "1");


            // Same pattern with flag_lx 1: the remote list picks the ids and the local base query
            // supplies the printable fields.
            List<Tb_Shopsp_Print> list_tmp = await GetData(ht);
            BaseResult br = new BaseResult();
            string sql = GetSql(1).ToString();
            IEnumerable<Tb_Shopsp_Print> list = DAL.QueryList<Tb_Shopsp_Print>(sql);
            // Any() is evaluated per local row, so the cost grows with local rows times remote
            // rows.
            var res = list.Where(t => list_tmp.Any(b => b.id == t.id)).ToList();

            br.Success = true;
            br.Data = res;
            return br;
        }
        /// <summary>
        /// 折扣码促销单明细
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private BaseResult GetZkm(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            var dh = $"{ht["dh"]}";
            var print_state = $"{ht["print_state"]}";

            // print_state "2" keeps codes never printed, with a printcount of 0 or less or null;
            // "3" keeps printed codes; any other value keeps all.
            var where_state = "";
            if (print_state == "2")
            {
                where_state = "and (promote.printcount<=0 or promote.printcount is null)";
            }
            else if (print_state == "3")
            {
                where_state = "and promote.printcount>0";
            }

            // The discount code zkm is returned as the barcode. dj_cx is result_1 as-is when the
            // strategy is 'zj', otherwise result_1 times dj_ls; for example, 0.8 with dj_ls 10
            // gives 8. Codes in state 10 or 20 that belong to shop '0' or the current shop are
            // included.
            string sql = @$"select promote.zkm as barcode,promote.zkm, promote.printcount as printed, pp.mc as brand, (case when sp.flag_state=1 and sp.flag_delete=0 then '正常' else '停用/删除' end) mc_state,(case when sp.flag_czfs=1 then '称重'  when sp.flag_czfs=2 then '计件' else '普通' end) mc_czfs,promote.id, sp.bm, sp.mc, sp.color, sp.size, sp.dw, sp.gg, sp.dj_ls, sp.dj_hy, sp.dj_jh, sp.dj_pf, sp.yxq bzq, sp.cd, sp.bz, sp.dj_jh, sp.rq_create, sp.flag_czfs, sp.zjm, sp.id_spfl, sp.id_gys, spfl.mc mc_spfl, spfl.bm bm_spfl, spfl.path path_spfl, gys.mc mc_gys, gys.bm bm_gys, shop.mc name_shop, shop.bm bm_shop, ( case when promote.strategy = 'zj' then cast(promote.result_1 as REAL) else cast((promote.result_1 * sp.dj_ls) as REAL) end ) as dj_cx, promote.day_b cx_start, promote.day_e cx_end ,sp.dj_hy2,sp.dj_hy3  from tb_promote_zkm promote left join tb_shopsp sp on promote.id_object=sp.id_sp left join tb_pp pp on pp.id=sp.id_pp left join tb_spfl spfl on spfl.id = sp.id_spfl left join tb_gys gys on gys.id = sp.id_gys left join tb_shop shop on shop.id = sp.id_shop where (promote.flag_state=10 or promote.flag_state=20) and promote.flag_delete=0  and exists ( select id_bill from tb_promote_shop where id_bill = promote.id_bill and ( id_shop = '0' or id_shop = '{id_shop}'))";

            // The bill filter and the print-state condition are appended after the shop check.
            sql = sql + $" and promote.dh='{EscapeSql(dh)}' {where_state}";
            IEnumerable<Tb_Shopsp_Print> list = DAL.QueryList<Tb_Shopsp_Print>(sql);
            foreach (var item in list)
            {
                item.dh = dh;
            }
            br.Success = true;
            br.Data = list;
            return br;
        }
        /// <summary>
        /// 折扣单(单品&品类)
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private BaseResult GetZkd(Hashtable ht)
        {
            BaseResult br = new BaseResult();

            var dh = $"{ht["dh"]}";
            var style = $"{ht["style"]}";
            string where_id_sp = "";
            string where_dh = "";
            // A single-item (dp) discount joins goods by id_sp. A category (spfl) discount joins
            // every good of the category through id_spfl, so one promotion row can yield many
            // goods.
            if (style == "dp")
            {
                where_id_sp = "promote.id_object=sp.id_sp";
                where_dh = $"promote.dh='{EscapeSql(dh)}'";
            }
            else if (style == "spfl")
            {
                where_id_sp = "promote.id_object=sp.id_spfl";
                where_dh = $"promote.dh='{EscapeSql(dh)}'";
            }

            // dj_cx is always result_1 times dj_ls here; for example, 0.9 with dj_ls 20 gives 18.
            string sql = $@"select sp.id,
            (cast((promote.result_1 * sp.dj_ls) as decimal))dj_cx,
            sp.barcode,pp.mc as brand, (case when sp.flag_state=1 and sp.flag_delete=0 then '正常' else '停用/删除' end) mc_state,
            (case when sp.flag_czfs=1 then '称重'  when sp.flag_czfs=2 then '计件' else '普通' end) mc_czfs,
            sp.bm, sp.mc, sp.color, sp.size, sp.dw, sp.gg, sp.dj_ls, sp.dj_hy, sp.dj_jh, sp.dj_pf, sp.yxq bzq,
            sp.cd, sp.bz, sp.dj_jh, sp.rq_create, sp.flag_czfs, sp.zjm, sp.id_spfl,
            sp.id_gys, spfl.mc mc_spfl, spfl.bm bm_spfl, spfl.path path_spfl, gys.mc mc_gys, gys.bm bm_gys,
            shop.mc name_shop, shop.bm bm_shop, 
            promote.day_b cx_start, promote.day_e cx_end ,
            sp.dj_hy2,sp.dj_hy3  from tb_promote promote left join tb_shopsp sp on {where_id_sp}
            left join tb_pp pp on pp.id=sp.id_pp left join tb_spfl spfl on spfl.id = sp.id_spfl left join
            tb_gys gys on gys.id = sp.id_gys left join tb_shop shop on shop.id = sp.id_shop where {where_dh}";
            IEnumerable<Tb_Shopsp_Print> ss = DAL.QueryList<Tb_Shopsp_Print>(sql);

            foreach (var item in ss)
            {
                // Every row is stamped with the requested bill number.
                item.dh = dh;
            }
            br.Success = true;
            br.Data = ss;
            return br;
        }
        /// <summary>
        /// 获取超市系统的拣货单明细信息
        /// </summary>
        /// <returns></returns>
        public async Task<BaseResult> GetChstJhdPrint(Hashtable ht)
        {
            // The program is fixed, and the single bill id is sent in the id_billlist slot of
            // query1.
            string id_prog = "2108"; //2108拣货单
            string id_bill = ht["id_bill"].ToString();

            Dictionary<string, string> parameter = new Dictionary<string, string>()
            {
                { "id_merchant", id_masteruser }
                ,{ "id_user", id_user }
                ,{ "proceName", "p_s_labelprint" }
                ,{ "query1", $"id_prog:{id_prog}|id_billlist:{id_bill}" }
            };

            BaseResult br = await DoPost(ApiUrl.ExternalService_CustomQuery, parameter, true, true);

            if (br.Success && br.Data != null)
            {
                // A null parse or a missing List1 leaves br as the DoPost result.
                var obj = JsonConvert.DeserializeObject<ProcResult<Td_Bill_Chst_Detail>>(br.Data.ToString());
                if (obj != null)
                {
                    var objs = obj.rList.List1;
                    if (objs != null)
                    {
                        var list = new List<Tb_Shopsp_Print>();
                        foreach (var item in objs)
                        {
                            string totalxh = item.totalxh ?? "";
                            // Quantities such as "3.000/10.000" are trimmed to "3/10": trailing
                            // zeros are removed, then a trailing dot. A value without a dot, such
                            // as "10", is kept as it is.
                            if (totalxh.Contains("/"))
                            {
                                string[] totalxhArray = totalxh.Split('/');
                                // Worked example: "3.000" becomes "3" and "2.50" becomes "2.5".
                                // Only the first two slash-separated parts are kept.
                                string totalxh1 = totalxhArray[0].Contains(".") ? totalxhArray[0].TrimEnd('0').TrimEnd('.') : totalxhArray[0];
                                string totalxh2 = totalxhArray[1].Contains(".") ? totalxhArray[1].TrimEnd('0').TrimEnd('.') : totalxhArray[1];
                                totalxh = $"{totalxh1}/{totalxh2}";
                            }

                            string goodsxh = item.goodsxh ?? "";
                            if (goodsxh.Contains("/"))
                            {
                                string[] totalxhArray = goodsxh.Split('/');
                                string totalxh1 = totalxhArray[0].Contains(".") ? totalxhArray[0].TrimEnd('0').TrimEnd('.') : totalxhArray[0];
                                string totalxh2 = totalxhArray[1].Contains(".") ? totalxhArray[1].TrimEnd('0').TrimEnd('.') : totalxhArray[1];
                                goodsxh = $"{totalxh1}/{totalxh2}";
                            }

                            // Each row carries line fields (quantities, goods, area) together with
                            // bill fields (container type, code, dh, creation date, bill id), so
                            // one label can print both.
                            list.Add(new Tb_Shopsp_Print()
                            {
                                xh = item.Sortid,
                                count = (int)item.Qty,
                                barcode = item.barcode,
                                bm = item.GoodsCode,
                                mc = item.GoodsName,
                                dj_ls = item.GoodsVolume.Digit(),
                                dw = item.unit,
                                gg = item.size,
                                name_area = item.name_area,
                                bzq = $"{item.ShelfLife}" ?? "",
                                bz = item.remarks,
                                mc_store = mc_shop,
                                mc_spfl = item.name_GoodsClass,
                                id_masteruser = item.id_merchant,
                                name_customer = item.name_customer,
                                id = item.id,
                                billcount = (int)item.PickQty,

                                container_type = item.name_ContainerType,
                                code = item.code,
                                dh = item.dh,
                                rq_create = item.rq_create,
                                id_bill = item.id_bill,
                                billxh= item.Sortid,
                                totalqty=item.totalqty.Digit(),
                                goodssortid=item.goodssortid.Digit(),
                                qty=item.Qty.Digit(),
                                totalxh=totalxh,
                                goodsxh=goodsxh,
                            });
                            br.Success = true;
                            br.Data = list;
                        }
                    }
                }

            }
            // When nothing was mapped, this is the raw DoPost result.
            return br;
        }
        /// <summary>
        /// ht["list"] must hold a List&lt;Tb_Shopsp_Print&gt;; any other value gives null from the
        /// as-cast and returns an empty BaseResult without calling the server.
        /// </summary>
        public async Task<BaseResult> PostRequest(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                List<Tb_Shopsp_Print> list = ht["list"] as List<Tb_Shopsp_Print>;
                if (list == null)
                {
                    return br;
                }

                if (PUtil.TYPE == PTYPE.CYVIBEX)
                {
                    // Body lines are collected here and sent together with a single head.
                    List<Label_Request_Body_Data> res_list = new List<Label_Request_Body_Data>();
                    var dt = DateTime.Now;

                    // CYVIBEX sends one request head with a fresh GUID. Each selected row becomes a
                    // body line pointing at it through id_bill, with all lines sharing one
                    // timestamp.
                    var head_data = new Label_Request_Head_Data()
                    {
                        id = Guid.NewGuid().ToString(),
                        id_masteruser = id_masteruser,
                        dh = "",
                        bz = "标签申请单",
                        flag_delete = 0,
                        id_create = id_user,
                        id_edit = id_user,
                        id_jbr = id_user,
                        id_shop = id_shop,
                        print_count = 0,
                        rq = dt,
                        rq_create = dt,
                        rq_edit = null
                    };
                    foreach (var item in list)
                    {
                        var body_data = new Label_Request_Body_Data()
                        {
                            id = Guid.NewGuid().ToString(),
                            id_masteruser = id_masteruser,
                            bz = item.bz,
                            id_bill = head_data.id,
                            sort_id = item.row_num,
                            id_kcsp = item.id_sp,
                            id_sp = item.id_sp,
                            id_shopsp = item.id,
                            rq_create = dt
                        };
                        res_list.Add(body_data);
                    }


                    // Head and body go as JSON strings, and the sign is added after the three
                    // other entries so SignUtil.SignRequest computes it over exactly those entries
                    // with Global.SignKey.
                    var dic = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_shop", id_shop }
                        , { "head_data"
                        , JsonConvert.SerializeObject(head_data)  }
                        , { "body_data", JsonConvert.SerializeObject(res_list) }
                    };

                    dic.Add("sign", SignUtil.SignRequest(dic, Global.SignKey));
                    br = await DoPost(ApiUrl.LabelService_AddLabelSq, dic, true, true);
                    return br;
                }
                else
                {
                    // Other types send one flat request record per row to the goods-label service.
                    List<Td_Label_Print_Request> res = new List<Td_Label_Print_Request>();

                    foreach (var item in list)
                    {
                        // Every record asks for one label (sl 1), starts unprinted (flag_print 0)
                        // and uses now for all three dates.
                        var model = new Td_Label_Print_Request()
                        {
                            barcode = item.barcode,
                            bm = item.bm,
                            bz = item.bz,
                            cd = item.cd,
                            dw = item.dw,
                            flag_print = 0,
                            gg = item.gg,
                            id = item.id,
                            id_create = id_user,
                            id_masteruser = id_masteruser,
                            id_shop = id_shop,
                            id_shopsp = item.id_sp,
                            id_spfl = item.id_spfl,
                            mc = item.mc,
                            rq = DateTime.Now,
                            rq_create = DateTime.Now,
                            rq_print = DateTime.Now,
                            sl = 1
                        };
                        // Prices are parsed from their string form and become 0 when missing or
                        // not numeric; a non-numeric bzq likewise gives yxq 0.
                        decimal.TryParse($"{item.dj_hy}", out decimal dj_hy);
                        model.dj_hy = dj_hy;
                        decimal.TryParse($"{item.dj_ls}", out decimal dj_ls);
                        model.dj_ls = dj_ls;
                        int.TryParse(item.bzq, out int yxq);
                        model.yxq = yxq;
                        res.Add(model);
                    }

                    string json_param = JsonConvert.SerializeObject(res);
                    var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_shop", id_shop }
                        , { "id_user", id_user }
                        , { "json_param", json_param }
                    };

                    // The result of this post is returned as the method result.
                    br = await DoPost(ApiUrl.ShopspService_AddSpbqdy, parameter, true, true);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}", nameof(PostRequest));

                br.Success = false;
                br.Message.Clear();
                br.Message.Add("提交失败");
                return br;
            }

            return br;
        }

        /// <summary>
        /// 更新单据状态
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public async Task<BaseResult> EditRequest(Hashtable ht)
        {
            // ht["list"] must hold a List<Tb_Shopsp>; otherwise the as-cast yields null and an
            // empty result is returned without a call.
            BaseResult br = new BaseResult();
            try
            {
                List<Tb_Shopsp> list = ht["list"] as List<Tb_Shopsp>;
                if (list == null)
                {
                    return br;
                }

                StringBuilder sb = new StringBuilder();
                foreach (var item in list)
                {
                    // Each bill id is prefixed with a comma, so two rows give ",a,b"; duplicates
                    // are sent as they are.
                    sb.Append($",{item.id_bill}");
                }

                var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_shop", id_shop }
                        , { "ids", sb.ToString() }
                    };
                // The posted id string is the only payload besides the master user and shop.
                br = await DoPost(ApiUrl.ShopspService_EditSpbqdy, parameter, true, true);
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}", nameof(EditRequest));

                br.Success = false;
                br.Message.Clear();
                br.Message.Add("更新失败");
                return br;
            }
            return br;
        }

        /// <summary>
        /// 更新单据状态
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public async Task<BaseResult> UpdateState(Hashtable ht)
        {
            // ht["list"] must hold a List<Tb_Shopsp>; otherwise the as-cast yields null and an
            // empty result is returned without a call.
            BaseResult br = new BaseResult();
            try
            {
                List<Tb_Shopsp> list = ht["list"] as List<Tb_Shopsp>;
                if (list == null)
                {
                    return br;
                }

                StringBuilder sb = new StringBuilder();
                // Each bill id is sent once, however many printed rows share it.
                var result = list.GroupBy(item => item.id_bill).Select(item => item.First()).ToList();
                foreach (var item in result)
                {
                    sb.Append($",{item.id_bill}");
                }

                if (sb.Length > 0)
                {
                    // The leading comma is dropped, giving "a,b" for two bills; an empty list
                    // sends "".
                    sb.Remove(0, 1);
                }

                var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_shop", id_shop }
                        , { "ids", sb.ToString() }
                    };
                br = await DoPost(ApiUrl.LabelService_AddLabelPrintCount, parameter, true, true);
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}", nameof(UpdateState));

                br.Success = false;
                br.Message.Clear();
                br.Message.Add("更新失败");
                return br;
            }
            return br;
        }


        /// <summary>
        /// 更新单据状态
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public async Task<BaseResult> UpdateZkmcx(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                // ht["list"] must hold a List<Tb_Shopsp>; otherwise the as-cast yields null and an
                // empty result is returned without a call.
                List<Tb_Shopsp> list = ht["list"] as List<Tb_Shopsp>;
                if (list == null)
                {
                    return br;
                }
                List<PromoteZkmPrintCount> zkms = new List<PromoteZkmPrintCount>();
                foreach (var item in list)
                {
                    // Counts prints per discount code. For example, rows with codes X, X and Y
                    // give X 2 and Y 1, and the id of the first row of each code is kept.
                    var model = zkms.FirstOrDefault(t => t.zkm == item.zkm);
                    if (model != null)
                    {
                        model.printcount++;
                    }
                    else
                    {
                        zkms.Add(new PromoteZkmPrintCount()
                        {
                            id=item.id,
                            printcount = 1,
                            zkm = item.zkm
                        });
                    }
                }

                // The list is serialized and then compressed by GZipUtil before being posted as
                // json_param.
                var json_param = JsonConvert.SerializeObject(zkms);
                //GZIP压缩字符串传输数据
                var gzip_json_param = GZipUtil.GZipCompressString(json_param);
                var parameter = new Dictionary<string, string>()
                    {
                        { "id_masteruser", id_masteruser }
                        , { "id_shop", id_shop }
                        , { "json_param", gzip_json_param }
                    };
                br = await DoPost(ApiUrl.PromoteService_UpdateZkmPrintCount, parameter, true, true);
            }
            catch (Exception ex)
            {
                Log.Error($"{ex.Message}", nameof(UpdateZkmcx));

                br.Success = false;
                br.Message.Clear();
                br.Message.Add("更新失败");
                return br;
            }
            return br;
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="list"></param>
        public void AddRang(List<Tb_Shopsp_Db> list, bool update_price = true)
        {
            // One timestamp is shared by every item in the batch.
            var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            foreach (var item in list)
            {
                // Items are normalised in place, so the caller's list is changed. id_kcsp copies
                // id_sp before id_sp may be filled from id below, so an item arriving without
                // id_sp gets an empty id_kcsp.
                item.id_shop = id_shop;
                item.id_spfl = string.IsNullOrEmpty(item.id_spfl) ? "0" : item.id_spfl;
                item.id_kcsp = item.id_sp ?? "";
                item.dj_ls = item.dj_ls.Digit(2);
                item.mc = item.mc?.Trim() ?? "";
                item.barcode = item.barcode?.Trim() ?? "";
                item.bm = item.bm?.Trim() ?? "";
                item.zjm = item.zjm?.Trim() ?? "";
                item.dw = item.dw?.Trim() ?? "";
                item.rq_create = now;
                // 检查称重方式是否在指定范围内，并根据包装单位设置默认值
                if (item.flag_czfs != 1 && item.flag_czfs != 2 && item.flag_czfs != 0)
                {
                    // A weighing mode outside 0, 1 and 2 is inferred from the unit. A unit
                    // contained in Global.WeightUnit, compared case-insensitively as a substring,
                    // gives 1, and anything else gives 2. An empty unit counts as contained,
                    // because every string contains the empty string.
                    if (!Global.WeightUnit.ToLower().Contains(item?.dw?.ToLower()?.Trim()))
                    {
                        item.flag_czfs = 2;
                    }
                    else
                    {
                        item.flag_czfs = 1;
                    }
                }

                if (string.IsNullOrEmpty(item.zjm))
                {
                    // An empty zjm is generated from the first pinyin letters of the name.
                    item.zjm = WordsHelper.GetFirstPinyin(item.mc);
                }

                if (string.IsNullOrEmpty(item.id))
                {
                    // New items get a GUID id, and id_sp then defaults to that id.
                    item.id = System.Guid.NewGuid().ToString();
                }
                if (string.IsNullOrEmpty(item.id_sp))
                {
                    item.id_sp = item.id;
                }
            }

            // 新增临时表
            DAL.ExecTransaction((connetion, transaction) =>
            {
                // Staging table with the same columns as the goods data; it is created if missing,
                // emptied, then bulk-inserted 500 rows at a time inside one transaction.
                string tb_structure = @"create table if not exists tb_shopsp_tmp (id_shop varchar (40) NOT NULL, id varchar (40) NOT NULL, id_spfl varchar (40) NOT NULL, id_sp varchar (40), id_kcsp varchar (40) NOT NULL, bm varchar (30), mc nvarchar (200), gg nvarchar (100), cd nvarchar (40), zjm varchar (30), yxq int DEFAULT 0, barcode varchar (30), zhl decimal (28, 7) NOT NULL DEFAULT 1, dw nvarchar (20) NOT NULL, dj_ls decimal (28, 7), dj_hy decimal (28, 7), dj_jh decimal (28, 7), dj_ps decimal (28, 7) DEFAULT 0, dj_pf decimal (28, 7) DEFAULT 0, flag_czfs tinyint NOT NULL, flag_state tinyint NOT NULL, rq_create varchar (30), flag_delete tinyint NOT NULL DEFAULT 0, bz varchar (200), nlast bigint, color nvarchar (20), size nvarchar (20), id_xtsp VARCHAR (40), flag_nozk tinyint, flag_nojf tinyint, id_shop_create VARCHAR (40), flag_type tinyint, dj_ls_min DECIMAL (28, 7) DEFAULT (0), dj_hy2 DECIMAL (28, 7), dj_hy3 DECIMAL (28, 7), dj_pf2 DECIMAL (28, 7), dj_pf3 DECIMAL (28, 7), dj_pf4 DECIMAL (28, 7), id_gys VARCHAR (40), id_pp varchar(40), CONSTRAINT PK_TB_SHOPSP_TMP PRIMARY KEY (id));";
                connetion.Execute(tb_structure, null);

                // 插入数据
                List<Tb_Shopsp_Db_Tmp> model_tmp = EntityUtil.Mapper<Tb_Shopsp_Db_Tmp>(list);
                string deleteSql = "delete from tb_shopsp_tmp";
                connetion.Execute(deleteSql, transaction);
                var res = connetion.BatchInsert(model_tmp, 500, transaction);
                Log.Info($"新增商品临时表记录数：{res}");
            });


            // 查找要更新的数据
            List<Tb_Shopsp_Db> listUpdates = new List<Tb_Shopsp_Db>();


            // First update set: staged rows whose id exists in tb_shopsp while their barcode does
            // not, which means an existing record whose barcode is changing. The whole tb_shopsp
            // table is loaded to match them.
            List<Tb_Shopsp_Db_Tmp> list_update_tmp = DAL.QueryList<Tb_Shopsp_Db_Tmp>(@"select * from tb_shopsp_tmp where id in (select id from tb_shopsp) and barcode not in (select barcode from tb_shopsp);").ToList();
            if (list_update_tmp.Count > 0)
            {
                IEnumerable<Tb_Shopsp_Db> list_shopsp_db = DAL.QueryList<Tb_Shopsp_Db>();
                List<Tb_Shopsp_Db> update = EntityUtil.Mapper<Tb_Shopsp_Db>(list_update_tmp);
                foreach (var item in update)
                {
                    Tb_Shopsp_Db res2 = list.FirstOrDefault(t => t.id == item.id);
                    Tb_Shopsp_Db res3 = list_shopsp_db.FirstOrDefault(t => t.id == item.id);
                    // The input item takes the stored id and id_sp. When update_price is false,
                    // the stored retail price is kept as well.
                    if (res2 != null && res3 != null)
                    {
                        res2.id = res3.id;
                        res2.id_sp = res3.id_sp;
                        if (!update_price)
                        {
                            res2.dj_ls = res3.dj_ls;
                        }
                        listUpdates.Add(res2);
                    }
                }
            }


            // Second update set: staged rows whose barcode already exists. It cannot overlap the
            // first set, which requires the barcode to be absent.
            List<Tb_Shopsp_Db_Tmp> list_update_tmp2 = DAL.QueryList<Tb_Shopsp_Db_Tmp>(@"select * from tb_shopsp_tmp where barcode in (select barcode from tb_shopsp);").ToList();
            if (list_update_tmp2.Count > 0)
            {
                IEnumerable<Tb_Shopsp_Db> list_shopsp_db2 = DAL.QueryList<Tb_Shopsp_Db>();
                List<Tb_Shopsp_Db> update2 = EntityUtil.Mapper<Tb_Shopsp_Db>(list_update_tmp2);
                foreach (var item in update2)
                {
                    // Items are matched by barcode, taking the first input item and the first
                    // stored record with that barcode, and the input adopts the stored id so the
                    // update targets the existing record.
                    Tb_Shopsp_Db res4 = list.FirstOrDefault(t => t.barcode == item.barcode);
                    Tb_Shopsp_Db res5 = list_shopsp_db2.FirstOrDefault(t => t.barcode == item.barcode);
                    if (res4 != null && res5 != null)
                    {
                        res4.id = res5.id;
                        res4.id_sp = res5.id_sp;
                        if (!update_price)
                        {
                            res4.dj_ls = res5.dj_ls;
                        }

                        // Only these thirteen fields decide whether an update is needed. For
                        // example, a change in dj_hy alone leaves the item out of listUpdates.
                        if (res4.mc == res5.mc
                            && res4.dj_ls == res5.dj_ls
                            && res4.dw == res5.dw
                            && res4.flag_delete == res5.flag_delete
                            && res4.flag_state == res5.flag_state
                            && res4.gg == res5.gg
                            && res4.cd == res5.cd
                            && res4.flag_czfs == res5.flag_czfs
                            && res4.barcode == res5.barcode
                            && res4.bm == res5.bm
                            && res4.zjm == res5.zjm
                            && res4.bz == res5.bz
                            && res4.yxq == res5.yxq
                            )
                        {
                            continue;
                        }
                        listUpdates.Add(res4);
                    }
                }
            }

            if (listUpdates.Any())
            {
                int count_update = 0;
                // All updates run record by record inside one transaction, and the count is logged
                // afterwards.
                DAL.ExecTransaction((connetion, transaction) =>
                {
                    foreach (var item in listUpdates)
                    {
                        connetion.Update(item, transaction);
                        count_update++;
                    }
                });
                Log.Info($"更新商品正式表记录数：{count_update}");
            }


            // Rows whose barcode and id are both unknown are inserted with select *, which depends
            // on tb_shopsp_tmp and tb_shopsp having the same column order. The staging table is
            // emptied only here; otherwise its rows stay until the next call clears them at the
            // start.
            int count = Convert.ToInt32(DAL.Get("select count(1) from tb_shopsp_tmp where barcode not in (select barcode from tb_shopsp) and id not in (select id from tb_shopsp);"));
            if (count > 0)
            {
                int res = DAL.Execute("insert into tb_shopsp select * from tb_shopsp_tmp where barcode not in (select barcode from tb_shopsp) and id not in (select id from tb_shopsp);");
                Log.Info($"新增商品正式表记录数：{res}");

                DAL.Execute($"delete from tb_shopsp_tmp");
            }

        }

        #region 拼接SQL
        /// <summary>
        /// type 1 returns a plain SQL string ending in "where 1=1 ", so callers can append "and …"
        /// conditions. Any other type returns PageParameters for DAL.PageList with the given page
        /// and page size. The Lite edition drops the brand column and the tb_pp join. The promotion
        /// join brings in dj_cx only from single-item price promotions active today for shop '0' or
        /// the current shop, and GetCxd removes that date text by exact match.
        /// </summary>
        private object GetSql(int type = 0, int page = 0, int pageSize = 10)
        {
            var brand = "pp.mc as brand, ";
            var leftpp = "left join tb_pp pp on pp.id=sp.id_pp ";

            if (EditionConfig.Edition.GetValueOrDefault() == Edition.Lite)
            {
                brand = leftpp="";
            }

            //GetPageData
            PageParameters pageParameters = new PageParameters()
            {
                KeyFiled = "sp.id",
                OrderBy = "sp.barcode",
                PageIndex = page,
                PageSize = pageSize,
                ShowField = @$"{brand}(case when sp.flag_state=1 and sp.flag_delete=0 then '正常' else '停用/删除' end) mc_state
                                    ,(case when sp.flag_czfs=1 then '称重' 
                                    when sp.flag_czfs=2 then '计件' else '普通' end) mc_czfs
                                    ,sp.id, sp.bm, sp.mc, sp.color, sp.size, sp.dw, sp.gg, sp.barcode, sp.dj_ls, sp.dj_hy, sp.dj_jh, sp.dj_pf, sp.yxq bzq, sp.cd, sp.bz, sp.dj_jh, sp.rq_create, sp.flag_czfs, sp.zjm, sp.id_spfl
                                    , sp.id_gys, spfl.mc mc_spfl, spfl.bm bm_spfl, spfl.path path_spfl, gys.mc mc_gys, gys.bm bm_gys
                                    , shop.mc name_shop, shop.bm bm_shop, promote.result_1 dj_cx, promote.day_b cx_start, promote.day_e cx_end ,sp.dj_hy2,sp.dj_hy3,pic.pic_path,sp.dj_pf,sp.dj_pf2,sp.dj_pf3 ",
                Sql = $@"tb_shopsp sp {leftpp} left join tb_spfl spfl on spfl.id = sp.id_spfl 
                            left join (select * from tb_sp_pic where flag_delete=0 group by id_sp) pic on pic.id_sp = sp.id_sp and pic.flag_delete = 0
                            left join tb_gys gys on gys.id = sp.id_gys left join
                                tb_shop shop
                            on shop.id = sp.id_shop left join tb_promote promote on promote.id_object = sp.id_sp and promote.style = 'dp' and promote.preferential = 'tj' and promote.day_b <= datetime('now') and datetime('now') <= promote.day_e and promote.flag_stop = 0 and promote.flag_delete = 0 and exists ( select id_bill from tb_promote_shop where id_bill = promote.id_bill and ( id_shop = '0' or id_shop = '{id_shop}'))",
                CountSql = @"tb_shopsp sp left join tb_spfl spfl on spfl.id = sp.id_spfl left join tb_gys gys on gys.id = sp.id_gys",
            };

            if (type == 1)
            {
                string sql = $@"select {pageParameters.ShowField} from {pageParameters.Sql} where 1=1 ";
                return sql;
            }

            return pageParameters;
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }
        #endregion 拼接SQL

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private async Task<List<Tb_Shopsp_Print>> GetData(Hashtable ht)
        {
            // Collects rows across repeated calls, using nlast as a cursor. The starting value
            // comes from ht and becomes 0 when it is not numeric.
            List<Tb_Shopsp_Print> list = new List<Tb_Shopsp_Print>();
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();

                var rq_b = $"{ht["rq_b"]}";
                var rq_e = $"{ht["rq_e"]}";
                var nlast = $"{ht["nlast"]}";
                var flag_lx = $"{ht["flag_lx"]}";
                while (true)
                {
                    long.TryParse(nlast, out long _nlast);

                    dic.Clear();
                    dic.Add("id_masteruser", id_masteruser);
                    dic.Add("id_shop", id_shop);
                    dic.Add("rq_b", rq_b);
                    dic.Add("rq_e", rq_e);
                    dic.Add("flag_lx", flag_lx);
                    // The cursor is re-sent on every round. After the first batch, if the largest
                    // nlast seen is 120, the next request asks with nlast 120.
                    dic.Add("nlast", _nlast.ToString());
                    BaseResult br = await DoPost("/LabelService/GetShopspListByRq", dic, true, true);

                    // The loop ends on a failed call, a null list or an empty batch, returning
                    // everything gathered so far.
                    if (!br.Success)
                    {
                        break;
                    }

                    List<Tb_Shopsp_Print> res = JsonConvert.DeserializeObject<List<Tb_Shopsp_Print>>(br.Data.ToString());

                    if (res == null || !res.Any())
                    {
                        break;
                    }

                    list.AddRange(res);
                    // The cursor is the maximum nlast across all rows collected so far, not only
                    // the latest batch.
                    nlast = list.Max(t => t.nlast).ToString();
                }
            }
            catch (Exception)
            {
            }
            // An exception also ends the loop, and the rows gathered before it are returned.
            return list;
        }

        #endregion 获取单据明细

    }
}
