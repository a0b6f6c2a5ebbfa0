namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>移动文件响应。</summary>
public class MoveFileResponse : DefaultResponse
{
    /// <summary>文件列表。</summary>
    [JsonPropertyName("file_list")]
    public FileList FileList { get; set; } = new();
}
