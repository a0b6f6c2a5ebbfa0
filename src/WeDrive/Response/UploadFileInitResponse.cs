namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>分块上传初始化响应。</summary>
public class UploadFileInitResponse : DefaultResponse
{
    /// <summary>命中已有文件。</summary>
    [JsonPropertyName("hit_exist")]
    public bool HitExist { get; set; }

    /// <summary>上传凭证。</summary>
    [JsonPropertyName("upload_key")]
    public string UploadKey { get; set; } = "";

    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string? FileId { get; set; }
}
