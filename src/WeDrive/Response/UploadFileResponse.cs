namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>上传文件响应。</summary>
public class UploadFileResponse : DefaultResponse
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string FileId { get; set; } = "";
}
