/*
 * Outgoing-request hook that asks AccessTokenProvider for a token before each send and appends it
 * as the access_token query parameter. A blank token sends the request unchanged.
 */
namespace RenneVik.Wechat.Client;

/// <summary>
/// 令牌处理器。
/// </summary>
public class AuthHandler : DelegatingHandler
{
    private readonly AccessTokenProvider _tokenProvider;

    /// <summary>
    /// 构造函数。
    /// </summary>
    public AuthHandler(AccessTokenProvider tokenProvider)
    {
        _tokenProvider = tokenProvider;
    }

    /// <inheritdoc />
    protected override async Task<HttpResponseMessage> SendAsync(
        HttpRequestMessage request,
        CancellationToken cancellationToken)
    {
        // Runs on every request: a cached token avoids a remote call, while a cache miss triggers
        // one before sending.
        var accessToken = await _tokenProvider.GetAccessTokenAsync(cancellationToken);

        if (!string.IsNullOrWhiteSpace(accessToken))
        {
            // 添加访问令牌查询参数
            var queryParams = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase)
            {
                {
                    "access_token", accessToken
                }
            };

            request.RequestUri = request.RequestUri!.AddQueryString(queryParams);
        }

        return await base.SendAsync(request, cancellationToken);
    }
}
