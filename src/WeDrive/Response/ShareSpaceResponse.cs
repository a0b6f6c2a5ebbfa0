namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>空间分享链接响应。</summary>
public class ShareSpaceResponse : DefaultResponse
{
    /// <summary>空间分享链接。</summary>
    [JsonPropertyName("space_share_url")]
    public string SpaceShareUrl { get; set; } = "";
}
