/*
 * Carries a new password with a reset token, but no email.
 */
using System.Web;

namespace MyCore
{
    public class UsersResetPW
    {

        public string Password { get; set; }
        public string PasswordResetToken { get; set; }
    }
}
