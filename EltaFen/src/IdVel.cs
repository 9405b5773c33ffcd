


/*
 * Pairs an integer id with a MovementVel value as a mutable struct.
 */
namespace EltaFen
{
    public struct IdVel
    {
        public int Id;
        public MovementVel Vel;
        public IdVel(int id, MovementVel vel)
        {
            this = default(IdVel);
        }
    }
}
