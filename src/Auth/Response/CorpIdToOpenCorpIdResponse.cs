namespace RenneVik.Wechat.Auth.Response;

/// <summary>CorpId 转换响应。</summary>
public class CorpIdToOpenCorpIdResponse : DefaultResponse
{
    /// <summary>企业的OpenCorpId。</summary>
    [JsonPropertyName("open_corpid")]
    public string OpenCorpId { get; set; } = "";
}
