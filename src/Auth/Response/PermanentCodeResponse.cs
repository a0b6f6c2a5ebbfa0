namespace RenneVik.Wechat.Auth.Response;

/// <summary>永久授权码响应。</summary>
public class PermanentCodeResponse : DefaultResponse
{
    /// <summary>访问令牌。</summary>
    [JsonPropertyName("access_token")]
    public string AccessToken { get; set; } = "";

    /// <summary>有效期（秒）。</summary>
    [JsonPropertyName("expires_in")]
    public int ExpiresIn { get; set; }

    /// <summary>永久授权码。</summary>
    [JsonPropertyName("permanent_code")]
    public string PermanentCode { get; set; } = "";

    /// <summary>授权方企业信息。</summary>
    [JsonPropertyName("auth_corp_info")]
    public AuthCorpInfo AuthCorpInfo { get; set; } = new();
}
