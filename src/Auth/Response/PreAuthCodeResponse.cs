namespace RenneVik.Wechat.Auth.Response;

/// <summary>预授权码响应。</summary>
public class PreAuthCodeResponse : DefaultResponse
{
    /// <summary>预授权码。</summary>
    [JsonPropertyName("pre_auth_code")]
    public string PreAuthCode { get; set; } = "";

    /// <summary>有效期（秒）。</summary>
    [JsonPropertyName("expires_in")]
    public int ExpiresIn { get; set; }
}
