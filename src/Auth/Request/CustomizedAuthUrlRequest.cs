namespace RenneVik.Wechat.Auth.Request;

/// <summary>获取带参授权链接请求。</summary>
public class CustomizedAuthUrlRequest
{
    /// <summary>回调状态值。</summary>
    [JsonPropertyName("state")]
    public string? State { get; set; }

    /// <summary>模板ID列表。</summary>
    [JsonPropertyName("templateid")]
    public List<string> TemplateId { get; set; } = [];
}
