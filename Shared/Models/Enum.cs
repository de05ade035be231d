/*
 * Defines integer-backed enums for device type codes, download progress, registration results, two
 * sets of message command codes and channel targets. They hold no logic, so any behaviour lives in
 * the code that casts to and from these numbers. The two command enums give the same numbers to
 * the heartbeat and to codes 26 to 29 and 41 to 52, so a value keeps its number when cast between
 * them.
 */
namespace Shared.Models
{
    /// <summary>
    /// Device type codes with explicit values that are neither contiguous nor listed in numeric
    /// order. Casting an integer that matches none of them still yields a DT value, so callers
    /// cannot assume they hold a named member.
    /// </summary>
    public enum DT
    {
        /// <summary>
        /// A0 to A10 rise in steps of 0x0A: A1 is 0x0A, which is 10, and A10 is 0x64, which is 100.
        /// </summary>
        A0 = 0x00,
        A1 = 0x0A,
        A2 = 0x14,
        A3 = 0x1E,
        A4 = 0x28,
        A5 = 0x32,
        A6 = 0x3C,
        A7 = 0x46,
        A8 = 0x50,
        A9 = 0x5A,
        A10 = 0x64,
        X3 = 0x02,
        X4 = 0x0C,
        M6 = 0x3F,
        M7 = 0x49,
        M10 = 0x67,
        M12 = 0xCB,
        S4 = 0x22,
        S5 = 0x04,
        S6 = 0x18,
        S7 = 0x0E,
        S10 = 0x68,
        F6 = 0xE0,
        F4 = 0x2C,     
        F5 = 0x3EC,
        F7 = 0x3F6,
        F65 = 0x427,
        F75 = 0x431,
        F100 = 0x450,
        S5S = 0x36,
        S5SA = 0x41E,
        S6L = 0x7C,
        S6LA = 0x464,
        S8 = 0x54,
        S8A = 0x43C,
        S9 = 0x5E,
        S9A = 0x446,
        D5 = 0x37,
        D8 = 0x55,
        D5A = 0x41F,
        S4B = 0x7F2,
        S5B = 0x7D4,
        S6B = 0x7E8,
        S7B = 0x7DE,
        S10B = 0x837,
        M6B = 0x80F,
        M7B = 0x819,
        S4C = 0x7FC,
        S5C = 0xBBC,
        S6C = 0xC98,
        S7C = 0xBC6,
        S10C = 0xC20,
        M6C = 0xBF7,
        M7C = 0xC01,
        S5SB = 0x806,
        S5SC = 0xBEE,
        S6LB = 0x84C,
        S6LC = 0xC34,
        S8B = 0x824,
        S8C = 0xC0C,
        S9B = 0x82E,
        S9C = 0xC16,
        S13 = 0x4A,
        S15 = 0x72,
        S20 = 0x86,
        G20 = 0x73,
        G25 = 0x7D,
        Z55 = 0x06,
        Z55A = 0x10,
        Z55B = 0x1A,
        S9L = 0x90
    }
    /// <summary>
    /// Initial is 0, so a field of this type that has not been assigned reads as Initial.
    /// </summary>
    public enum DownloadState :int
    {
        Initial = 0,
        DownloadStart = 1,
        DownloadSucess = 2,
        DownloadFail = 3,
        DownloadOptimised = 4
    }
    /// <summary>
    /// OK is 0, so an unassigned value reads as OK, and any other number names a different result.
    /// </summary>
    public enum RegisterStateType : int
    {
        OK = 0,
        Error = 1,
        SMSServerError = 2,
        EMSServerError = 3,
        NoSmsServer = 4,
        NoEmsServer = 5,
        DataBaseInsertError = 6,
        UserExisted = 7,
        UserDisExisted = 8,
        ModelState = 9,
        PasswordIsEmpty = 10,
        PasswordNoSame = 11
    }
    /// <summary>
    /// Members are not listed in numeric order, since wsDevFileList, which is 30, comes after 81.
    /// Codes 47 and 48 use different names here than in eMsgCmd.
    /// </summary>
    public enum eMqCmd : int
    {
        HeatBeat = 0,
        wsDevStats = 26, //上报设备状态
        wsUploadProgress = 27, //上报传输图片进度
        wsFeedback = 28,//拼接器返回控制反馈
        wsWIFIList = 29, //WIFI列表
        wsBatchControl = 41,//批量控制
        wsDevConfigure = 42,//设备配置
        wsFileParameter = 43,//拼接器文件/表格/流程文件参数
        wsFileDelete = 44,//拼接器文件/表格/流程文件删除
        wsPeriodTime = 45,//时间段编辑
        wsDevControl = 46,//开关机控制
        wsSettingWiFi = 47,//WiFi设置
        wsSetBluetooth = 48,//关闭/开启蓝牙
        wsFileModify = 49,//修改拼接器文件/表格/流程
        wsFileList= 50,//拼接器文件/表格/流程文件列表
        wsGetWIFIList = 51,//刷新WIFI列表
        wsSystemControl= 52,//系统控制
        wsDevInfo = 64,//下载设备中的文件列表
        wsTransferPic = 65,//传输图片
        wsTransferFiles = 66,//上传设备的流程图片、配置文件
        wsDeleteFile = 67,//删除文件
        wsAgainTransferFiles = 69,//重传文件、流程图片、配置文件
        wsSplicingReport = 80,//拼接上报
        wsSettingSplicing = 81,//设置拼接

        wsDevFileList = 30, //保存文件获取文件列表

        /// <summary>
        /// At 170, wsBuf is the highest code in this enum.
        /// </summary>
        wsBuf = 170,
    }
    /// <summary>
    /// Codes 30, 64 to 81 and 170 from eMqCmd are absent here, and wsT1 to wsT4 add 97 to 100.
    /// </summary>
    public enum eMsgCmd : int
    {
        HeatBeat = 0 ,
        wsDevStats = 26, //上报设备状态
        wsUploadProgress = 27, //上报传输图片进度
        wsFeedback = 28,//拼接器返回控制反馈
        wsWIFIList = 29, //WIFI列表
        wsBatchControl = 41,//批量控制
        wsDevConfigure = 42,//设备配置
        wsFileParameter = 43,//拼接器文件/表格/流程文件参数
        wsFileDelete = 44,//拼接器文件/表格/流程文件删除
        wsPeriodTime = 45,//时间段编辑
        wsDevControl = 46,//开关机控制
        wsWifi = 47,//WiFi设置
        wsIOControl = 48,//关闭/开启蓝牙
        wsFileModify = 49,//修改拼接器文件/表格/流程
        wsFileList= 50,//拼接器文件/表格/流程文件列表
        wsGetWIFIList = 51,//刷新WIFI列表
        wsSystemControl= 52,//系统控制

        wsT1 = 97,
        wsT2 = 98,
        wsT3 = 99,
        wsT4 = 100,
    }
    /// <summary>
    /// Channels are numbered from zero, so CHn has the value n - 1; for example, CH15 is 14.
    /// </summary>
    public enum eTarget : int
    {
        CH1 = 0,
        CH2 = 1,
        CH3 = 2,
        CH4 = 3,
        CH5 = 4,
        CH6 = 5,
        CH7 = 6,
        CH8 = 7,
        CH9 = 8,
        CH10 = 9,
        CH11 = 10,
        CH12 = 11,
        CH13 = 12,
        CH14 = 13,
        CH15 = 14
    };
}
