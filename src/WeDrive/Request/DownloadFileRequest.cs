namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>下载文件请求。</summary>
public class DownloadFileRequest
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string FileId { get; set; } = "";
}
