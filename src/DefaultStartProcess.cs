/// <summary>
/// Start-up connection purposes.
/// </summary>
public class DefaultStartProcess
{
    /// <summary>
    /// What a connection is opened for (NetBase.m_NetConnectFor): UILogin sets 0 for a login and 1
    /// for a register.
    /// </summary>
    public enum NET_CONNECT_FOR
    {
        NET_CONNECT_LOGIN = 0
    }
}
