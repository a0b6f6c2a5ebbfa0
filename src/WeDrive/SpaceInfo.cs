namespace RenneVik.Wechat.WeDrive;

/// <summary>空间信息。</summary>
public class SpaceInfo
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";

    /// <summary>空间名称。</summary>
    [JsonPropertyName("space_name")]
    public string SpaceName { get; set; } = "";

    /// <summary>成员权限列表。</summary>
    [JsonPropertyName("auth_list")]
    public AuthList AuthList { get; set; } = new();
}
