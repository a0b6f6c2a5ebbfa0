namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>上传文件请求。</summary>
public class UploadFileRequest
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";

    /// <summary>父目录ID。</summary>
    [JsonPropertyName("fatherid")]
    public string FatherId { get; set; } = "";

    /// <summary>文件名。</summary>
    [JsonPropertyName("file_name")]
    public string FileName { get; set; } = "";

    /// <summary>Base64 文件内容。</summary>
    [JsonPropertyName("file_base64_content")]
    public string FileBase64Content { get; set; } = "";
}
