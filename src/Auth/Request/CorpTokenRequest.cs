namespace RenneVik.Wechat.Auth.Request;

/// <summary>获取企业授权信息请求。</summary>
public class CorpTokenRequest
{
    /// <summary>授权方企业ID。</summary>
    [JsonPropertyName("auth_corpid")]
    public string AuthCorpId { get; set; } = "";

    /// <summary>永久授权码。</summary>
    [JsonPropertyName("permanent_code")]
    public string PermanentCode { get; set; } = "";
}
