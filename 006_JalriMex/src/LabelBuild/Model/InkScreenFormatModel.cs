/*
 * Plain data classes that mirror the JSON shape of an e-paper template. An EpdTemplate holds
 * canvas details and an ordered list of Child_listItem elements, each with a Desc for its
 * appearance and an Extension for its data binding.
 */
using System.Collections.Generic;

namespace JalriMex.LabelBuild.Model
{
    //--- 墨水屏模版长像结构
    public class EpdTemplate
    {
        public string name { get; set; }
        /// <summary>
        /// Width and height joined by "*", e.g. "296*128".
        /// </summary>
        public string resolution { get; set; }
        public string type { get; set; }
        public int itemNum { get; set; }
        public string thumbnail { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        public int contextWidth { get; set; }
        public int contextHeight { get; set; }
        public int status { get; set; }

        /// <summary>
        /// The order of this list is the order in which elements are written out.
        /// </summary>
        public List<Child_listItem> child_list { get; set; }
    }

    public class Child_listItem
    {
        public string name { get; set; }
        /// <summary>
        /// Position relative to the screen, already including the parent offset added in
        /// EpdTemplateBLL.
        /// </summary>
        public int x { get; set; }
        public int y { get; set; }
        public int w { get; set; }
        public int h { get; set; }
        public int angle { get; set; }
        public string type { get; set; }
        public Desc desc { get; set; }
        public Extension extension { get; set; }
        public string uuid { get; set; }
    }

    /// <summary>
    /// Text elements fill the text and font fields, image elements fill only src, and price
    /// elements set html to an empty string.
    /// </summary>
    public class Desc
    {
        public string text { get; set; }
        public string color { get; set; }
        public string fontSize { get; set; }
        public string fontWeight { get; set; }
        public string textAlign { get; set; }
        public string fontFamily { get; set; }
        public int? borderRadius { get; set; }
        public int? borderWidth { get; set; }
        public string html { get; set; }
        public string src { get; set; }
    }

    public class Extension
    {
        public string ex_type { get; set; }
        /// <summary>
        /// Data field reference written as "$" plus the field name, e.g. "$item_no"; left null for
        /// unbound elements.
        /// </summary>
        public string bind { get; set; }
        public Html html { get; set; }
        public string unit_price { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Styling for price elements: separate font sizes for the integer and fractional parts, and
    /// numFloatStyle set to "ct" or "cb" from DecimalPosition.
    /// </summary>
    public class Html
    {
        public string text { get; set; }
        public string color { get; set; }
        public string intFontSize { get; set; }
        public string floatFontSize { get; set; }
        public string fontWeight { get; set; }
        public string fontFamily { get; set; }
        public string textAlign { get; set; }
        public string numFloatStyle { get; set; }
        public string fontStyle { get; set; }
        public string textDecoration { get; set; }
        public string bgColor { get; set; }
    }
}
