/*
 * Holds a rigid body's rotation, mass and body inertia, and steps its pose by integrating a linear
 * and an angular rate over a time step.
 */
using MyMath;
using System;

namespace MyCore
{
	public partial class KineticState
	{
		public Quat Rotate;
		private Mat3x3 Iner;
		private double Mass;
		private double Te;
		private double Cee;

		public KineticState(Vec3f initv, Vec3f initpos, Vec3f initomg, Quat initq, double mass, Mat3x3 inerbody)
		{
			WorldPos = initpos;
			Rotate = initq;
			Velocity = initv;
			OmgState = initomg;
			Mass = mass;
			Iner = inerbody;
		}
		public RigidTransform GetTF()
		{

			RigidTransform r = new RigidTransform(initRot * Rotate, this.WorldPos);
			return r;
		}
		/// <summary>
		/// this will cause changing in TF
		/// </summary>
		/// <param name="dVel"></param>
		/// <param name="dOmg"></param>
		/// <param name="dt"></param>
		public void Update(Vec3f dVel, Vec3f dOmg, double dt)
		{
			// Position advances by dVel·dt, and the rotation is post-multiplied by the quaternion
			// of the rotation vector dOmg·dt.
			WorldPos += dVel * dt;
			Rotate *= Quat.FromRotVector(dOmg * dt);
		}

		public void UpdateTest(Vec3f force, Vec3f hitPoint, double dt)
		{
			Te = 0f; Cee = 0.6f;
			// With Te 0 and Cee 0.6, A ≈ −0.113 and B ≈ −0.000283, so the friction vector is fixed
			// at these constants.
			double A = GlobalMath.π * Cee * (Te * Te + 0.03 * Te - 0.06),B = 2.2507f* Cee* (Te * Te - 0.02548 * Te - 0.0002096f);
			Vec3f friction = new Vec3f(0.9923f*B,1.46137f*B,-2.887* B);
			// Below 3.2 in |Velocity.Z|, torque comes from the given force at hitPoint; otherwise
			// it comes from the friction vector scaled by A. Both are turned into the body frame
			// by the transposed rotation.
			if(System.Math.Abs(Velocity.Z) < 3.2f)
			{
				Update(force/this.Mass,
					(new Mat3x3(Rotate) * new Mat3x3(initRot)).GetTranspose()* hitPoint.CrossProduct(force) / Iner,
					dt);
			}
			else
			{
				Update(force / this.Mass,
						A*(new Mat3x3(Rotate) * new Mat3x3(initRot)).GetTranspose() * hitPoint.CrossProduct(friction) / Iner,
						dt);
			}
		}
	}
}
