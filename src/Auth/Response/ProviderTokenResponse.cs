namespace RenneVik.Wechat.Auth.Response;

/// <summary>服务商令牌响应。</summary>
public class ProviderTokenResponse : DefaultResponse
{
    /// <summary>服务商访问令牌。</summary>
    [JsonPropertyName("provider_access_token")]
    public string ProviderAccessToken { get; set; } = "";

    /// <summary>有效期（秒）。</summary>
    [JsonPropertyName("expires_in")]
    public int ExpiresIn { get; set; }
}
