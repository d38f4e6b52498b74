/*
 * Contract with one parameterless method returning the label type columns.
 */
using System.Collections.Generic;
using JalriMex.LabelBuild.Model;

namespace JalriMex.IBLL
{
    public interface ITs_LabelTypeColumnBLL
    {
        List<Ts_LabelTypeColumn> GetList();
    }
}
