/*
 * Contract returning the label type column list synchronously.
 */
using JalriMex.LabelBuild.Model;
using System.Collections.Generic;

namespace JalriMex.IBLL
{
    public interface ITs_LabelTypeColumnBLL
    {
        List<Ts_LabelTypeColumn> GetList();
    }
}
