namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>获取文件信息请求。</summary>
public class FileInfoRequest
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string FileId { get; set; } = "";
}
