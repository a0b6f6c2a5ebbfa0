namespace RenneVik.Wechat.Auth.Response;

/// <summary>第三方应用凭证响应。</summary>
public class SuiteTokenResponse : DefaultResponse
{
    /// <summary>第三方应用访问令牌。</summary>
    [JsonPropertyName("suite_access_token")]
    public string SuiteAccessToken { get; set; } = "";

    /// <summary>有效期（秒）。</summary>
    [JsonPropertyName("expires_in")]
    public int ExpiresIn { get; set; }
}
