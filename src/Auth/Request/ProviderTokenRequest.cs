namespace RenneVik.Wechat.Auth.Request;

/// <summary>获取服务商令牌请求。</summary>
public class ProviderTokenRequest
{
    /// <summary>企业ID。</summary>
    [JsonPropertyName("corpid")]
    public string CorpId { get; set; } = "";

    /// <summary>服务商密钥。</summary>
    [JsonPropertyName("provider_secret")]
    public string ProviderSecret { get; set; } = "";
}
