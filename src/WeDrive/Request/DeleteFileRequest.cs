namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>删除文件请求。</summary>
public class DeleteFileRequest
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public List<string> FileId { get; set; } = [];
}
