namespace RenneVik.Wechat.Configuration;

/// <summary>企业微信应用模式。</summary>
public enum WechatWorkMode
{
    /// <summary>自建应用。</summary>
    Internal,

    /// <summary>第三方应用。</summary>
    ThirdParty
}
