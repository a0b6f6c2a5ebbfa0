namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>获取空间分享链接请求。</summary>
public class ShareSpaceRequest
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";
}
