/*
 * Carries a single string, name, and has no other members or behaviour.
 */
using JalriMex.Utility;
using JalriMex.SQLiteHelper;

namespace JalriMex.Model
{
    public class DataTables
    {
        public string name { get; set; }
    }
}
