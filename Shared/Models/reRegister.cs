/*
 * Returns the result of a registration call: a send code as both an int and a string, the user id,
 * phone number, email and a RegisterStateType status.
 */
namespace Shared.Models
{
    /// <summary>
    ///注册返回值
    /// </summary>
    public class reRegister
    {
        public int sendcode { get; set; }

        public string SendCodeStr { get; set; }

        public int UserId { get; set; }

        public string PhoneNumber { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public RegisterStateType Stats { get; set; }
    }
}
