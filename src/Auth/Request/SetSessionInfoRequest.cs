namespace RenneVik.Wechat.Auth.Request;

/// <summary>设置授权配置请求。</summary>
public class SetSessionInfoRequest
{
    /// <summary>预授权码。</summary>
    [JsonPropertyName("pre_auth_code")]
    public string PreAuthCode { get; set; } = "";

    /// <summary>授权配置。</summary>
    [JsonPropertyName("session_info")]
    public SessionInfo SessionInfo { get; set; } = new();
}
