/*
 * Carries summary data for a template: goods and video counts, a video type, its resources, its
 * child template ids, and the position and size of its first picture and first video component.
 * LabelPicture and LabelVideo hold the same four integers but are separate types.
 * ChildTemplateIdEx adds a new_id next to the inherited id.
 */
using System.Collections.Generic;
using JalriMex.LabelBuild.Misc;

namespace JalriMex.LabelBuild.Model
{
    public class Tb_Info_Template
    {
        public int sp_count { get; set; }                           //商品数
        public int video_count { get; set; }                        //视频数
        public LabelPicture picture { get; set; }                   //模板下的第一个图片组件
        public LabelVideo video { get; set; }                       //模板下的第一个视频组件
        public int video_type { get; set; }                         //视频类型
        /// <summary>
        /// resource and childtemplateids are fields that start as empty lists, so a new instance
        /// never returns null for them. picture and video stay null until they are set.
        /// </summary>
        public List<Resource> resource = new List<Resource>();      
        public List<ChildTemplateId> childtemplateids = new List<ChildTemplateId>();//子模板
    }
    public class LabelPicture
    {
        /// <summary>
        /// X, Y, Width and Height are plain ints with no range check, so negative or zero sizes are
        /// stored as given.
        /// </summary>
        public int X { get; set; }                                  //横坐标
        public int Y { get; set; }                                  //纵坐标
        public int Width { get; set; }                              //宽度
        public int Height { get; set; }                             //高度
    }
    public class LabelVideo {
        public int X { get; set; }                                  //横坐标
        public int Y { get; set; }                                  //纵坐标
        public int Width { get; set; }                              //宽度
        public int Height { get; set; }                             //高度
    }
    public class ChildTemplateId
    {
        public string id { get; set; }
    }
    public class ChildTemplateIdEx : ChildTemplateId
    {
        public string new_id { get; set; }
    }
}
