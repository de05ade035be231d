/*
 * Carries a phone or email with an integer Code and a RegisterStateType status.
 */
namespace Shared.Models
{
    public class validation
    {
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public int Code { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public RegisterStateType Stats { get; set; }
    }
}
