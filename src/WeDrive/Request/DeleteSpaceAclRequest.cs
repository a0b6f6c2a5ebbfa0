namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>移除空间成员请求。</summary>
public class DeleteSpaceAclRequest
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";

    /// <summary>成员权限。</summary>
    [JsonPropertyName("auth_info")]
    public List<AuthInfo> AuthInfo { get; set; } = [];
}
