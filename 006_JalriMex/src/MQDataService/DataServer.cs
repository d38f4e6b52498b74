namespace MQDataService {
    /// <summary>
    /// ChangePWDCompletedEventHandler 代表用于处理 ChangePWDCompleted 事件的方法。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void ChangePWDCompletedEventHandler(object sender, ChangePWDCompletedEventArgs e);

    /// <summary>
    /// DownLoadCompletedEventHandler 代表用于处理 DownLoadCompleted 事件的方法。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void DownLoadCompletedEventHandler(object sender, DownLoadCompletedEventArgs e);

    /// <summary>
    /// ExistsCompletedEventHandler 代表用于处理 ExistsCompleted 事件的方法。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void ExistsCompletedEventHandler(object sender, ExistsCompletedEventArgs e);

    /// <summary>
    /// GetCompletedEventHandler 代表用于处理 GetCompleted 事件的方法。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void GetCompletedEventHandler(object sender, GetCompletedEventArgs e);

    /// <summary>
    /// GetSystemTimeCompletedEventHandler 代表用于处理 GetSystemTimeCompleted 事件的方法。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void GetSystemTimeCompletedEventHandler(object sender, GetSystemTimeCompletedEventArgs e);

    /// <summary>
    /// InitCompletedEventHandler 代表用于处理 InitCompleted 事件的方法。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void InitCompletedEventHandler(object sender, InitCompletedEventArgs e);

    /// <summary>
    /// RegisterClientCompletedEventHandler 代表用于处理 RegisterClientCompleted 事件的方法。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void RegisterClientCompletedEventHandler(object sender, RegisterClientCompletedEventArgs e);

    /// <summary>
    /// RemoveCompletedEventHandler 代表用于处理 RemoveCompleted 事件的方法。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void RemoveCompletedEventHandler(object sender, RemoveCompletedEventArgs e);

    /// <summary>
    /// RemoveInitCompletedEventHandler 代表用于处理 RemoveInitCompleted 事件的方法。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void RemoveInitCompletedEventHandler(object sender, RemoveInitCompletedEventArgs e);

    /// <summary>
    /// SendCompletedEventHandler 代表用于处理 SendCompleted 事件的方法。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void SendCompletedEventHandler(object sender, SendCompletedEventArgs e);

    /// <summary>
    /// VersionCompletedEventHandler 代表用于处理 VersionCompleted 事件的方法。
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    public delegate void VersionCompletedEventHandler(object sender, VersionCompletedEventArgs e);
}
