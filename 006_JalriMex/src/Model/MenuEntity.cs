/*
 * Plain data holder for one menu entry, with a sort value, names, a code, an image, a parent code
 * and a controller name, and no behavior.
 */
namespace JalriMex.Model {
    using System.Windows.Forms;

    public class MenuEntity {
        public int Sort { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string Code { get; set; }
        public System.Drawing.Image Image { get; set; }
        public string ParentCode { get; set; }
        public string ControllerName { get; set; }
    }
}
