namespace RenneVik.Wechat.WeDrive;

/// <summary>文件信息。</summary>
public class FileItem
{
    /// <summary>文件ID。</summary>
    [JsonPropertyName("fileid")]
    public string FileId { get; set; } = "";

    /// <summary>文件名。</summary>
    [JsonPropertyName("file_name")]
    public string FileName { get; set; } = "";

    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";

    /// <summary>父目录ID。</summary>
    [JsonPropertyName("fatherid")]
    public string FatherId { get; set; } = "";

    /// <summary>类型：1 文件夹，2 文件，3 文档，4 表格。</summary>
    [JsonPropertyName("file_type")]
    public int FileType { get; set; }

    /// <summary>文件大小（字节）。</summary>
    [JsonPropertyName("file_size")]
    public long FileSize { get; set; }

    /// <summary>创建时间。</summary>
    [JsonPropertyName("ctime")]
    public long CTime { get; set; }

    /// <summary>修改时间。</summary>
    [JsonPropertyName("mtime")]
    public long MTime { get; set; }
}
