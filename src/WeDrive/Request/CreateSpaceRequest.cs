namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>创建空间请求。</summary>
public class CreateSpaceRequest
{
    /// <summary>空间名称。</summary>
    [JsonPropertyName("space_name")]
    public string SpaceName { get; set; } = "";

    /// <summary>成员权限。</summary>
    [JsonPropertyName("auth_info")]
    public List<AuthInfo>? AuthInfo { get; set; }
}
