using Microsoft.Extensions.Logging;

namespace RenneVik.Client;

/// <summary>客户端基础接口。</summary>
public interface IClient
{
    /// <summary>服务提供器。</summary>
    IServiceProvider ServiceProvider { get; }

    /// <summary>日志记录器。</summary>
    ILogger Logger { get; }
}
