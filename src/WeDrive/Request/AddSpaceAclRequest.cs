namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>添加空间成员请求。</summary>
public class AddSpaceAclRequest
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";

    /// <summary>成员权限。</summary>
    [JsonPropertyName("auth_info")]
    public List<AuthInfo> AuthInfo { get; set; } = [];
}
