/*
 * Serializable record with day and time bounds as strings, an object id, a result string,
 * flag_stop and flag_delete integers, an id_hyfl_list string and a long; nothing here parses them.
 */
using System;
using System.Windows.Forms.Model;

namespace JalriMex.DBAPI.Model
{
    [Serializable]
    public class Tb_Promote_Web
    {
        public string id { set; get; }
        public string day_b { set; get; }
        public string day_e { get; set; }
        public string time_b { get; set; }
        public string time_e { get; set; }
        public string id_object { get; set; }
        public string result_1 { get; set; }
        public int flag_stop { set; get; }
        public string id_hyfl_list { set; get; }
        public int flag_delete { set; get; }
        public long nlast_long { get; set; }
    }
}
