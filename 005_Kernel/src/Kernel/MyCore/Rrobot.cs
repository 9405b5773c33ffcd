using MyMath;

namespace MyCore
{
	public class PureRobot
	{
		public float LinkLength0 = 0, alpha0 = 0;
		public float LinkOffset1 = 0f, LinkLength1 = 0, alpha1 = 0;
		public float LinkOffset2 = 0, LinkLength2 = 0.37f, alpha2 = -GlobalMath.π / 2;
		public float LinkOffset3 = 0, LinkLength3 = 0, alpha3 = GlobalMath.π / 2;
		public float LinkOffset4 = 0.3f, LinkLength4 = 0, alpha4 = -GlobalMath.π / 2;
		public float LinkOffset5 = 0, LinkLength5 = 0, alpha5 = GlobalMath.π / 2;
		public float LinkOffset6 = 0.09f, flange = 0.05f;

		public RigidTransform WristToFlangeTFRigid
		{
			get { return new RigidTransform { Trans = new Vec3(0, 0, flange), Rot = Quat.Identity }; }
		}
		public RigidTransform A6ToFlangeTFRigid
		{
			get { return new RigidTransform { Trans = Vec3.zNUnit * LinkOffset6, Rot = Quat.Identity }; }
		}
		public Frame ToolFrame = new Frame();

		public RigidTransform FlangeInverse
		{
			get { return WristToFlangeTFRigid.Inverse(); }
		}
	}
}
