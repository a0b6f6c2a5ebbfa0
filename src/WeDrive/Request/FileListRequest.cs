namespace RenneVik.Wechat.WeDrive.Request;

/// <summary>获取文件列表请求。</summary>
public class FileListRequest
{
    /// <summary>空间ID。</summary>
    [JsonPropertyName("spaceid")]
    public string SpaceId { get; set; } = "";

    /// <summary>父目录ID。</summary>
    [JsonPropertyName("fatherid")]
    public string FatherId { get; set; } = "";

    /// <summary>排序方式。</summary>
    [JsonPropertyName("sort_type")]
    public int SortType { get; set; }

    /// <summary>起始位置。</summary>
    [JsonPropertyName("start")]
    public int Start { get; set; }

    /// <summary>拉取条数。</summary>
    [JsonPropertyName("limit")]
    public int Limit { get; set; }
}
