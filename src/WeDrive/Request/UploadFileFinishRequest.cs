namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>分块上传完成请求。</summary>
public class UploadFileFinishRequest
{
    /// <summary>上传凭证。</summary>
    [JsonPropertyName("upload_key")]
    public string UploadKey { get; set; } = "";
}
