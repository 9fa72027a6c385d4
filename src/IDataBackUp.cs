/// <summary>
/// Keeps a snapshot of type T. BackUpData returns a snapshot, and RevertToBack restores from one
/// that is supplied.
/// </summary>
public interface IDataBackUp<T>
{
    /// <summary>
    /// 备份当前的数据为备份
    /// </summary>
    void BackOnce();
    /// <summary>
    /// 用备份的数据去替换当前数据
    /// </summary>
    void RevertToLast();
   
    T BackUpData();

    void RevertToBack(T t);

}
