/*
 * Outcome of a call: Success, an optional Data payload, and Message, which starts empty.
 */
using System.Collections.Generic;

namespace JalriMex.CcTool.Model
{
    public class BaseResult
    {
        public bool Success { get; set; }

        public object Data { get; set; }

        public List<string> Message { get; set; } = new List<string>();
    }
}
