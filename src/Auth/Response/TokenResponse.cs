namespace RenneVik.Wechat.Auth.Response;

/// <summary>访问令牌响应。</summary>
public class TokenResponse : DefaultResponse
{
    /// <summary>访问令牌。</summary>
    [JsonPropertyName("access_token")]
    public string AccessToken { get; set; } = "";

    /// <summary>有效期（秒）。</summary>
    [JsonPropertyName("expires_in")]
    public int ExpiresIn { get; set; }
}
