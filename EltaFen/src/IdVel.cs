using System.Runtime.CompilerServices;



namespace EltaFen
{
    public struct IdVel
    {
        public int Id;
        public MovementVel Vel;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IdVel(int id, MovementVel vel)
        {
            this = default(IdVel);
        }
    }
}
