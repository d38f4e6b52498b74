using JalriMex.IDAL;
using JalriMex.LabelBuild.Utility;

namespace JalriMex.DAL
{
    /// <summary>
    /// A second database file (DataSyncBLL.GetInit's dbmiddle.db and the files it unpacks), chosen
    /// through DBMain; the main database while DBMain is empty.
    /// </summary>
    public class MiddleDAL : BaseDAL, IMiddleDAL
    {
        public string DBMain { get; set; }

        protected override string DataBase => string.IsNullOrEmpty(DBMain) ? DirUtil.DataBase : DBMain;
    }
}
