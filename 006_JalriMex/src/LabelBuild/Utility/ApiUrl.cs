/*
 * Holds the relative endpoint paths that request code joins to a server domain before sending.
 * Every field is a public static readonly string of the form /Service/Action, with no host, query
 * or trailing slash, so callers supply the domain and any parameters. Because the fields are
 * readonly rather than const, other assemblies read the current value at run time and need no
 * rebuild when a path changes. Several members hold identical strings and differ only in the
 * domain they are sent to.
 */
using System.Collections.Generic;

namespace JalriMex.LabelBuild.Utility
{
    /// <summary>
    /// URL生成实体
    /// </summary>
    public static class ApiUrl
    {
        /// <summary>
        /// 登录
        /// </summary>
        public static readonly string AccountService_Login = "/AccountService/Login";

        /// <summary>
        /// The four template paths share the /TemplateService segment; TemplateService_Delete holds
        /// the same string as POP_TemplateService_Delete, so the two reach different endpoints only
        /// through the domain the caller picks.
        /// </summary>
        public static readonly string TemplateService_GetPageList = "/TemplateService/GetPageList";
        public static readonly string TemplateService_GetCompleteData = "/TemplateService/GetCompleteData";
        public static readonly string TemplateService_Save = "/TemplateService/Save";
        public static readonly string TemplateService_Delete = "/TemplateService/Delete";


        /// <summary>
        /// The POP_ResourceService members further down share this service segment, but none of
        /// them repeats the GetPageList action.
        /// </summary>
        public static readonly string ResourceService_GetPageList = "/ResourceService/GetPageList";


        public static readonly string Home_GetUniqueID = "/Home/GetUniqueID";


        public static readonly string ResourceService_CopyResource = "/ResourceService/CopyResource";

        /// <summary>
        /// Same string as POP_TemplateService_GetTemplateUseFLTree; only the caller's choice of
        /// domain tells the two apart, so editing one leaves the other as it was.
        /// </summary>
        public static readonly string TemplateService_GetTemplateUseFLTree = "/TemplateService/GetTemplateUseFLTree";

        public static readonly string PayService_CreateTemplatePayOrder = "/PayService/CreateTemplatePayOrder";

        public static readonly string PayService_QueryOrder = "/PayService/QueryOrder";
        public static readonly string PayService_GetTemplatePayPageList = "/PayService/GetTemplatePayPageList";



        public static readonly string AccountService_ThirdLogin = "/AccountService/ThirdLogin";
        /// <summary>
        /// 最新一笔交班
        /// </summary>
        public static readonly string ShopspService_GetShopspBynlast = "/ShopspService/GetShopspBynlast";
        /// <summary>
        /// 交班信息推送
        /// </summary>
        public static readonly string ExchangeService_Get = "/ExchangeService/Get";
        /// <summary>
        /// These two BusinessService actions differ only in the ShopSp part of the name, so check
        /// the exact letters when editing either string.
        /// </summary>
        public static readonly string BusinessService_GetSptjList = "/BusinessService/GetSptjList";
        public static readonly string BusinessService_GetShopSpTjList = "/BusinessService/GetShopSpTjList";
        /// <summary>
        /// Together with LabelService_GetPaper, LabelService_AddLabelPrintCount and
        /// LabelService_AddLabelSq below, these make up every path under /LabelService.
        /// </summary>
        public static readonly string LabelService_Add = "/LabelService/Add";
        public static readonly string LabelService_List = "/LabelService/List";
        public static readonly string LabelService_Delete = "/LabelService/Delete";
        public static readonly string BusinessService_ProcedureQuery = "/BusinessService/ProcedureQuery";

        public static readonly string LabelService_GetPaper = "/LabelService/GetPaper";
        /// <summary>
        /// The three Spbqdy paths sit under ShopspService and differ only in their Add, Get and
        /// Edit verbs.
        /// </summary>
        public static readonly string ShopspService_AddSpbqdy = "/ShopspService/AddSpbqdy";
        public static readonly string ShopspService_GetSpbqdy = "/ShopspService/GetSpbqdy";
        public static readonly string ShopspService_EditSpbqdy = "/ShopspService/EditSpbqdy";
        /// <summary>
        /// ExternalService paths; the three documented members below, CustomQuery and
        /// GeneralWebProcQuery address the same service segment.
        /// </summary>
        public static readonly string ExternalService_GetUserInfo = "/ExternalService/GetUserInfo";
        public static readonly string ExternalService_GetItemData = "/ExternalService/GetItemData";
        public static readonly string ExternalService_GetCategoryData = "/ExternalService/GetCategoryData";

        /// <summary>
        /// 进销存商品入库单据总：getBillTitle
        /// </summary>
        public static readonly string ExternalService_GetBillTitle = "/ExternalService/GetBillTitle";
        /// <summary>
        /// 进销存商品入库单据详情：getImportBill
        /// </summary>
        public static readonly string ExternalService_GetImportBill = "/ExternalService/GetImportBill";
        /// <summary>
        /// 进销存大小标打印页面模糊查询：getImportQuery
        /// </summary>
        public static readonly string ExternalService_GetImportQuery = "/ExternalService/GetImportQuery";

        // POP_ members are paths on the POP domain (DoPostPop).
        // (DoPost puts the ink-screen service's "Epd" before TemplateService itself)
        public static readonly string EpdTemplateService_GetEslEpdColor = "/TemplateService/GetEslEpdColor";
        /// <summary>
        /// Like the color path above, this string carries no Epd segment of its own, so its final
        /// URL depends on the request helper adding it; sent through another helper it would reach
        /// the plain TemplateService.
        /// </summary>
        public static readonly string EpdTemplateService_GetEslEpdSize = "/TemplateService/GetEslEpdSize";
        public static readonly string ExternalService_CustomQuery = "/ExternalService/CustomQuery";
        public static readonly string ExternalService_GeneralWebProcQuery = "/ExternalService/GeneralWebProcQuery";
        public static readonly string LabelService_AddLabelPrintCount = "/LabelService/AddLabelPrintCount";
        public static readonly string LabelService_AddLabelSq = "/LabelService/AddLabelSq";
        public static readonly string Manager_IsPlatform = "/Manager/IsPlatform";
        /// <summary>
        /// From EpdTemplateService_GetEslEpdColor to the end the members are sorted by name, so new
        /// entries here keep that order. POP_AccountService_Login holds the same string as
        /// AccountService_Login.
        /// </summary>
        public static readonly string POP_AccountService_AuthLogin = "/AccountService/AuthLogin";
        public static readonly string POP_AccountService_GetUserData = "/AccountService/GetUserData";
        public static readonly string POP_AccountService_Login = "/AccountService/Login";
        public static readonly string POP_AccountService_Register = "/AccountService/Register";
        public static readonly string POP_AccountService_Reset = "/AccountService/Reset";
        public static readonly string POP_AccountService_SaveModuleComponent = "/AccountService/SaveModuleComponent";
        public static readonly string POP_PosterService_Upload = "/PosterService/Upload";
        public static readonly string POP_ResourceService_BatchImport = "/ResourceService/BatchImport";
        public static readonly string POP_ResourceService_GetNlastData = "/ResourceService/GetNlastData";
        public static readonly string POP_ResourceService_MediaAdd = "/ResourceService/MediaAdd";
        public static readonly string POP_ResourceService_MediaDelete = "/ResourceService/MediaDelete";
        public static readonly string POP_ResourceService_MediaUpdate = "/ResourceService/MediaUpdate";
        /// <summary>
        /// POP_SystemService_GetUniqueID differs from Home_GetUniqueID in its service segment, so
        /// moving a caller between them changes the path as well as the domain.
        /// </summary>
        public static readonly string POP_SystemService_GetSystemtime = "/SystemService/GetSystemtime";
        public static readonly string POP_SystemService_GetUniqueID = "/SystemService/GetUniqueID";
        public static readonly string POP_TemplateService_BatchSave = "/TemplateService/BatchSave";
        public static readonly string POP_TemplateService_Delete = "/TemplateService/Delete";
        public static readonly string POP_TemplateService_GetNlastData = "/TemplateService/GetNlastData";
        public static readonly string POP_TemplateService_GetTemplateUseFLTree = "/TemplateService/GetTemplateUseFLTree";
        /// <summary>
        /// All five TemplateUsefl paths carry the POP_ prefix; no member without it addresses this
        /// service segment.
        /// </summary>
        public static readonly string POP_TemplateUseflService_ChangeState = "/TemplateUseflService/ChangeState";
        public static readonly string POP_TemplateUseflService_Delete = "/TemplateUseflService/Delete";
        public static readonly string POP_TemplateUseflService_GetList = "/TemplateUseflService/GetList";
        public static readonly string POP_TemplateUseflService_Save = "/TemplateUseflService/Save";
        public static readonly string POP_TemplateUseflService_SetSort = "/TemplateUseflService/SetSort";
        public static readonly string POP_UtilityService_CaptchaCode = "/UtilityService/CaptchaCode";
        public static readonly string POP_UtilityService_SendSms = "/UtilityService/SendSms";
        public static readonly string PromoteService_UpdateZkmPrintCount = "/PromoteService/UpdateZkmPrintCount";
        /// <summary>
        /// These SystemService paths have no POP_ prefix, while POP_SystemService_GetSystemtime and
        /// POP_SystemService_GetUniqueID above use the same service segment with it.
        /// </summary>
        public static readonly string SystemService_GetCurrencyDigit = "/SystemService/GetCurrencyDigit";
        public static readonly string SystemService_GetFlagList = "/SystemService/GetFlagList";
        public static readonly string SystemService_GetPosLszd = "/SystemService/GetPosLszd";
        public static readonly string SystemService_GetShopParam = "/SystemService/GetShopParam";
        public static readonly string SystemService_LszdRegister = "/SystemService/LszdRegister";
        public static readonly string TemplateService_GetDefault = "/TemplateService/GetDefault";
        public static readonly string TemplateService_GetEslType = "/TemplateService/GetEslType";
        public static readonly string TemplateService_SetDefault = "/TemplateService/SetDefault";
    }
}
