using System;
using System.Collections;
using System.Linq;
using System.Runtime.CompilerServices;
using static System.Math;

namespace MyMath
{
	public class Mat3x3 : IEnumerable
	{
		private float[,] _ma;
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public Mat3x3(Quat q)
		{
			this._ma = new float[,] {
				{ q.W*q.W+q.X*q.X-q.Y*q.Y-q.Z*q.Z,      2*q.X*q.Y-2*q.Z*q.W,        2*q.X*q.Z+2*q.Y*q.W },
				{ 2*q.X*q.Y+2*q.Z*q.W,      q.W*q.W+q.Y*q.Y-q.X*q.X-q.Z*q.Z,        2*q.Y*q.Z-2*q.X*q.W },
				{2*q.X*q.Z-2*q.Y*q.W,       2*q.Y*q.Z+2*q.X*q.W,         q.W*q.W+q.Z*q.Z-q.X*q.X-q.Y*q.Y }
			};
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public Mat3x3(float[,] ma) { this._ma = ma; }

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat3x3 CreateDefault()
		{
			return new Mat3x3(new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } });
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat3x3 Eye()
		{
			return new Mat3x3(new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } });
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public Mat3x3 GetTranspose()
		{
			return new Mat3x3(new float[,] {
					{ this._ma[0,0], this._ma[1,0], this._ma[2,0]},
					{ this._ma[0,1], this._ma[1,1], this._ma[2,1]},
					{ this._ma[0,2], this._ma[1,2], this._ma[2,2]},
				});
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public Mat3x3 GetInverse()
		{
			float a = this._ma[0, 0];
			float b = this._ma[0, 1];
			float c = this._ma[0, 2];
			float d = this._ma[1, 0];
			float e = this._ma[1, 1];
			float f = this._ma[1, 2];
			float g = this._ma[2, 0];
			float h = this._ma[2, 1];
			float i = this._ma[2, 2];
			float factor1 = 1 / (a * e * i - a * f * h - b * d * i + b * f * g + c * d * h - c * e * g);

            return factor1 * new Mat3x3(new float[,] {
				{
					e * i - f * h,
					c * h - b * i,
					b * f - c * e
				},
				{
					f * g - d * i,
					a * i - c * g,
					c * d - a * f
				},
				{ 
					d * h - e * g,
					b * g - a * h,
					a * e - b * d
				}
			});
        }
		public float[] Values
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get => this._ma.Cast<float>().ToArray();
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public float Det()
		{
			float a = this._ma[0, 0];
			float b = this._ma[0, 1];
			float c = this._ma[0, 2];
			float d = this._ma[1, 0];
			float e = this._ma[1, 1];
			float f = this._ma[1, 2];
			float g = this._ma[2, 0];
			float h = this._ma[2, 1];
			float i = this._ma[2, 2];
			return a * e * i - a * f * h - b * d * i + b * f * g + c * d * h - c * e * g;
		}

		public float this[int i, int j]
		{
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get => _ma[i, j];
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		IEnumerator IEnumerable.GetEnumerator()
		{
			return this._ma.GetEnumerator();
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public override string ToString()
		{
			return "[" + this._ma[0, 0] + "," + this._ma[0, 1] + "," + this._ma[0, 2] + ", " + this._ma[1, 0] + "," + this._ma[1, 1] + "," + this._ma[1, 2] + ", " + this._ma[2, 0] + "," + this._ma[2, 1] + "," + this._ma[2, 2] + "]";
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat3x3 operator -(Mat3x3 rtf1, Mat3x3 rtf2)
		{
			float[,] _mat = new float[3, 3];

			for (int i = 0; i < 3; ++i)
			{
				for (int j = 0; j < 3; ++j)
				{
					_mat[i, j] = rtf1[i, j] - rtf2[i, j];
				}
			}

			return new Mat3x3(_mat);
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat3x3 operator +(Mat3x3 rtf1, Mat3x3 rtf2)
		{
			float[,] _mat = new float[3, 3];

			for (int i = 0; i < 3; ++i)
			{
				for (int j = 0; j < 3; ++j)
				{
					_mat[i, j] = rtf1[i, j] + rtf2[i, j];
				}
			}

			return new Mat3x3(_mat);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat3x3 operator *(Mat3x3 rtf1, Mat3x3 rtf2)
		{
			float[,] _ma = new float[3, 3];

			for (int i = 0; i < 3; ++i)
			{
				_ma[i, 0] = rtf1[i, 0] * rtf2[0, 0] + rtf1[i, 1] * rtf2[1, 0] + rtf1[i, 2] * rtf2[2, 0];
				_ma[i, 1] = rtf1[i, 0] * rtf2[0, 1] + rtf1[i, 1] * rtf2[1, 1] + rtf1[i, 2] * rtf2[2, 1];
				_ma[i, 2] = rtf1[i, 0] * rtf2[0, 2] + rtf1[i, 1] * rtf2[1, 2] + rtf1[i, 2] * rtf2[2, 2];
			}
			return new Mat3x3(_ma);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat3x3 operator *(float s, Mat3x3 rtf)
		{
			float[,] _ma = new float[3, 3];

			for (int i = 0; i < 3; ++i)
			{
				for (int j = 0; j < 3; ++j)
				{
					_ma[i, j] = rtf[i, j] * s;
				}
			}
			return new Mat3x3(_ma);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat3x3 operator *(double ds, Mat3x3 rtf)
		{
			float s = (float)ds;
			float[,] _ma = new float[3, 3];

			for (int i = 0; i < 3; ++i)
			{
				for (int j = 0; j < 3; ++j)
				{
					_ma[i, j] = rtf[i, j] * s;
				}
			}
			return new Mat3x3(_ma);
		}


		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Vec3f operator *(Mat3x3 r, Vec3f v)
		{
			Vec3f result = new Vec3f(r[0, 0] * v.X + r[0, 1] * v.Y + r[0, 2] * v.Z, r[1, 0] * v.X + r[1, 1] * v.Y + r[1, 2] * v.Z, r[2, 0] * v.X + r[2, 1] * v.Y + r[2, 2] * v.Z);
			return result;
		}
	}
}
