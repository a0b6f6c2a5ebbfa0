namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>文件安全设置请求。</summary>
public class SettingFileSecureRequest
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string FileId { get; set; } = "";

    /// <summary>水印设置。</summary>
    [JsonPropertyName("watermark")]
    public Watermark Watermark { get; set; } = new();
}
