namespace RenneVik.Wechat.Auth.Response;

/// <summary>应用管理员列表响应。</summary>
public class AdminListResponse : DefaultResponse
{
    /// <summary>管理员列表。</summary>
    [JsonPropertyName("admin")]
    public List<AdminInfo> Admin { get; set; } = [];
}
