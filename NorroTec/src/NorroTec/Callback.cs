namespace NorroTec
{
    /// <summary>
    /// UIEditorEventManager的事件回调，参数为SendEvent传入的参数(单参数SendEvent时为null)
    /// </summary>
    public delegate void Callback(params object[] args);
}
