using Furion.HttpRemote;
using RenneVik.Wechat.WeDrive.Request;
using RenneVik.Wechat.WeDrive.Response;
using RenneVik.Wechat.Response;

namespace RenneVik.Wechat.Client.Api;

/// <summary>
/// 微信企业文档API接口
/// </summary>
[BaseAddress(Constant.BASE_ADDRESS)]
[HttpClientName(Constant.HTTP_CLIENT_NAME_WECHAT_WORK)]
public interface IWeDriveApi : IHttpDeclarative
{
    #region 空间管理

    /// <summary>
    /// 创建空间
    /// </summary>
    /// <param name="request">创建空间请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/space_create")]
    Task<CreateSpaceResponse> CreateSpaceAsync(
        CreateSpaceRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 修改空间属性
    /// </summary>
    /// <param name="request">修改空间属性请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/space_rename")]
    Task<DefaultResponse> RenameSpaceAsync(
        RenameSpaceRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 解散空间
    /// </summary>
    /// <param name="request">解散空间请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/space_dismiss")]
    Task<DefaultResponse> DismissSpaceAsync(
        DismissSpaceRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取空间详情
    /// </summary>
    /// <param name="request">获取空间详情请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/space_info")]
    Task<SpaceInfoResponse> GetSpaceInfoAsync(
        SpaceInfoRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 增加邀请成员权限
    /// </summary>
    /// <param name="request">增加邀请成员权限请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/space_acl_add")]
    Task<DefaultResponse> AddSpaceAclAsync(
        AddSpaceAclRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 移除邀请成员权限
    /// </summary>
    /// <param name="request">移除邀请成员权限请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/space_acl_del")]
    Task<DefaultResponse> DeleteSpaceAclAsync(
        DeleteSpaceAclRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置空间安全设置
    /// </summary>
    /// <param name="request">设置空间安全设置请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/space_setting")]
    Task<DefaultResponse> SettingSpaceAsync(
        SettingSpaceRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取空间分享信息
    /// </summary>
    /// <param name="request">获取空间分享信息请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/space_share")]
    Task<ShareSpaceResponse> ShareSpaceAsync(
        ShareSpaceRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取空间信息（新）
    /// </summary>
    /// <param name="request">获取空间信息（新）请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/new_space_info")]
    Task<SpaceFullInfoResponse> GetSpaceFullInfoAsync(
        SpaceInfoRequest request,
        CancellationToken cancellationToken = default);

    #endregion 空间管理

    #region 文件管理

    /// <summary>
    /// 获取文件列表
    /// </summary>
    /// <param name="request">获取文件列表请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_list")]
    Task<FileListResponse> GetFileListAsync(
        FileListRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 上传文件
    /// </summary>
    /// <param name="request">上传文件请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_upload")]
    Task<UploadFileResponse> UploadFileAsync(
        UploadFileRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 上传文件初始化（分块上传）
    /// </summary>
    /// <param name="request">上传文件初始化请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_upload_init")]
    Task<UploadFileInitResponse> UploadFileInitAsync(
        UploadFileInitRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 分块上传文件
    /// </summary>
    /// <param name="request">分块上传文件请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_upload_part")]
    Task<DefaultResponse> UploadFilePartAsync(
        UploadFilePartRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 分块上传文件完成
    /// </summary>
    /// <param name="request">分块上传文件完成请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_upload_finish")]
    Task<UploadFileResponse> UploadFileFinishAsync(
        UploadFileFinishRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 下载文件
    /// </summary>
    /// <param name="request">下载文件请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_download")]
    Task<DownloadFileResponse> DownloadFileAsync(
        DownloadFileRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 创建文件
    /// </summary>
    /// <param name="request">创建文件请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_create")]
    Task<CreateFileResponse> CreateFileAsync(
        CreateFileRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 文件改名
    /// </summary>
    /// <param name="request">文件改名请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_rename")]
    Task<RenameFileResponse> RenameFileAsync(
        RenameFileRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 转移文件
    /// </summary>
    /// <param name="request">转移文件请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_move")]
    Task<MoveFileResponse> MoveFileAsync(
        MoveFileRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除文件
    /// </summary>
    /// <param name="request">删除文件请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_delete")]
    Task<DefaultResponse> DeleteFileAsync(
        DeleteFileRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取文件详情
    /// </summary>
    /// <param name="request">获取文件详情请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_info")]
    Task<FileInfoResponse> GetFileInfoAsync(
        FileInfoRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 增加文件权限
    /// </summary>
    /// <param name="request">增加文件权限请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_acl_add")]
    Task<DefaultResponse> AddFileAclAsync(
        AddFileAclRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 移除文件权限
    /// </summary>
    /// <param name="request">移除文件权限请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_acl_del")]
    Task<DefaultResponse> DeleteFileAclAsync(
        DeleteFileAclRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置文件设置
    /// </summary>
    /// <param name="request">设置文件设置请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_setting")]
    Task<DefaultResponse> SettingFileAsync(
        SettingFileRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 文件分享
    /// </summary>
    /// <param name="request">文件分享请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_share")]
    Task<ShareFileResponse> ShareFileAsync(
        ShareFileRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取文件事件锁定状态
    /// </summary>
    /// <param name="request">获取文件事件锁定状态请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/get_file_permission")]
    Task<FilePermissionResponse> GetFilePermissionAsync(
        FilePermissionRequest request,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置文件安全设置
    /// </summary>
    /// <param name="request">设置文件安全设置请求参数</param>
    /// <param name="cancellationToken">取消令牌</param>
    /// <returns></returns>
    [Post("/cgi-bin/wedrive/file_secure_setting")]
    Task<DefaultResponse> SettingFileSecureAsync(
        SettingFileSecureRequest request,
        CancellationToken cancellationToken = default);

    #endregion 文件管理
}
