namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>修改空间名称请求。</summary>
public class RenameSpaceRequest
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";

    /// <summary>空间名称。</summary>
    [JsonPropertyName("space_name")]
    public string SpaceName { get; set; } = "";
}
