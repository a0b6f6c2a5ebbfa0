using RenneVik.Client;
using RenneVik.Wechat.Auth.Response;
using RenneVik.Wechat.Response;
using RenneVik.Wechat.WeDrive.Request;
using RenneVik.Wechat.WeDrive.Response;

namespace RenneVik.Wechat.Client;

/// <summary>企业微信客户端。</summary>
public interface IWechatWorkClient : IClient
{
    /// <summary>查询应用权限。</summary>
    Task<PermissionsResponse> QueryAppPermissionsAsync(CancellationToken cancellationToken = default);

    /// <summary>获取应用管理员列表。</summary>
    Task<AdminListResponse> GetApplicationAdminsAsync(CancellationToken cancellationToken = default);

    /// <summary>新建空间。</summary>
    Task<CreateSpaceResponse> WeDriveCreateSpaceAsync(CreateSpaceRequest request, CancellationToken cancellationToken = default);

    /// <summary>重命名空间。</summary>
    Task<DefaultResponse> WeDriveRenameSpaceAsync(RenameSpaceRequest request, CancellationToken cancellationToken = default);

    /// <summary>解散空间。</summary>
    Task<DefaultResponse> WeDriveDismissSpaceAsync(DismissSpaceRequest request, CancellationToken cancellationToken = default);

    /// <summary>获取空间信息。</summary>
    Task<SpaceInfoResponse> WeDriveGetSpaceInfoAsync(SpaceInfoRequest request, CancellationToken cancellationToken = default);

    /// <summary>添加空间成员。</summary>
    Task<DefaultResponse> WeDriveAddSpaceAclAsync(AddSpaceAclRequest request, CancellationToken cancellationToken = default);

    /// <summary>移除空间成员。</summary>
    Task<DefaultResponse> WeDriveDeleteSpaceAclAsync(DeleteSpaceAclRequest request, CancellationToken cancellationToken = default);

    /// <summary>空间安全设置。</summary>
    Task<DefaultResponse> WeDriveSettingSpaceAsync(SettingSpaceRequest request, CancellationToken cancellationToken = default);

    /// <summary>获取空间分享链接。</summary>
    Task<ShareSpaceResponse> WeDriveShareSpaceAsync(ShareSpaceRequest request, CancellationToken cancellationToken = default);

    /// <summary>获取空间完整信息。</summary>
    Task<SpaceFullInfoResponse> WeDriveGetSpaceFullInfoAsync(SpaceInfoRequest request, CancellationToken cancellationToken = default);

    /// <summary>获取文件列表。</summary>
    Task<FileListResponse> WeDriveGetFileListAsync(FileListRequest request, CancellationToken cancellationToken = default);

    /// <summary>上传文件。</summary>
    Task<UploadFileResponse> WeDriveUploadFileAsync(UploadFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>分块上传初始化。</summary>
    Task<UploadFileInitResponse> WeDriveUploadFileInitAsync(UploadFileInitRequest request, CancellationToken cancellationToken = default);

    /// <summary>上传文件分块。</summary>
    Task<DefaultResponse> WeDriveUploadFilePartAsync(UploadFilePartRequest request, CancellationToken cancellationToken = default);

    /// <summary>完成分块上传。</summary>
    Task<UploadFileResponse> WeDriveUploadFileFinishAsync(UploadFileFinishRequest request, CancellationToken cancellationToken = default);

    /// <summary>下载文件。</summary>
    Task<DownloadFileResponse> WeDriveDownloadFileAsync(DownloadFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>新建文件或文件夹。</summary>
    Task<CreateFileResponse> WeDriveCreateFileAsync(CreateFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>重命名文件。</summary>
    Task<RenameFileResponse> WeDriveRenameFileAsync(RenameFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>移动文件。</summary>
    Task<MoveFileResponse> WeDriveMoveFileAsync(MoveFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>删除文件。</summary>
    Task<DefaultResponse> WeDriveDeleteFileAsync(DeleteFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>获取文件信息。</summary>
    Task<FileInfoResponse> WeDriveGetFileInfoAsync(FileInfoRequest request, CancellationToken cancellationToken = default);

    /// <summary>添加文件成员。</summary>
    Task<DefaultResponse> WeDriveAddFileAclAsync(AddFileAclRequest request, CancellationToken cancellationToken = default);

    /// <summary>移除文件成员。</summary>
    Task<DefaultResponse> WeDriveDeleteFileAclAsync(DeleteFileAclRequest request, CancellationToken cancellationToken = default);

    /// <summary>文件分享设置。</summary>
    Task<DefaultResponse> WeDriveSettingFileAsync(SettingFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>获取文件分享链接。</summary>
    Task<ShareFileResponse> WeDriveShareFileAsync(ShareFileRequest request, CancellationToken cancellationToken = default);

    /// <summary>获取文件权限。</summary>
    Task<FilePermissionResponse> WeDriveGetFilePermissionAsync(FilePermissionRequest request, CancellationToken cancellationToken = default);

    /// <summary>文件安全设置。</summary>
    Task<DefaultResponse> WeDriveSettingFileSecureAsync(SettingFileSecureRequest request, CancellationToken cancellationToken = default);
}
