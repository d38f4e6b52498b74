namespace JalriMex.Model.Enums
{
    /// <summary>
    /// 多语言 of the UI's LangUtil (zh_cn and en_us as in JalriMex.LabelBuild.Model.Enums.MultiLang);
    /// none means not yet read from the settings.
    /// </summary>
    public enum MultiLang
    {
        none = 0,
        [System.ComponentModel.Description("简体中文")]
        zh_cn = 1,
        [System.ComponentModel.Description("繁體中文")]
        zh_hk = 2,
        [System.ComponentModel.Description("English")]
        en_us = 3,
    }
}
