using System;
using JalriMex.LabelBuild.Model.Enums;

namespace JalriMex.LabelBuild.Utility
{
    public class PUtil
    {
        private static PTYPE _TYPE;
        /// <summary>
        /// Detected lazily from the process name and cached; NONE means not yet detected. A name
        /// containing several edition names takes the first in the order CYVIBEX, LBL, ESL.
        /// </summary>
        public static PTYPE TYPE
        {
            get
            {
                if (_TYPE == PTYPE.NONE)
                {
                    string name = PNameUtil.GetPName();
                    name = name.Replace("JalriMex.LabelTool.", "");
                    try
                    {
                        // 优先处理 CYVIBEX
                        if (name.ToUpper().Contains(PTYPE.CYVIBEX.ToString()))
                        {
                            name = PTYPE.CYVIBEX.ToString();
                        }
                        // 再处理 LBL
                        else if (name.ToUpper().Contains(PTYPE.LBL.ToString()))
                        {
                            name = PTYPE.LBL.ToString();
                        }
                        // 最后处理 ESL
                        else if (name.ToUpper().Contains(PTYPE.ESL.ToString()))
                        {
                            name = PTYPE.ESL.ToString();
                        }
                        // Enum.Parse is case-sensitive. If parsing fails or yields NONE, the
                        // edition defaults to ESL.
                        _TYPE = (PTYPE)Enum.Parse(typeof(PTYPE), name);
                    }
                    catch (Exception) { }
                    if (_TYPE == PTYPE.NONE)
                    {
                        _TYPE = PTYPE.ESL;
                    }
                }
                return _TYPE;
            }
            set
            {
                // Setting NONE makes the next read detect the edition again.
                _TYPE = value;
            }
        }
    }
}
