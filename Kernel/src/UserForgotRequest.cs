/*
 * Data object holding only an email string, with no other fields.
 */
namespace MyCore
{
    public class UserForgotRequest
    {
        public string Email { get; set; }
    }
}
