/*
 * Holds the same four string fields as AliyunSms: bizId, Code, Message and RequestId.
 */
namespace Shared.Model
{
    public class SmsSend
    {
        public string bizId { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public string RequestId { get; set; }
    }
}
