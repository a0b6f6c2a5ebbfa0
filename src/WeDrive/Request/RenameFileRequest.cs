namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>文件重命名请求。</summary>
public class RenameFileRequest
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string FileId { get; set; } = "";

    /// <summary>新文件名。</summary>
    [JsonPropertyName("new_name")]
    public string NewName { get; set; } = "";
}
