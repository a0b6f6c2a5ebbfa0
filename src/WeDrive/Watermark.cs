namespace RenneVik.Wechat.WeDrive;

/// <summary>水印设置。</summary>
public class Watermark
{
    /// <summary>水印文字。</summary>
    [JsonPropertyName("text")]
    public string Text { get; set; } = "";

    /// <summary>水印疏密。</summary>
    [JsonPropertyName("margin_type")]
    public int MarginType { get; set; }

    /// <summary>显示访问者。</summary>
    [JsonPropertyName("show_visitor_name")]
    public bool ShowVisitorName { get; set; }

    /// <summary>显示文字。</summary>
    [JsonPropertyName("show_text")]
    public bool ShowText { get; set; }
}
