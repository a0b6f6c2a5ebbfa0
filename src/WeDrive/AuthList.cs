namespace RenneVik.Wechat.WeDrive;

/// <summary>成员权限列表。</summary>
public class AuthList
{
    /// <summary>成员权限。</summary>
    [JsonPropertyName("auth_info")]
    public List<AuthInfo> AuthInfo { get; set; } = [];
}
