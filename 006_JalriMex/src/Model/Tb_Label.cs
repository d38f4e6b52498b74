/*
 * Plain data holder with string ids, label_mc and label_data text, and decimal width and height,
 * with no methods and no validation.
 */
using JalriMex.Utility;
using JalriMex.SQLiteHelper;

namespace JalriMex.Model
{
    public class Tb_Label
    {
        public string id_shop { get; set; }
        public string id_masteruser { get; set; }
        public string id_user { get; set; }
        public string label_mc { get; set; }
        public string label_data { get; set; }
        public string id { get; set; }
        public string id_create { get; set; }
        public decimal width { get; set; }
        public decimal height { get; set; }
    }
}
