/*
 * Groups plain data classes with no methods. Ts_Local is a Serializable pair of strings, bm and
 * value, mapped to ts_local with bm marked Property(true). Inside the region are a category tree,
 * a template record, a type column descriptor and a print request.
 */
using JalriMex.SQLiteHelper;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalriMex.Model
{
    [Serializable]
    [Table("ts_local")]
    public class Ts_Local
    {
        /// <summary>
        /// bm
        /// </summary>
        [Property(true)]
        public String bm
        {
            get;
            set;
        }


        /// <summary>
        /// value
        /// </summary>
        public String value
        {
            get;
            set;
        }

    }


    #region 工具

    public class Ts_LabelCategory
    {
        /// <summary>
        /// Children of the same type make a tree. node starts null, and pid and path are plain
        /// strings that are never checked against that tree.
        /// </summary>
        public List<Ts_LabelCategory> node { get; set; }
        public string id { get; set; }
        public string mc { get; set; }
        public string bm { get; set; }
        public string path { get; set; }
        public string pid { get; set; }
        public int sort { get; set; }
    }
    /// <summary>
    /// Same string members as Tb_Label, without width and height.
    /// </summary>
    public class Ts_LabelTemplate
    {
        public string id_shop { get; set; }
        public string id_masteruser { get; set; }
        public string id_user { get; set; }
        public string label_mc { get; set; }
        public string label_data { get; set; }
        public string id { get; set; }
        public string id_create { get; set; }
    }

    [Serializable]
    public class Ts_LabelTypeColumn
    {
        public string NAME { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// TYPE is typed by Enums.LTYPE, while NAME and CODE are free strings with no initialiser.
        /// </summary>
        public Enums.LTYPE TYPE { get; set; }
    }

    public class Td_Label_Print_Request
    {
        public string id { get; set; }
        /// <summary>
        /// Every DateTime starts at the same fixed value set in code, and most strings start empty.
        /// id, id_masteruser and id_shop have no initialiser and stay null, and the numeric fields
        /// start at zero.
        /// </summary>
        public System.DateTime rq { get; set; } = new DateTime(1900, 1, 1);
        public string barcode { get; set; } = string.Empty;
        public string bm { get; set; } = string.Empty;
        public string mc { get; set; } = string.Empty;
        public string dw { get; set; } = string.Empty;
        public string gg { get; set; } = string.Empty;
        public string cd { get; set; } = string.Empty;
        public string bz { get; set; } = string.Empty;
        public string id_create { get; set; } = string.Empty;
        public System.DateTime rq_create { get; set; } = new DateTime(1900, 1, 1);
        public System.DateTime rq_print { get; set; } = new DateTime(1900, 1, 1);
        public string id_masteruser { get; set; }
        public string id_shopsp { get; set; } = string.Empty;
        public string id_spfl { get; set; } = string.Empty;
        public string id_shop { get; set; }
        public int yxq { get; set; }
        public decimal dj_ls { get; set; }
        public decimal dj_hy { get; set; }
        public decimal sl { get; set; }
        public byte flag_print { get; set; }
    }

    #endregion
}
