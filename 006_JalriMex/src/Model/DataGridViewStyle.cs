/*
 * Holds one column's settings: an Id, a column name and a width.
 */
namespace JalriMex.Model
{
    public class DataGridViewStyle
    {
        public string Id { get; set; }
        public string ColumnName { get; set; }
        public int ColumnWidth { get; set; }
    }
}
