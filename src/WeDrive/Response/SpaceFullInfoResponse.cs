namespace RenneVik.Wechat.WeDrive.Response;

/// <summary>空间完整信息响应。</summary>
public class SpaceFullInfoResponse : SpaceInfoResponse
{
}
