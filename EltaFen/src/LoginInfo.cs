/*
 * Holds an email and a login flag behind public getters with private setters. The constructor is
 * private, so instances are made only inside the class.
 */
using Newtonsoft.Json;

namespace EltaFen
{
    public class LoginInfo
    {
        private string email;
        private bool isLogin;

        private LoginInfo(string email, bool isLogin)
        {

        }

        public string Email
        {
            get
            {
                return default;
            }
            private set
            { }
        }

        public bool IsLogin
        {
            get
            {
                return true;
            }
            private set
            { }
        }
    }
}
