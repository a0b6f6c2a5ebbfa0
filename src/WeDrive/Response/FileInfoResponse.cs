namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>文件信息响应。</summary>
public class FileInfoResponse : DefaultResponse
{
    /// <summary>文件信息。</summary>
    [JsonPropertyName("file_info")]
    public FileItem FileInfo { get; set; } = new();
}
