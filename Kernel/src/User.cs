/*
 * Plain data pair of an email and a password, without validation.
 */
namespace MyCore
{
    public class User
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
