/*
 * Plain data holder carrying an email and password for a login attempt.
 */
using System.Web;

namespace MyCore
{
    public class UserLoginRequest
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
