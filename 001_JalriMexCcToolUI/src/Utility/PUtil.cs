using JalriMex.CcTool.Model.Enums;
using System;

namespace JalriMex.CcTool.Utility
{
    public class PUtil
    {
        /// <summary>
        /// The edition, told by the program's file name: one that contains CYVIBEX is that edition.
        /// </summary>
        public static PTYPE TYPE { get; set; } = AppDomain.CurrentDomain.FriendlyName.ToUpper().Contains(PTYPE.CYVIBEX.ToString()) ? PTYPE.CYVIBEX : PTYPE.NONE;
    }
}
