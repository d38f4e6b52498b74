using System.Collections.Generic;

namespace JalriMex.LabelBuild.Model
{
    /// <summary>
    /// Return envelope for operations. Message starts as an empty list, so callers may add to it
    /// without a null check. Success and Level are separate: Level defaults to NotLogin (0) unless
    /// it is set explicitly.
    /// </summary>
    public class BaseResult
    {
        /// <summary>
        /// 通过/拒绝
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public List<string> Message { get; set; } = new List<string>();
        /// <summary>
        /// 结果
        /// </summary>
        public object Data { get; set; }
        /// <summary>
        /// 等级
        /// </summary>
        public Enums.ErrorLevel Level { get; set; }
        /// <summary>
        /// Parameterless constructor keeps the defaults above.
        /// </summary>
        public BaseResult() { }
    }
}
