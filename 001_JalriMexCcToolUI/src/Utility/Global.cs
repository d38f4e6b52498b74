namespace JalriMex.CcTool.Utility
{
    public class Global
    {
        /// <summary>
        /// The Windows service of the local shelf-label service (JalriMex.EslService.exe).
        /// </summary>
        public static string ServiceName = "JalriMex.EslService";

        /// <summary>
        /// The TCP port on which SocketBLL takes refresh requests from other programs.
        /// </summary>
        public static int SocketPort = 5002;
    }
}
