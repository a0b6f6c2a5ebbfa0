namespace RenneVik.Wechat.WeDrive;

/// <summary>文件列表。</summary>
public class FileList
{
    /// <summary>文件列表项。</summary>
    [JsonPropertyName("item")]
    public List<FileItem> Item { get; set; } = [];
}
