/*
 * Produces an authorized corp's access token in two stages. First it gets a suite token, cached
 * under a key built from the suite id. It then exchanges the configured permanent code for a corp
 * token using that suite token, and caches the result under the prefix and corp id. Both tokens
 * use the same five-minute early expiry as the internal provider.
 */
using RenneVik.Caching;
using RenneVik.Wechat.Auth.Request;
using RenneVik.Wechat.Auth.Response;
using RenneVik.Wechat.Client.Api;
using RenneVik.Wechat.Configuration;

namespace RenneVik.Wechat.Client;

/// <summary>
/// 第三方应用模式的 AccessToken 提供者。
/// </summary>
public class ThirdPartyAppTokenProvider : ITokenProvider
{
    private readonly IAuthApi _api;
    private readonly ICache _cache;
    private readonly WechatWorkOptions _options;

    /// <summary>
    /// 初始化提供者。
    /// </summary>
    /// <param name="api">微信API客户端。</param>
    /// <param name="cache">缓存。</param>
    /// <param name="options">配置选项。</param>
    public ThirdPartyAppTokenProvider(IAuthApi api, ICache cache, WechatWorkOptions options)
    {
        _api = api;
        _cache = cache;
        _options = options;
    }

    /// <summary>
    /// 获取访问令牌。
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns>AccessToken。</returns>
    public async Task<string> GetAccessTokenAsync(CancellationToken cancellationToken)
    {
        // 1. 获取应用凭证
        string suiteCacheKey = $"WechatWork_SuiteToken_{_options.SuiteId}";
        // The suite token is looked up, and fetched on a miss, before the corp cache is checked,
        // so even a corp cache hit can trigger a suite-token request.
        var suiteToken = await _cache.RetrieveAsync<string>(suiteCacheKey, cancellationToken);

        if (string.IsNullOrWhiteSpace(suiteToken))
        {
            // The suite ticket comes from the options passed at construction, so this request
            // always uses the configured value.
            SuiteTokenRequest suiteRequest = new() { SuiteId = _options.SuiteId, SuiteSecret = _options.SuiteSecret, SuiteTicket = _options.SuiteTicket };
            SuiteTokenResponse suiteResponse = await _api.GetSuiteTokenAsync(suiteRequest, cancellationToken);
            suiteToken = suiteResponse.SuiteAccessToken;

            // ExpiresIn 7200 gives 6900 s in the cache; a value of 300 or less is cached
            // unshortened.
            var suiteExpiration = suiteResponse.ExpiresIn > 300
                ? TimeSpan.FromSeconds(suiteResponse.ExpiresIn - 300)
                : TimeSpan.FromSeconds(suiteResponse.ExpiresIn);

            await _cache.StoreAsync(suiteCacheKey, suiteToken, ExpirationMode.Relative, suiteExpiration, cancellationToken);
        }

        // 2. 获取授权方令牌
        string corpCacheKey = $"{_options.CacheKeyPrefix}_{_options.CorpId}";
        // Uses the same key format as InternalAppTokenProvider, so both modes read and write one
        // entry for a given prefix and corp id.
        var corpToken = await _cache.RetrieveAsync<string>(corpCacheKey, cancellationToken);

        if (!string.IsNullOrWhiteSpace(corpToken))
        {
            return corpToken;
        }

        // 3. 获取永久授权码
        PermanentCodeRequest permanentRequest = new() { AuthCode = _options.PermanentCode! };

        // The permanent code is sent as AuthCode with a null-forgiving operator, so a missing
        // value is not caught here.
        var permanentResponse = await _api.ObtainPermanentCodeAsync(suiteToken, permanentRequest, cancellationToken);
        corpToken = permanentResponse.AccessToken;

        // 4. 缓存第三方授权方令牌
        var corpExpiration = permanentResponse.ExpiresIn > 300
            ? TimeSpan.FromSeconds(permanentResponse.ExpiresIn - 300)
            : TimeSpan.FromSeconds(permanentResponse.ExpiresIn);

        await _cache.StoreAsync(corpCacheKey, corpToken, ExpirationMode.Relative, corpExpiration, cancellationToken);

        return corpToken;
    }
}
