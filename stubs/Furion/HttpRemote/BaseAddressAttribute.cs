// Furion stand-in: an interface's base address, unless HttpRemote:BaseAddress is set.
namespace Furion.HttpRemote;

/// <summary>请求基地址。</summary>
[AttributeUsage(AttributeTargets.Interface)]
public class BaseAddressAttribute(string address) : Attribute
{
    /// <summary>基地址。</summary>
    public string Address { get; } = address;
}
