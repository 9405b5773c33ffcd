using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace EltaFen
{
    public class LoginInfo
    {
        private string email;
        private bool isLogin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private LoginInfo(string email, bool isLogin)
        {

        }

        public string Email
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            { }
        }

        public bool IsLogin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            { }
        }
    }
}
