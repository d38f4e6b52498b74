namespace JalriMex.Utility
{
    public class BaseUtil
    {
        protected static IniUtil ini = new IniUtil("");
    }
}
