namespace JalriMex.DBAPI.Utility
{
    /// <summary>
    /// 全局
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// FrmExcel 保存的 Excel 列对应（EXCELBLL 读取）
        /// </summary>
        public static string ItemConfig => DirUtil.DataDir + "itemconfig.json";

        /// <summary>
        /// 商户易分类缓存
        /// </summary>
        public static string CategoryTemp => DirUtil.DataDir + "category.json";

        public static readonly string SignKey = "YOUR_SIGN_KEY";

        /// <summary>
        /// 称重商品的单位
        /// </summary>
        public static readonly string WeightUnit = "kg,千克,公斤,g,500g,斤,KG,500G,G";
    }
}
