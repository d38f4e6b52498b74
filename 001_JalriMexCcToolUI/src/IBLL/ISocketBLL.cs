namespace JalriMex.CcTool.IBLL
{
    public interface ISocketBLL
    {
        /// <summary>Takes refresh requests from other programs on TCP (Global.SocketPort) until the program ends.</summary>
        void ListenSocket();
    }
}
