namespace RenneVik.Wechat.Auth.Response;

/// <summary>应用权限响应。</summary>
public class PermissionsResponse : DefaultResponse
{
    /// <summary>应用权限列表。</summary>
    [JsonPropertyName("app_permissions")]
    public List<string> AppPermissions { get; set; } = [];
}
