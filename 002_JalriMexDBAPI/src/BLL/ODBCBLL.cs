/*
 * Reuses DSNBLL unchanged, so ODBC sources are read the same way.
 */
using JalriMex.DBAPI.IBLL;

namespace JalriMex.DBAPI.BLL
{
    public class ODBCBLL : DSNBLL, IDBAPIBLL
    {
    }
}
