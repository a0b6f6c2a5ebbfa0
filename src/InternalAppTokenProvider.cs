/*
 * Returns the app's access token from the cache when present. Otherwise it fetches one with the
 * configured corp id and secret, then caches it for slightly less than its reported lifetime.
 */
using RenneVik.Caching;
using RenneVik.Wechat.Auth.Response;
using RenneVik.Wechat.Client.Api;
using RenneVik.Wechat.Configuration;

namespace RenneVik.Wechat.Client;

/// <summary>
/// 自建应用模式的 AccessToken 提供者。
/// </summary>
public class InternalAppTokenProvider : ITokenProvider
{
    private readonly IAuthApi _api;
    private readonly ICache _cache;
    private readonly WechatWorkOptions _options;

    /// <summary>
    /// 初始化 AccessTokenProvider。
    /// </summary>
    /// <param name="api">微信 API 客户端。</param>
    /// <param name="cache">缓存实例。</param>
    /// <param name="options">配置选项。</param>
    public InternalAppTokenProvider(IAuthApi api, ICache cache, WechatWorkOptions options)
    {
        _api = api;
        _cache = cache;
        _options = options;
    }

    /// <summary>
    /// 获取 AccessToken。
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns>AccessToken。</returns>
    public async Task<string> GetAccessTokenAsync(CancellationToken cancellationToken = default)
    {
        // 1. 缓存优先
        var cacheKey = $"{_options.CacheKeyPrefix}_{_options.CorpId}";
        // The key is the prefix, an underscore and the corp id, so apps that share a prefix and
        // corp id share one cached token.
        var token = await _cache.RetrieveAsync<string>(cacheKey, cancellationToken);
        // Empty or whitespace values count as a miss and lead to a fresh fetch.
        if (!string.IsNullOrWhiteSpace(token))
        {
            return token;
        }

        // 2. 调用微信接口
        TokenResponse response = await _api.GetCorpTokenAsync(_options.CorpId, _options.CorpSecret, cancellationToken);

        // 3. 缓存写入（提前5分钟过期）
        var expiration = response.ExpiresIn > 300
            ? TimeSpan.FromSeconds(response.ExpiresIn - 300)
            : TimeSpan.FromSeconds(response.ExpiresIn);

        // Worked example: ExpiresIn 7200 is cached for 6900 s, so the token is refreshed five
        // minutes early. ExpiresIn of 300 or less is cached for the full value, with no margin.
        await _cache.StoreAsync(cacheKey, response.AccessToken, ExpirationMode.Relative, expiration, cancellationToken);

        return response.AccessToken;
    }
}
