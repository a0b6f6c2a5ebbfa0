namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>文件重命名响应。</summary>
public class RenameFileResponse : DefaultResponse
{
    /// <summary>文件信息。</summary>
    [JsonPropertyName("file")]
    public FileItem File { get; set; } = new();
}
