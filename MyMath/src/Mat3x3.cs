/*
 * A 3x3 float matrix stored in a row-major float[row, col] array. It is built from a quaternion,
 * an array or as the identity. Transpose, inverse, +, −, matrix product, scalar product and
 * matrix-vector product each allocate a new instance and never change their operands. Values and
 * enumeration list the nine entries in row order.
 */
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
		/// <summary>
		/// This is the standard rotation matrix of a quaternion. The diagonal uses w²+x²−y²−z²,
		/// which equals 1−2(y²+z²) only for a unit quaternion. For example, q = (0.7071, 0, 0,
		/// 0.7071) gives [[0, −1, 0], [1, 0, 0], [0, 0, 1]], a 90° turn about Z.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public Mat3x3(Quat q)
		{
			this._ma = new float[,] {
				{ q.W*q.W+q.X*q.X-q.Y*q.Y-q.Z*q.Z,      2*q.X*q.Y-2*q.Z*q.W,        2*q.X*q.Z+2*q.Y*q.W },
				{ 2*q.X*q.Y+2*q.Z*q.W,      q.W*q.W+q.Y*q.Y-q.X*q.X-q.Z*q.Z,        2*q.Y*q.Z-2*q.X*q.W },
				{2*q.X*q.Z-2*q.Y*q.W,       2*q.Y*q.Z+2*q.X*q.W,         q.W*q.W+q.Z*q.Z-q.X*q.X-q.Y*q.Y }
			};
		}
		/// <summary>
		/// The caller's array is kept by reference, not copied, so later writes to it change this
		/// matrix. Its size is not checked.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public Mat3x3(float[,] ma) { this._ma = ma; }

		/// <summary>
		/// This returns the same identity matrix as Eye.
		/// </summary>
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
		/// <summary>
		/// The inverse is the adjugate (cofactor transpose) scaled by 1/det. For example, diag(2,
		/// 4, 5) has det 40 and adjugate diag(20, 10, 8), which gives diag(0.5, 0.25, 0.2). A
		/// singular matrix makes float division give infinity, so the entries become infinite or
		/// NaN and no exception is thrown.
		/// </summary>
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
			float inv_det = 1 / (a * e * i - a * f * h - b * d * i + b * f * g + c * d * h - c * e * g);

            return inv_det * new Mat3x3(new float[,] {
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
		/// <summary>
		/// Cast over a 2D array walks it row by row, giving [m00, m01, m02, m10, ...]. A new array
		/// is allocated on each read.
		/// </summary>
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

		/// <summary>
		/// The indexer is read-only. Indices outside 0..2 throw IndexOutOfRangeException from the
		/// array.
		/// </summary>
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

		/// <summary>
		/// Subtraction and addition are element-wise, index by index.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat3x3 operator -(Mat3x3 m1, Mat3x3 m2)
		{
			float[,] ma = new float[3, 3];

			for (int i = 0; i < 3; ++i)
			{
				for (int j = 0; j < 3; ++j)
				{
					ma[i, j] = m1[i, j] - m2[i, j];
				}
			}

			return new Mat3x3(ma);
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat3x3 operator +(Mat3x3 m1, Mat3x3 m2)
		{
			float[,] ma = new float[3, 3];

			for (int i = 0; i < 3; ++i)
			{
				for (int j = 0; j < 3; ++j)
				{
					ma[i, j] = m1[i, j] + m2[i, j];
				}
			}

			return new Mat3x3(ma);
		}

		/// <summary>
		/// Entry (i, j) is row i of m1 dotted with column j of m2, so m1 is applied after m2 when
		/// the product acts on a column vector.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat3x3 operator *(Mat3x3 m1, Mat3x3 m2)
		{
			float[,] ma = new float[3, 3];

			for (int i = 0; i < 3; ++i)
			{
				ma[i, 0] = m1[i, 0] * m2[0, 0] + m1[i, 1] * m2[1, 0] + m1[i, 2] * m2[2, 0];
				ma[i, 1] = m1[i, 0] * m2[0, 1] + m1[i, 1] * m2[1, 1] + m1[i, 2] * m2[2, 1];
				ma[i, 2] = m1[i, 0] * m2[0, 2] + m1[i, 1] * m2[1, 2] + m1[i, 2] * m2[2, 2];
			}
			return new Mat3x3(ma);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat3x3 operator *(float s, Mat3x3 m)
		{
			float[,] ma = new float[3, 3];

			for (int i = 0; i < 3; ++i)
			{
				for (int j = 0; j < 3; ++j)
				{
					ma[i, j] = m[i, j] * s;
				}
			}
			return new Mat3x3(ma);
		}

		/// <summary>
		/// The double scalar is narrowed to float before it multiplies each entry.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat3x3 operator *(double ds, Mat3x3 m)
		{
			float s = (float)ds;
			float[,] ma = new float[3, 3];

			for (int i = 0; i < 3; ++i)
			{
				for (int j = 0; j < 3; ++j)
				{
					ma[i, j] = m[i, j] * s;
				}
			}
			return new Mat3x3(ma);
		}


		/// <summary>
		/// The vector is treated as a column, so each output component is one row of r dotted with
		/// v.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Vec3f operator *(Mat3x3 r, Vec3f v)
		{
			return new Vec3f(r[0, 0] * v.X + r[0, 1] * v.Y + r[0, 2] * v.Z, r[1, 0] * v.X + r[1, 1] * v.Y + r[1, 2] * v.Z, r[2, 0] * v.X + r[2, 1] * v.Y + r[2, 2] * v.Z);
		}
	}
}
