/*
 * Carries registration email, password and its confirmation; nothing here compares them.
 */
using System.Web;

namespace MyCore
{
    public class UserRegistRequest
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
    }
}
