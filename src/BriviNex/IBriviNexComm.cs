namespace BriviNex
{
    // 通信接口
    public interface IBriviNexComm
    {
        // 状态
        bool Running { get; }
        
        // 销毁通信
        void Destroy();

        // 通信接收
        void Update(ref System.Collections.ArrayList updateStatList);

        // 发送
        int SendMsg(int sessionID, byte[] data);
        
        // 关闭连接
        void CloseLink(int sessionID);
        
        // 开始连接
        void Connect(string host, int port, object refId);
    }
}
