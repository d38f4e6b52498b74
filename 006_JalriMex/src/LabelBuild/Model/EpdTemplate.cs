/*
 * Holds an EPD label template's settings as settable properties: name, resolution, type, status,
 * thumbnail, item count, outer and context sizes, and child items.
 */
using System.Collections.Generic;

namespace JalriMex.LabelBuild.Model
{
    public class EpdTemplate
    {
        public string name { get; set; }
        public string resolution { get; set; }
        public string type { get; set; }
        public int itemNum { get; set; }
        public int status { get; set; }
        public string thumbnail { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public int contextWidth { get; set; }
        public int contextHeight { get; set; }
        /// <summary>
        /// Stays null until assigned, because nothing here creates the list.
        /// </summary>
        public List<Child_listItem> child_list { get; set; }
    }
}
