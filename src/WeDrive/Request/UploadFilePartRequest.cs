namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>分块上传请求。</summary>
public class UploadFilePartRequest
{
    /// <summary>上传凭证。</summary>
    [JsonPropertyName("upload_key")]
    public string UploadKey { get; set; } = "";

    /// <summary>分块序号，从 1 起。</summary>
    [JsonPropertyName("index")]
    public int Index { get; set; }

    /// <summary>Base64 文件内容。</summary>
    [JsonPropertyName("file_base64_content")]
    public string FileBase64Content { get; set; } = "";
}
