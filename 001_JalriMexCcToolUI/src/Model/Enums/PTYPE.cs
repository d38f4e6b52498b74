namespace JalriMex.CcTool.Model.Enums
{
    /// <summary>
    /// Editions of the tool. CYVIBEX connects to one fixed data source through FrmConfig.
    /// </summary>
    public enum PTYPE
    {
        NONE = 0,
        CYVIBEX = 1
    }
}
