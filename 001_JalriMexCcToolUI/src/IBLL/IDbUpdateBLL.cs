namespace JalriMex.CcTool.IBLL
{
    public interface IDbUpdateBLL
    {
        /// <summary>Creates the tables of the local database that are missing.</summary>
        void Update();
    }
}
