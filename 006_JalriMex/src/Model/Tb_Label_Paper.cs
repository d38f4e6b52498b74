/*
 * Serializable holder for Id, Mc, decimal Width and Height, File_path and a byte Flag_delete; its
 * strings default to empty rather than null.
 */
using JalriMex.SQLiteHelper;
using System;

namespace JalriMex.Model
{
    [Serializable]
    public class Tb_Label_Paper
    {
        public string Id { get; set; } = string.Empty;
        public string Mc { get; set; } = string.Empty;
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public string File_path { get; set; } = string.Empty;
        public byte Flag_delete { get; set; }
    }
}
