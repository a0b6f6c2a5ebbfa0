namespace RenneVik.Wechat.Auth.Response;

/// <summary>带参授权链接响应。</summary>
public class CustomizedAuthUrlResponse : DefaultResponse
{
    /// <summary>授权链接。</summary>
    [JsonPropertyName("qrcode_url")]
    public string QrCodeUrl { get; set; } = "";

    /// <summary>有效期（秒）。</summary>
    [JsonPropertyName("expires_in")]
    public int ExpiresIn { get; set; }
}
