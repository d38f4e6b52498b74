/*
 * Marks which database writes to skip: none, insert, update, or both.
 */
namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// DbIgnore
    /// </summary>
    public enum DbIgnore
    {
        No = 0,
        Insert = 1,
        Update = 2,
        InsertAndUpdate = 3
    }

}
