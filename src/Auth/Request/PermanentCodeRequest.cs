namespace RenneVik.Wechat.Auth.Request;

/// <summary>获取永久授权码请求。</summary>
public class PermanentCodeRequest
{
    /// <summary>临时授权码。</summary>
    [JsonPropertyName("auth_code")]
    public string AuthCode { get; set; } = "";
}
