/*
 * Stores an SQL option string set at construction, which only subclasses may change.
 */
namespace JalriMex.LabelBuild.Model
{
    public class SqlBaseCondition
    {
		public SqlBaseCondition(string sqlOpt)
		{
			this.SqlOpt = sqlOpt;
		}
        public string SqlOpt { get; protected set; }
    }
}
