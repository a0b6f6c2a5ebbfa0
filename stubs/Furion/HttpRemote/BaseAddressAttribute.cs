/*
 * Furion stand-in: the base address of an interface's requests, unless the setting
 * HttpRemote:BaseAddress is configured.
 */
namespace Furion.HttpRemote;

/// <summary>请求基地址。</summary>
[AttributeUsage(AttributeTargets.Interface)]
public class BaseAddressAttribute(string address) : Attribute
{
    /// <summary>基地址。</summary>
    public string Address { get; } = address;
}
