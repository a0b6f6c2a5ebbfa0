namespace RenneVik.Wechat.Auth.Request;

/// <summary>授权配置。</summary>
public class SessionInfo
{
    /// <summary>应用ID列表。</summary>
    [JsonPropertyName("appid")]
    public List<int>? AppId { get; set; }

    /// <summary>授权类型。</summary>
    [JsonPropertyName("auth_type")]
    public int AuthType { get; set; }
}
