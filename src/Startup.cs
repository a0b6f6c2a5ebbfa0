using System.Net;

namespace RenneVik.Wechat.Client;

/// <inheritdoc />
public class Startup : AppStartup
{
    /// <inheritdoc />
    public void ConfigureServices(IServiceCollection services)
    {
        // 保存访问令牌提供器
        services.AddSingleton(sp => new AccessTokenProvider(sp));
        // 注册令牌处理器
        services.AddTransient<AuthHandler>();

        // 注册 HTTP 客户端并绑定处理器
        services.AddHttpClient(Constant.HTTP_CLIENT_NAME_WECHAT_WORK)
            .ConfigurePrimaryHttpMessageHandler(() => new HttpClientHandler()
            {
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
            })
            .AddHttpMessageHandler<AuthHandler>();
    }
}
