/*
 * Builds label column entries from attribute metadata on Tb_Shopsp's members, taking each one's
 * label type, member name as code, and display name. It then writes the list as JSON to the label
 * config path before returning it.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System.Collections.Generic;

namespace JalriMex.BLL
{
    public class Ts_LabelTypeColumnBLL :BaseBLL,ITs_LabelTypeColumnBLL
    {
        public List<Ts_LabelTypeColumn> GetList()
        {
            List<Ts_LabelTypeColumn> list = new List<Ts_LabelTypeColumn>();
            var rt = ReflectUtil.GetModelAttribute<Tb_Shopsp>();
            foreach (var m in rt)
            {
                Ts_LabelTypeColumn temp = new Ts_LabelTypeColumn()
                {
                    TYPE = m.Value.LType,
                    CODE = m.Key.Name,
                    NAME = m.Value.Name
                };
                list.Add(temp);
            }
            TextUtil.WriteToFile(DirUtil.LabelConfig, JsonConvert.SerializeObject(list));

            return list;
        }
    }
}
