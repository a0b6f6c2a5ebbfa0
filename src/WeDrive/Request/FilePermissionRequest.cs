namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>获取文件权限请求。</summary>
public class FilePermissionRequest
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string FileId { get; set; } = "";
}
