/*
 * Data holder for a template record with shop, template type, content, pic_path and the
 * id_create/rq_create and id_edit/rq_edit pairs. Only id_usefl_root, id_usefl and je_buy have
 * initialisers, so every other string starts null and flag_delete starts at 0.
 */
using JalriMex.SQLiteHelper;

namespace JalriMex.Model
{
    public class Tb_LabelTemplate
    {
        public string id_usefl_root { get; set; } = string.Empty;
        public string id_usefl { get; set; } = string.Empty;
        public decimal je_buy { get; set; } = 0.00M;

        public string name_shop { get; set; }
        public string bm_shop { get; set; }
        public string name_template_type { get; set; }
        public string id_masteruser { get; set; }
        public string id { get; set; }
        public string mc { get; set; }
        public string id_shop { get; set; }
        public string id_template_type { get; set; }
        public string content { get; set; }
        public string pic_path { get; set; }
        public string id_create { get; set; }
        /// <summary>
        /// rq_create and rq_edit are strings rather than DateTime, so their format is whatever the
        /// producer supplies.
        /// </summary>
        public string rq_create { get; set; }
        public string id_edit { get; set; }
        public string rq_edit { get; set; }
        public int flag_delete { get; set; }
        public string nlast { get; set; }
        public string info_template { get; set; }
    }
}
