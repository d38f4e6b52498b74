/*
 * Serializable record mapped by its Table attribute to tb_promote, where only id carries
 * Property(true), as bm does on Ts_Local.
 */
using JalriMex.LabelBuild.Model;
using System;

namespace JalriMex.Model
{
    [Serializable]
    [Table("tb_promote")]
    public class Tb_Promote
    {
        [Property(true)]
        public string id { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public string dh { get; set; }
        public string rule_name { get; set; }
    }
}
