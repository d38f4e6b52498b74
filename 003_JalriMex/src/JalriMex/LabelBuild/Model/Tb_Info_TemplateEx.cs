/*
 * Pairs each resource and child template id with a new_id string. ResourceEx extends Resource with
 * that one member, and both lists start empty.
 */
using System.Collections.Generic;
using JalriMex.LabelBuild.Misc;

namespace JalriMex.LabelBuild.Model
{
    public class Tb_Info_TemplateEx
    {
        public string new_id { get; set; }
        public List<ResourceEx> resource = new List<ResourceEx>();
        public List<ChildTemplateIdEx> childtemplateids = new List<ChildTemplateIdEx>();
    }
    public class ResourceEx : Resource
    {
        public string new_id { get; set; }
    }
}
