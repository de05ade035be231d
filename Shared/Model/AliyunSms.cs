/*
 * Holds the four fields of an SMS send reply: the bizId, Code, Message and RequestId, all kept as
 * strings.
 */
namespace Shared.Model
{
    public class AliyunSms
    {
        /// <summary>
        /// 发送回执ID
        /// </summary>
        public string bizId { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public string RequestId { get; set; }
    }
}
