/*
 * Carries registration input: mobile, email, password with its confirmation, and language. None of
 * these fields are checked here.
 */
using Shared.Models;

namespace Shared.Models
{
    public class RegisterBindingModel
    {
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
        public string language { get; set; }
    }
}
