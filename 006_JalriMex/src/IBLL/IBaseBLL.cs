namespace JalriMex.IBLL
{
    /// <summary>
    /// Marks the business classes (BaseBLL and what derives from it).
    /// </summary>
    public interface IBaseBLL
    {
    }
}
