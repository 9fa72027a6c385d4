namespace BriviNex
{
    // 接口
    public interface IBriviNexEvent
    {
        // 消息接收
        void OnReceive(int sessionID, byte[] data);

        // 关闭
        void OnClose(int sessionID, string reason);

        // 连接
        void OnConnect(int sessionID, object refId);

        // 连接失败
        void OnConnectFail(object refId, string reason);
    }
}
