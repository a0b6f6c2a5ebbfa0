namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>下载文件响应。</summary>
public class DownloadFileResponse : DefaultResponse
{
    /// <summary>下载地址。</summary>
    [JsonPropertyName("download_url")]
    public string DownloadUrl { get; set; } = "";

    /// <summary>下载 Cookie 名。</summary>
    [JsonPropertyName("cookie_name")]
    public string CookieName { get; set; } = "";

    /// <summary>下载 Cookie 值。</summary>
    [JsonPropertyName("cookie_value")]
    public string CookieValue { get; set; } = "";
}
