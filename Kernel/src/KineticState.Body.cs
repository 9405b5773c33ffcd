using MyMath;
using System.Linq;

namespace MyCore
{
	/// <summary>
	/// the body's pose and velocities: position WorldPos, rotation Rotate, velocity Velocity (world), angular velocity OmgState (body frame)
	/// </summary>
	public partial class KineticState
	{
		public Vec3f WorldPos;
		public Vec3f Velocity;
		public Vec3f OmgState;
		private Quat initRot = Quat.Identity;

		public KineticState Pose => this;
		public Vec3f Pos { get => WorldPos; set => WorldPos = value; }
		public Quat Rot { get => Rotate; set => Rotate = value; }
		public Vec3f Vel { get => Velocity; set => Velocity = value; }
		public Vec3f Omg { get => OmgState; set => OmgState = value; }

		/// <summary>the face in the body's frame</summary>
		public Face ToLocal(Face face)
		{
			// The transpose inverts the rotation. Vertices are shifted by Pos and then rotated;
			// the normal is a direction, so it is only rotated.
			Mat3x3 inv = new Mat3x3(Rot).GetTranspose();
			return new Face(face.Vertices.Select(v => inv * (v - Pos)).ToList(), inv * face.Normal);
		}
	}
}
