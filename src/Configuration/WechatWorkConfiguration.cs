namespace RenneVik.Wechat.Configuration;

/// <summary>配置根节点。</summary>
public class WechatWorkConfiguration
{
    /// <summary>企业微信配置节点。</summary>
    public WechatWorkOptions? WechatWork { get; set; }
}
