/*
 * Maps the current PUtil.TYPE onto a broader PCLASS group: ESL alone gives ESL, the three label
 * kinds give LBL and the three POP kinds give POP.
 */
using System;

namespace JalriMex.LabelBuild.Utility
{
    public class Product
    {
        public static Model.Enums.PCLASS Type
        {
            get
            {
                if (PUtil.TYPE == Model.Enums.PTYPE.ESL)
                {
                    return Model.Enums.PCLASS.ESL;
                }
                else if (PUtil.TYPE == Model.Enums.PTYPE.LBL ||PUtil.TYPE == Model.Enums.PTYPE.CYVIBEX|| PUtil.TYPE == Model.Enums.PTYPE.CHST)
                {
                    return Model.Enums.PCLASS.LBL;
                }
                else if (PUtil.TYPE == Model.Enums.PTYPE.POP || PUtil.TYPE == Model.Enums.PTYPE.CYPOP ||PUtil.TYPE == Model.Enums.PTYPE.SHPOP)
                {
                    return Model.Enums.PCLASS.POP;
                }
                // Any other type falls through to 0, the enum's zero value.
                return 0;
            }
        }
    }
}
