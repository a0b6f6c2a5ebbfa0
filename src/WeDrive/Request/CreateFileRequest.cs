namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>新建文件请求。</summary>
public class CreateFileRequest
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";

    /// <summary>父目录ID。</summary>
    [JsonPropertyName("fatherid")]
    public string FatherId { get; set; } = "";

    /// <summary>类型：1 文件夹，2 文件，3 文档，4 表格。</summary>
    [JsonPropertyName("file_type")]
    public int FileType { get; set; }

    /// <summary>文件名。</summary>
    [JsonPropertyName("file_name")]
    public string FileName { get; set; } = "";
}
