using System.Collections.Generic;

namespace Shared.Models
{
    /// <summary>
    /// Device record used when binding a device.
    /// </summary>
    public class reDevsApiBindModel
    {
        /// <summary>
        /// Device id.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Device udid.
        /// </summary>
        public string udid { get; set; }
        /// <summary>
        /// Device name.
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// Room the device is bound to. The casing differs from the houseid used elsewhere;
        /// Newtonsoft.Json matches names without regard to case by default.
        /// </summary>
        public int houseId { get; set; }
        /// <summary>
        /// Radius setting, kept as a string.
        /// </summary>
        public string radius { get; set; }
        /// <summary>
        /// Optical settings bound to the device.
        /// </summary>
        public reOPsApiModel ops { get; set; }
        /// <summary>
        /// Matrix placements of the device.
        /// </summary>
        public List<reMergeAndDevApiModel> mergeanddev { get; set; }
        /// <summary>
        /// Media bound to the device.
        /// </summary>
        public List<reFileAndDevsApiModel> fileanddevs { get; set; }
    }

    /// <summary>
    /// Identifies the person sharing, by phone number or email, for one device.
    /// </summary>
    public class reShareDevsApiBindModel
    {
        /// <summary>
        /// 分享人id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 分享人设备异体udid
        /// </summary>
        public string udid { get; set; }

        /// <summary>
        /// 分享人手机号
        /// </summary>
        public string phonenumber { get; set; }

        /// <summary>
        /// 分享人邮箱
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public int devid { get; set; }
    }

    /// <summary>
    /// 终端上传媒体切片地址返回实体
    /// </summary>
    public class reUpFileApiModel
    {
        /// <summary>
        /// 媒体文件url
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// 媒体文件path
        /// </summary>
        public string path { get; set; }
        /// <summary>
        /// 媒体文件裁剪zip url
        /// </summary>
        public string cuttingpath { get; set; }
        /// <summary>
        /// 媒体文件缩略图url
        /// </summary>
        public string thumbnailpath { get; set; }
        /// <summary>
        /// 媒体文件切片path
        /// </summary>
        public string fsppath { get; set; }
        /// <summary>
        /// 媒体文件切片zip url
        /// </summary>
        public string zippath { get; set; }
        /// <summary>
        /// 媒体总时长
        /// </summary>
        public int FrameCount { get; set; }
        /// <summary>
        /// 媒体类型
        /// </summary>
        public int fileType { get; set; }

        /// <summary>
        /// zip包md5
        /// </summary>
        public string zippathmd5 { get; set; }
        /// <summary>
        /// 缩略图md5
        /// </summary>
        public string thumbnailpathmd5 { get; set; }
    }

    /// <summary>
    /// Upload options. device_type lists 3 for the EDS Mini, while reFileAndDevsApiModel uses 2 for
    /// it, so check the code before mapping between the two.
    /// </summary>
    public class UpShareFile
    {
        /// <summary>
        /// 所有设备
        /// </summary>
        public int mediatype1 { get; set; }

        /// <summary>
        /// BOX设备
        /// </summary>
        public int mediatype2 { get; set; }

        /// <summary>
        /// 设备类型（0=BOX，1=EDS，3=EDSMINI）
        /// </summary>
        public int device_type { get; set; }

        /// <summary>
        /// 媒体类型（0=图片，1=文件）
        /// </summary>
        public int file_type { get; set; }

        /// <summary>
        /// 通过何种方式上传的媒体（1 = 终端，2 = 微信）
        /// </summary>
        public int type { get; set; }
    }

    /// <summary>
    /// 终端上传媒体切片地址返回实体
    /// </summary>
    public class reUpShareFileApiModel
    {
        /// <summary>
        /// 媒体文件url
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// 媒体文件path
        /// </summary>
        public string path { get; set; }
        /// <summary>
        /// 媒体文件裁剪zip url
        /// </summary>
        public string cuttingpath { get; set; }
        /// <summary>
        /// 媒体文件缩略图url
        /// </summary>
        public string thumbnailpath { get; set; }
        /// <summary>
        /// 媒体文件切片path
        /// </summary>
        public string fsppath { get; set; }
        /// <summary>
        /// 媒体文件切片zip url
        /// </summary>
        public string zippath { get; set; }
        /// <summary>
        /// 媒体总时长
        /// </summary>
        public int FrameCount { get; set; }
        /// <summary>
        /// 媒体类型
        /// </summary>
        public int fileType { get; set; }
        /// <summary>
        /// 杯垫宽
        /// </summary>
        public int width { get; set; }
        /// <summary>
        /// 杯垫高
        /// </summary>
        public int height { get; set; }
    }

    /// <summary>
    /// Moves an existing device id onto a new udid.
    /// </summary>
    public class reDevReplaceApiModel
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 设备新udid
        /// </summary>
        public string newudid { get; set; }
    }

    /// <summary>
    /// 终端系统更新
    /// </summary>
    public class reTerminalSysteUpdateApiModel
    {
        /// <summary>
        /// 系统版本
        /// </summary>
        public int versionnumber { get; set; }

        /// <summary>
        /// 程序文件名称
        /// </summary>
        public string filename { get; set; }

        /// <summary>
        /// 程序文件下载地址
        /// </summary>
        public string fileurl { get; set; }
    }

    /// <summary>
    /// 文件是否下载标识返回实体
    /// </summary>
    public class reFileDownApiModel
    {
        /// <summary>
        /// 媒体文件Id
        /// </summary>
        public int fileid { get; set; }
        /// <summary>
        /// 是否下载
        /// </summary>
        public bool down { get; set; }
    }

    /// <summary>
    /// 拼接终端状态返回实体
    /// </summary>
    public class reSplicingDeviceStateApiModel
    {
        /// <summary>
        /// 当前设备是否是拼接的主设备
        /// </summary>
        public bool SharedPrefeMERGE_IS_MASTER { get; set; }
        /// <summary>
        /// 所有设备是否已全部上线
        /// </summary>
        public bool AllDeviceOnline { get; set; }
        /// <summary>
        /// 列的总个数
        /// </summary>
        public int SharedPrefe_MERGE_TOTAL_COLUMN { get; set; }
        /// <summary>
        /// 行的总个数
        /// </summary>
        public int SharedPrefe_MERGE_TOTAL_ROW { get; set; }
        /// <summary>
        /// 列的宽
        /// </summary>
        public int SharedPrefe_MERGE_COLUMN { get; set; }
        /// <summary>
        /// 行的高
        /// </summary>
        public int SharedPrefe_MERGE_ROW { get; set; }
        /// <summary>
        /// 拼接的ID
        /// </summary>
        public int MergeID { get; set; }
        /// <summary>
        /// 绑定文件在拼接中设备的下载状态
        /// </summary>
        public List<reFileDownApiModel> mergeanddev { get; set; }
    }


    /// <summary>
    /// 终端检查程序更新返回实体
    /// </summary>
    public class reRepositoryApiModel
    {
        /// <summary>
        /// 服务器上最新的程序版本
        /// </summary>
        public string SoftwareVersion { get; set; }

        /// <summary>
        /// 版本类型
        /// </summary>
        public string VersionType { get; set; }

        /// <summary>
        /// 是否强制升级
        /// </summary>
        public bool IsForceUpdate { get; set; }
    }

    /// <summary>
    /// Purchase request for a shared file. trade_type is "APP" unless set otherwise.
    /// </summary>
    public class reShareFileApiModel
    {
        /// <summary>
        /// 媒体文件表Id
        /// </summary>
        public int fileid { get; set; }
        /// <summary>
        /// 用户id
        /// </summary>
        public int userid { get; set; }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public bool enable { get; set; }
        /// <summary>
        /// 交易类型
        /// </summary>
        public string trade_type { get; set; } = "APP";
    }

    /// <summary>
    /// 统一返回类型
    /// </summary>
    public class reApiRespModel<T>
    {
        /// <summary>
        /// 是否错误
        /// </summary>
        public bool iserr => errcode?.Length > 0 || errmsg?.Length > 0 ? true : false;

        /// <summary>
        /// 错误的code值
        /// </summary>
        public string errcode { get; set; }

        /// <summary>
        /// 错误的文本提示
        /// </summary>
        public string errmsg { get; set; }

        /// <summary>
        /// 非错误信息
        /// </summary>
        public string errdata { get; set; }

        /// <summary>
        /// 返回实体
        /// </summary>
        public T data { get; set; }
    }


    /// <summary>
    /// OAuth-style token response with public fields. expires_in and the dates arrive as strings
    /// and must be parsed before use.
    /// </summary>
    public class reToken
    {
        /// <summary>
        /// Access token. It is a credential and must not be logged.
        /// </summary>
        public string access_token;
        /// <summary>
        /// Token type.
        /// </summary>
        public string token_type;
        /// <summary>
        /// Lifetime of the token, as text.
        /// </summary>
        public string expires_in;
        /// <summary>
        /// User name of the token holder.
        /// </summary>
        public string userName;
        /// <summary>
        /// Time the token was issued, as text.
        /// </summary>
        public string issued;
        /// <summary>
        /// Time the token expires, as text.
        /// </summary>
        public string expires;
        /// <summary>
        /// Error code when the token request fails.
        /// </summary>
        public string error;
        /// <summary>
        /// Error text when the token request fails.
        /// </summary>
        public string error_description;
    }
}
