namespace RenneVik.Wechat.Auth.Request;

/// <summary>获取第三方应用凭证请求。</summary>
public class SuiteTokenRequest
{
    /// <summary>第三方应用ID。</summary>
    [JsonPropertyName("suite_id")]
    public string SuiteId { get; set; } = "";

    /// <summary>第三方应用密钥。</summary>
    [JsonPropertyName("suite_secret")]
    public string SuiteSecret { get; set; } = "";

    /// <summary>第三方应用票据。</summary>
    [JsonPropertyName("suite_ticket")]
    public string SuiteTicket { get; set; } = "";
}
