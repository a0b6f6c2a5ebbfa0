namespace RenneVik.Wechat.Auth.Request;

/// <summary>CorpId 转换请求。</summary>
public class CorpIdToOpenCorpIdRequest
{
    /// <summary>企业ID。</summary>
    [JsonPropertyName("corpid")]
    public string CorpId { get; set; } = "";
}
