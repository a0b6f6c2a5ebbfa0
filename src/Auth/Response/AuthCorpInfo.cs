namespace RenneVik.Wechat.Auth.Response;

/// <summary>授权方企业信息。</summary>
public class AuthCorpInfo
{
    /// <summary>企业ID。</summary>
    [JsonPropertyName("corpid")]
    public string CorpId { get; set; } = "";

    /// <summary>企业名称。</summary>
    [JsonPropertyName("corp_name")]
    public string CorpName { get; set; } = "";
}
