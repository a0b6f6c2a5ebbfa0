namespace RenneVik.Wechat.Response;

/// <summary>默认响应。</summary>
public class DefaultResponse
{
    /// <summary>错误码。</summary>
    [JsonPropertyName("errcode")]
    public int ErrCode { get; set; }

    /// <summary>错误信息。</summary>
    [JsonPropertyName("errmsg")]
    public string ErrMsg { get; set; } = "";
}
