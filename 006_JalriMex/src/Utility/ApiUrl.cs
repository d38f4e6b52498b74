using System.Collections.Generic;

namespace JalriMex.Utility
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

        public static readonly string TemplateService_GetPageList = "/TemplateService/GetPageList";
        public static readonly string TemplateService_GetCompleteData = "/TemplateService/GetCompleteData";
        public static readonly string TemplateService_Save = "/TemplateService/Save";
        public static readonly string TemplateService_Delete = "/TemplateService/Delete";


        public static readonly string ResourceService_GetPageList = "/ResourceService/GetPageList";


        public static readonly string Home_GetUniqueID = "/Home/GetUniqueID";


        public static readonly string ResourceService_CopyResource = "/ResourceService/CopyResource";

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
        public static readonly string BusinessService_GetSptjList = "/BusinessService/GetSptjList";
        public static readonly string BusinessService_GetShopSpTjList = "/BusinessService/GetShopSpTjList";
        public static readonly string LabelService_Add = "/LabelService/Add";
        public static readonly string LabelService_List = "/LabelService/List";
        public static readonly string LabelService_Delete = "/LabelService/Delete";
        public static readonly string BusinessService_ProcedureQuery = "/BusinessService/ProcedureQuery";

        public static readonly string LabelService_GetPaper = "/LabelService/GetPaper";
        public static readonly string ShopspService_AddSpbqdy = "/ShopspService/AddSpbqdy";
        public static readonly string ShopspService_GetSpbqdy = "/ShopspService/GetSpbqdy";
        public static readonly string ShopspService_EditSpbqdy = "/ShopspService/EditSpbqdy";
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
    }
}
