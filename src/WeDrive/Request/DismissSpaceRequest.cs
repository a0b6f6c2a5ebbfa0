namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>解散空间请求。</summary>
public class DismissSpaceRequest
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";
}
