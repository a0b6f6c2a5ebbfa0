namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>获取文件分享链接请求。</summary>
public class ShareFileRequest
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string FileId { get; set; } = "";
}
