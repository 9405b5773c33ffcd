/*
 * Holds one arm snapshot: joint values, the real root and target frames, and a float time, each
 * stored exactly as the constructor receives it.
 */
using MyMath;
using MyCore;
namespace EltaFen
{
    public class X_State
    {
        public JointValueGroup JointValues;
        public Frame RealTarget;
        public Frame RealRoot;
        public float CurrentTime;

        public X_State(JointValueGroup jvs,Frame root,Frame tg,float time)
        {
            this.JointValues = jvs;
            this.RealRoot = root;
            this.RealTarget = tg;
            this.CurrentTime = time;
        }
    }
}
