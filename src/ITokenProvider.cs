namespace RenneVik.Wechat.Client;

/// <summary>访问令牌来源。</summary>
public interface ITokenProvider
{
    /// <summary>获取访问令牌。</summary>
    Task<string> GetAccessTokenAsync(CancellationToken cancellationToken = default);
}
