/*
 * Reads the platform settings once, picks an internal-app or third-party token source by the
 * configured mode, and hands every token request to that source. Startup registers it as a
 * singleton, so the mode and settings are fixed once it is first resolved. A missing settings
 * section or an unknown mode throws during construction.
 */
using Furion.DependencyInjection;
using RenneVik.Caching;
using RenneVik.Wechat.Client.Api;
using RenneVik.Wechat.Configuration;

namespace RenneVik.Wechat.Client;

/// <summary>
/// 访问令牌提供器。
/// </summary>
public class AccessTokenProvider
{
    /// <summary>
    /// Chosen once in the constructor and never replaced afterwards.
    /// </summary>
    private readonly ITokenProvider _tokenProvider;

    /// <summary>
    /// 构造函数。
    /// </summary>
    public AccessTokenProvider(IServiceProvider serviceProvider)
    {
        // 获取配置

        var options = serviceProvider.GetRequiredService<IConfiguration>().Get<WechatWorkConfiguration>()?.WechatWork ?? throw new ArgumentNullException("缺失企业微信配置节点");

        var api = serviceProvider.GetRequiredService<IAuthApi>();

        var cache = serviceProvider.GetRequiredService<ICache>();

        // 根据模式创建对应的提供者
        _tokenProvider = options.Mode switch
        {
            WechatWorkMode.Internal => new InternalAppTokenProvider(api, cache, options),
            WechatWorkMode.ThirdParty => new ThirdPartyAppTokenProvider(api, cache, options),
            _ => throw new NotSupportedException($"不支持的模式: {options.Mode}")
        };
    }

    /// <summary>
    /// 获取访问令牌。
    /// </summary>
    /// <param name="cancellationToken">取消令牌。</param>
    /// <returns>访问令牌。</returns>
    public Task<string> GetAccessTokenAsync(CancellationToken cancellationToken = default)
    {
        // Pure delegation: caching and expiry are handled by the chosen source.
        return _tokenProvider.GetAccessTokenAsync(cancellationToken);
    }
}
