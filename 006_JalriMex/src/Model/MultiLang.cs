/*
 * Holds key/value text pairs in langs, which starts as an empty list, so entries can be added
 * without creating it first.
 */
using System.Collections.Generic;
using JalriMex.LabelBuild.Model;

namespace JalriMex.Model
{
    public class MultiLang
    {
        public List<Lang> langs = new List<Lang>();
    }

    public class Lang
    {
        [Property(Name = "key")]
        public string key { get; set; }
        [Property(Name = "value")]
        public string value { get; set; }
    }
}
