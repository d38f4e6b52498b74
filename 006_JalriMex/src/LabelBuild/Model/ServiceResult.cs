namespace JalriMex.LabelBuild.Model
{
    public class ServiceResult
    {
        /// <summary> [error/fail/success/..]</summary>
        public string State { get; set; }
        public string Message { get; set; }
        public string Number { get; set; }

        public object Data { get; set; }

        /// <summary>
        /// 出错时：警告或错误
        /// </summary>
        public Enums.ErrorLevel Level { get; set; }

        /// <summary>
        /// 出错时：列名
        /// </summary>
        public string ErrorColumn { get; set; }
    }

    /// <summary>
    /// ServiceResult.State values on the wire
    /// </summary>
    public static class ServiceState
    {
        public const string Done = "Done";
    }
}
