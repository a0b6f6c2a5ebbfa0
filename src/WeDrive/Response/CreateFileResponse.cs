namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>新建文件响应。</summary>
public class CreateFileResponse : DefaultResponse
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string FileId { get; set; } = "";

    /// <summary>文件地址。</summary>
    [JsonPropertyName("url")]
    public string Url { get; set; } = "";
}
