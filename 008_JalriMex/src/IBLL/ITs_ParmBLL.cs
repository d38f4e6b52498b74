/*
 * Contract reading an integer parameter by code and a bool for a flag_lx value.
 */
namespace JalriMex.IBLL
{
    public interface ITs_ParmBLL
    {
        int GetDigitValue(string parmcode);
        bool GetDataAuthen(string flag_lx);
    }
}
