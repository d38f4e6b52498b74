/*
 * BaseResult is what the library's methods return. ServiceResult mirrors a server's JSON reply,
 * and its State is compared against the ServiceState constants.
 */
using JalriMex.DBAPI.Model.Enums;
using System.Collections.Generic;

namespace JalriMex.DBAPI.Model
{
    /// <summary>
    /// 返回结果
    /// </summary>
    public class BaseResult
    {
        public bool Success { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add messages without checking for null first.
        /// </summary>
        public List<string> Message { get; set; } = new List<string>();
        public object Data { get; set; }
        public ErrorLevel Level { get; set; }
    }

    /// <summary>
    /// 服务端返回：{State, Message, Data, Level}
    /// </summary>
    public class ServiceResult
    {
        public string State { get; set; }
        public string Message { get; set; }
        public object Data { get; set; }
        public ErrorLevel Level { get; set; }
    }

    /// <summary>
    /// ServiceResult.State 的取值
    /// </summary>
    public static class ServiceState
    {
        /// <summary>
        /// These are plain string constants, so a match against State is exact and case-sensitive.
        /// </summary>
        public const string Done = "Done";
        public const string Fail = "Fail";
    }
}
