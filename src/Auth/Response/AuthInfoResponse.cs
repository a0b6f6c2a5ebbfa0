namespace RenneVik.Wechat.Auth.Response;

/// <summary>企业授权信息响应。</summary>
public class AuthInfoResponse : DefaultResponse
{
    /// <summary>授权方企业信息。</summary>
    [JsonPropertyName("auth_corp_info")]
    public AuthCorpInfo AuthCorpInfo { get; set; } = new();
}
