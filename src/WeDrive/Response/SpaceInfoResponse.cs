namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>空间信息响应。</summary>
public class SpaceInfoResponse : DefaultResponse
{
    /// <summary>空间信息。</summary>
    [JsonPropertyName("space_info")]
    public SpaceInfo SpaceInfo { get; set; } = new();
}
