namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>文件分享链接响应。</summary>
public class ShareFileResponse : DefaultResponse
{
    /// <summary>分享链接。</summary>
    [JsonPropertyName("share_url")]
    public string ShareUrl { get; set; } = "";
}
