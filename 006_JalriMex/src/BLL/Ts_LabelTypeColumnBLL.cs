/*
 * Builds the label column list from the Tb_Shopsp properties that carry PropertyAttribute. TYPE
 * comes from LType, CODE from the property name and NAME from the attribute's Name. The list is
 * written as JSON to DirUtil.LabelConfig and returned.
 */
using JalriMex.IBLL;
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Utility;
using System.Collections.Generic;
using System.Reflection;

namespace JalriMex.BLL
{
    public class Ts_LabelTypeColumnBLL : BaseBLL, ITs_LabelTypeColumnBLL
    {
        public List<Ts_LabelTypeColumn> GetList()
        {
            List<Ts_LabelTypeColumn> list = new List<Ts_LabelTypeColumn>();
            List<KeyValuePair<PropertyInfo, PropertyAttribute>> attributes = ReflectUtil.GetModelAttribute<Tb_Shopsp>();
            foreach(var item in attributes)
            {
                var val = item.Value;
                Ts_LabelTypeColumn model = new Ts_LabelTypeColumn
                {
                    TYPE = val.LType,
                    CODE = item.Key.Name,
                    NAME = val.Name
                };
                list.Add(model);
            }
            // The config file is rewritten on every call.
            TextUtil.WriteToFile(DirUtil.LabelConfig, JsonConvert.SerializeObject(list));
            return list;
        }
    }
}
