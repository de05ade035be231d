using System;

namespace Shared.Models
{
    /// <summary>
    /// Media category with its child categories.
    /// </summary>
    public class reFSTypesApiModel
    {
        /// <summary>
        /// 带有详细参数的返回实体
        /// 分类id
        /// </summary>
        public int? id { get; set; }

        /// <summary>
        /// 分类名称
        /// </summary>
        public string typename { get; set; }

        /// <summary>
        /// 带有详细参数的返回实体
        /// 层级关系分类
        /// </summary>
        public System.Collections.Generic.List<reFSTypesLayerApiModel> layerFSTypesApiModel { get; set; }

    }

    /// <summary>
    /// Child category inside a reFSTypesApiModel.
    /// </summary>
    public class reFSTypesLayerApiModel
    {
        /// <summary>
        /// 带有详细参数的返回实体
        /// 层级关系分类id
        /// </summary>
        public int? id { get; set; }

        /// <summary>
        /// 层级关系分类名称
        /// </summary>
        public string typename { get; set; }

    }

    /// <summary>
    /// Media file inside a category, with price and payment state.
    /// </summary>
    public class reTypesFileApiModel
    {
        /// <summary>
        /// File record id.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 媒体文件分类Id
        /// </summary>
        public int typeid { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        public int? filetype { get; set; }
        /// <summary>
        /// File name.
        /// </summary>
        public string filename { get; set; }
        /// <summary>
        /// English file name. It defaults to an empty string rather than null.
        /// </summary>
        public string filename_en { get; set; } = "";

        /// <summary>
        /// 媒体文件Url
        /// </summary>
        public string FileUrl { get; set; }

        /// <summary>
        /// 媒体文件Path
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 视频缩略图Path
        /// </summary>
        public string ThumbnailPath { get; set; }
        /// <summary>
        /// 文件宽带
        /// </summary>
        public int width { get; set; }
        /// <summary>
        /// 文件高度
        /// </summary>
        public int height { get; set; }
        /// <summary>
        /// 播放时长
        /// </summary>
        public int FrameCount { get; set; }

        /// <summary>
        /// 是否免费
        /// </summary>
        public bool IsFee { get; set; }
        /// <summary>
        /// 是否已支付
        /// </summary>
        public bool IsPay { get; set; }

        /// <summary>
        /// 商品价格
        /// </summary>
        public decimal OriginalPrice { get; set; }

        /// <summary>
        /// 商品特价
        /// </summary>
        public decimal SpecialPrice { get; set; }

    }

    /// <summary>
    /// Core media file record shared by the binding and playlist models. endable is the property
    /// name the JSON carries, so renaming it breaks the mapping.
    /// </summary>
    public class reFileApiModel
    {
        /// <summary>
        /// File id.
        /// </summary>
        public int? id { get; set; }
        /// <summary>
        /// File type code.
        /// </summary>
        public int? filetype { get; set; }
        /// <summary>
        /// File name.
        /// </summary>
        public string filename { get; set; }
        /// <summary>
        /// Name of the uploading user.
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// File URL.
        /// </summary>
        public string fileurl { get; set; }
        /// <summary>
        /// File path.
        /// </summary>
        public string filepath { get; set; }
        /// <summary>
        /// Path of the cut version.
        /// </summary>
        public string cuttingpath { get; set; }
        /// <summary>
        /// Path of the thumbnail.
        /// </summary>
        public string thumbnailpath { get; set; }
        /// <summary>
        /// Path of the slices.
        /// </summary>
        public string fsppath { get; set; }
        /// <summary>
        /// Path of the zip package.
        /// </summary>
        public string zippath { get; set; }
        /// <summary>
        /// Enabled flag; see the note on the class about its spelling.
        /// </summary>
        public bool endable { get; set; }
        /// <summary>
        /// Time the file was created.
        /// </summary>
        public DateTime CreateDateTime { get; set; }
        /// <summary>
        /// Frame count of the file.
        /// </summary>
        public int FrameCount { get; set; }
        /// <summary>
        /// File width.
        /// </summary>
        public int width { get; set; }
        /// <summary>
        /// File height.
        /// </summary>
        public int height { get; set; }
        /// <summary>
        /// Cutting mode code.
        /// </summary>
        public int CuttingMode { get; set; }
    }

    /// <summary>
    /// A file record merged with its binding fields.
    /// </summary>
    public class reFileAndDevsAndFileApiModel : reFileApiModel
    {
        /// <summary>
        /// Id of the file-to-device binding.
        /// </summary>
        public int? fileanddevsid { get; set; }
        /// <summary>
        /// Bound device.
        /// </summary>
        public int? devid { get; set; }
        /// <summary>
        /// Bound matrix.
        /// </summary>
        public int? mergeid { get; set; }
        /// <summary>
        /// Bound room.
        /// </summary>
        public int? houseid { get; set; }
        /// <summary>
        /// Playback order.
        /// </summary>
        public int? playorder { get; set; }
        /// <summary>
        /// Play count.
        /// </summary>
        public int? playcount { get; set; }
        /// <summary>
        /// Time the file stays on screen, as text.
        /// </summary>
        public string residencetime { get; set; }
        /// <summary>
        /// "new" hides the base FrameCount. Through a reFileApiModel reference the base value is
        /// read, which may differ from this one.
        /// </summary>
        public new int FrameCount { get; set; }
        /// <summary>
        /// Device type; 0 unless set.
        /// </summary>
        public int devicetype { get; set; } = 0;
    }
    /// <summary>
    /// 节目单
    /// </summary>
    public class reFileProgramApiModel
    {
        /// <summary>
        /// 节目单Id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        public string datetime { get; set; }
        /// <summary>
        /// 播放时间
        /// </summary>
        public System.Collections.Generic.List<reTerminalProgramTime> time { get; set; }
    }

    /// <summary>
    /// One scheduled play of a file within a day. startsecond and endsecond count seconds, and the
    /// shown code does not enforce start &lt; end.
    /// </summary>
    public class reTerminalProgramTime
    {
        /// <summary>
        /// File to play.
        /// </summary>
        public int fileid { get; set; }
        /// <summary>
        /// Start of the play, in seconds.
        /// </summary>
        public int startsecond { get; set; }
        /// <summary>
        /// End of the play, in seconds.
        /// </summary>
        public int endsecond { get; set; }
    }


    /// <summary>
    /// Playlist item as the terminal keeps it. Mask fields left at 0 here, unlike
    /// reMergeFileApiModel, which starts them at -1.
    /// </summary>
    public class reTerminalFileApiModel
    {
        /// <summary>
        /// 播放列表id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 媒体文件类型
        /// </summary>
        public int? filetype { get; set; }
        /// <summary>
        /// 媒体名称
        /// </summary>
        public string filename { get; set; }
        /// <summary>
        /// 媒体文件Url
        /// </summary>
        public string fileurl { get; set; }
        /// <summary>
        /// 媒体文件Zip
        /// </summary>
        public string zippath { get; set; }
        /// <summary>
        /// 媒体文件Path
        /// </summary>
        public string path { get; set; }
        /// <summary>
        /// 视频动画效果
        /// </summary>
        public int animation { get; set; }

        /// <summary>
        /// Path of the thumbnail.
        /// </summary>
        public string thumbnailPath { get; set; }
        /// <summary>
        /// 文件绑定设备时间
        /// </summary>
        public DateTime createdatetime { get; set; }
        /// <summary>
        /// 设备绑定的Id
        /// </summary>
        public int? devid { get; set; }
        /// <summary>
        /// 设备拼接绑定的Id
        /// </summary>
        public int? mergeid { get; set; }
        /// <summary>
        /// 空间绑定的Id
        /// </summary>
        public int? houseid { get; set; }
        /// <summary>
        /// 播放顺序（字段暂时不启用）
        /// </summary>
        public int? playorder { get; set; }
        /// <summary>
        /// 播放次数（字段暂时不启用）
        /// </summary>
        public int? playcount { get; set; }
        /// <summary>
        /// 播放时长（字段暂时不启用）
        /// </summary>
        public string residencetime { get; set; }
        /// <summary>
        /// 媒体文件状态（0=等待处理，1=处理中，2=处理完成，-1=处理失败，3=等待裁剪，4=裁剪中）
        /// </summary>
        public int filestatus { get; set; }
        /// <summary>
        /// 媒体切片数量
        /// </summary>
        public int framecount { get; set; }
        /// <summary>
        /// 传输(下载或上传)百分比
        /// </summary>
        public int downloadpercentage { get; set; }
        /// <summary>
        /// 媒体文件大小
        /// </summary>
        public int ziplength { get; set; }
        /// <summary>
        /// 媒体文件切片path
        /// </summary>
        public string fsppath { get; set; }
        /// <summary>
        /// 是否单个媒体
        /// </summary>
        public bool singleMedia { get; set; }
        /// <summary>
        /// 当前整体块裁剪左上下X坐标
        /// </summary>
        public int SharedPrefe_MERGE_siteLeftMask { get; set; }
        /// <summary>
        /// 当前整体块裁剪左上下y坐标
        /// </summary>
        public int SharedPrefe_MERGE_siteTopMask { get; set; }
        /// <summary>
        /// 当前整体块裁剪右下角X坐标
        /// </summary>
        public int SharedPrefe_MERGE_siteRightMask { get; set; }
        /// <summary>
        /// 当前整体块裁剪右下角Y坐标
        /// </summary>
        public int SharedPrefe_MERGE_siteBottomMask { get; set; }
        /// <summary>
        /// 当前层级图片坐标
        /// </summary>
        public int SharedPrefe_MERGE_layerLeftMask { get; set; }
        /// <summary>
        /// 当前层级图片y坐标
        /// </summary>
        public int SharedPrefe_MERGE_layerTopMask { get; set; }
        /// <summary>
        /// 当前层级图片右下角X坐标
        /// </summary>
        public int SharedPrefe_MERGE_layerRightMask { get; set; }
        /// <summary>
        /// 当前层级图片右下角Y坐标
        /// </summary>
        public int SharedPrefe_MERGE_layerBottomMask { get; set; }
        /// <summary>
        /// zip的md5
        /// </summary>
        public string md5 { get; set; }
    }

    /// <summary>
    /// Playlist item for matrix playback.
    /// </summary>
    public class reMergeFileApiModel
    {
        /// <summary>
        /// Every mask starts at -1, meaning "no adjustment, use the image as is". A real crop is 0
        /// or more, so tests must check for -1 and not for 0.
        /// </summary>
        public reMergeFileApiModel()
        {
            //初始化 图片调整边界参数 （默认情况下使用的是未调整过的图片）
            SharedPrefe_MERGE_siteTopMask = -1;
            // Unset value for the right edge of the block crop.
            SharedPrefe_MERGE_siteRightMask = -1;
            // Unset values for the left and bottom edges of the block crop.
            SharedPrefe_MERGE_siteLeftMask = -1; SharedPrefe_MERGE_siteBottomMask = -1;
            // Unset values for the top, right and left edges of the layer crop.
            SharedPrefe_MERGE_layerTopMask = -1; SharedPrefe_MERGE_layerRightMask = -1; SharedPrefe_MERGE_layerLeftMask = -1;
            // Unset value for the bottom edge of the layer crop.
            SharedPrefe_MERGE_layerBottomMask = -1;
        }
        /// <summary>
        /// 媒体文件Id
        /// </summary>
        public int fileId { get; set; }
        /// <summary>
        /// 媒体文件类型
        /// </summary>
        public int? filetype { get; set; }
        /// <summary>
        /// 媒体名称
        /// </summary>
        public string filename { get; set; }
        /// <summary>
        /// 媒体文件Url
        /// </summary>
        public string fileurl { get; set; }
        /// <summary>
        /// 媒体文件Path
        /// </summary>
        public string path { get; set; }
        /// <summary>
        /// 媒体文件Zip
        /// </summary>
        public string zippath { get; set; }
        /// <summary>
        /// 文件绑定设备时间
        /// </summary>
        public DateTime createdatetime { get; set; }
        /// <summary>
        /// 设备绑定的Id
        /// </summary>
        public int? devid { get; set; }
        /// <summary>
        /// 设备拼接绑定的Id
        /// </summary>
        public int? mergeid { get; set; }
        /// <summary>
        /// 播放顺序（字段暂时不启用）
        /// </summary>
        public int? playorder { get; set; }
        /// <summary>
        /// 播放次数（字段暂时不启用）
        /// </summary>
        public int? playcount { get; set; }
        /// <summary>
        /// 播放时长（字段暂时不启用）
        /// </summary>
        public string residencetime { get; set; }
        /// <summary>
        /// 媒体文件状态（0=等待处理，1=处理中，2=处理完成，-1=处理失败）
        /// </summary>
        public int filestatus { get; set; }
        /// <summary>
        /// 媒体切片数量
        /// </summary>
        public int framecount { get; set; }
        /// <summary>
        /// 传输(下载或上传)百分比
        /// </summary>
        public int downloadpercentage { get; set; }
        /// <summary>
        /// 媒体文件大小
        /// </summary>
        public int ziplength { get; set; }
        /// <summary>
        /// 当前整体块裁剪左上下X坐标
        /// </summary>
        public int SharedPrefe_MERGE_siteLeftMask { get; set; }
        /// <summary>
        /// 当前整体块裁剪左上下y坐标
        /// </summary>
        public int SharedPrefe_MERGE_siteTopMask { get; set; }
        /// <summary>
        /// 当前整体块裁剪右下角X坐标
        /// </summary>
        public int SharedPrefe_MERGE_siteRightMask { get; set; }
        /// <summary>
        /// 当前整体块裁剪右下角Y坐标
        /// </summary>
        public int SharedPrefe_MERGE_siteBottomMask { get; set; }
        /// <summary>
        /// 当前层级图片坐标
        /// </summary>
        public int SharedPrefe_MERGE_layerLeftMask { get; set; }
        /// <summary>
        /// 当前层级图片y坐标
        /// </summary>
        public int SharedPrefe_MERGE_layerTopMask { get; set; }
        /// <summary>
        /// 当前层级图片右下角X坐标
        /// </summary>
        public int SharedPrefe_MERGE_layerRightMask { get; set; }
        /// <summary>
        /// 当前层级图片右下角Y坐标
        /// </summary>
        public int SharedPrefe_MERGE_layerBottomMask { get; set; }
        /// <summary>
        /// zip的md5
        /// </summary>
        public string md5 { get; set; }
    }

    /// <summary>
    /// Sets the playback order of one file on one target.
    /// </summary>
    public class reFileOrderApiModel
    {
        /// <summary>
        /// 媒体文件Id
        /// </summary>
        public int fileid { get; set; }

        /// <summary>
        /// 设备绑定的Id
        /// </summary>
        public int? devid { get; set; }
        /// <summary>
        /// 设备拼接绑定的Id
        /// </summary>
        public int? mergeid { get; set; }
        /// <summary>
        /// 空间绑定Id
        /// </summary>
        public int? houseid { get; set; }
        /// <summary>
        /// 播放顺序
        /// </summary>
        public int order { get; set; }
    }

    /// <summary>
    /// Sets the playback order of several files on one target.
    /// </summary>
    public class reListFileOrderApiModel
    {
        /// <summary>
        /// 设备绑定的Id
        /// </summary>
        public int? devid { get; set; }
        /// <summary>
        /// 设备拼接绑定的Id
        /// </summary>
        public int? mergeid { get; set; }
        /// <summary>
        /// 空间绑定Id
        /// </summary>
        public int? houseid { get; set; }
        /// <summary>
        /// 媒体文件集合
        /// </summary>
        public System.Collections.Generic.List<reFielOrderApiModel> file { get; set; }
    }

    /// <summary>
    /// Order entry for a single file. The class name is spelled reFielOrderApiModel and must be
    /// used that way.
    /// </summary>
    public class reFielOrderApiModel
    {
        /// <summary>
        /// 媒体文件Id
        /// </summary>
        public int fileid { get; set; }
        /// <summary>
        /// 播放顺序
        /// </summary>
        public int? playorder { get; set; }
        /// <summary>
        /// 播放次数（字段暂时不启用）
        /// </summary>
        public int? playcount { get; set; }
        /// <summary>
        /// 播放时长（字段暂时不启用）
        /// </summary>
        public string residencetime { get; set; }
    }
}
