using Grasshopper.Kernel.Types;

namespace FUCore.Grasshopper_Extension
{
    public static class CastToInterfaceExtension
    {
        /// <summary>Hands the goo's value on when Q is an interface the value implements.</summary>
        public static bool CastToInterface<T, Q>(this GH_Goo<T> goo, ref Q target)
        {
            // A null Value fails the pattern test, so target stays untouched and false is
            // returned.
            if (typeof(Q).IsInterface && goo.Value is Q value)
            {
                target = value;
                return true;
            }
            return false;
        }
    }

    public static class CastToClassExtension
    {
        /// <summary>Hands the goo's value on when it is an instance of the class Q.</summary>
        public static bool CastToClass<T, Q>(this GH_Goo<T> goo, ref Q target)
        {
            // A Q of object counts as a class, so this succeeds for any non-null value.
            if (typeof(Q).IsClass && goo.Value is Q value)
            {
                target = value;
                return true;
            }
            return false;
        }
    }
}
