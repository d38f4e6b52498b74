/*
 * Contract for reading an int by parameter code and a bool check keyed by flag_lx.
 */
namespace JalriMex.IBLL
{
    public interface ITs_ParmBLL
    {
        int GetDigitValue(string parmcode);

        bool GetDataAuthen(string flag_lx);
    }
}
