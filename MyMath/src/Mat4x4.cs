/*
 * A 4x4 float matrix stored in a row-major float[row, col] array. Translation is kept in the last
 * column, rows 0 to 2, as TranslateVec3f reads it. It converts to and from Mat3x3 by its
 * upper-left 3x3 block. Inversion is handed to MathNet.Numerics, and multiplication is a plain
 * triple loop that allocates a new matrix.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace MyMath
{
    /// <summary>
    /// 4次の正方行列
    /// </summary>
    public class Mat4x4 : IEnumerable
	{
		private float[,] _ma;
		/// <summary>
		/// The caller's array is kept by reference, not copied, and its size is not checked.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public Mat4x4(float[,] ma) { this._ma = ma; }
		/// <summary>
		/// The rotation fills the upper-left block, the translation column is zero and the bottom
		/// row is (0, 0, 0, 1).
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public Mat4x4(Mat3x3 rotmat)
		{
			this._ma = new float[,] {
				{ rotmat[0,0], rotmat[0,1], rotmat[0,2], 0},
				{ rotmat[1,0], rotmat[1,1], rotmat[1,2], 0},
				{ rotmat[2,0], rotmat[2,1], rotmat[2,2], 0},
				{0, 0, 0, 1 },
			};
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat4x4 Eye()
		{
			return new Mat4x4(new float[,] { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } });
		}


		/// <summary>
		/// This returns the same identity matrix as Eye.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Mat4x4 CreateDefault()
		{
			return new Mat4x4(new float[,] { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } });
		}
		
		/// <summary>
		/// The sixteen entries are flattened row by row into a newly allocated array.
		/// </summary>
		public float[] Values { 
			[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
			get => this._ma.Cast<float>().ToArray(); 
		}

        public float this[int i, int j]
        {
            [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
            get => _ma[i, j];
        }

        /// <summary>
        /// Only the upper-left block is copied. The translation column and the bottom row are
        /// dropped.
        /// </summary>
        public Mat3x3 ConvertToMat3x3()
        {
            return new Mat3x3(new float[,] { { _ma[0, 0], _ma[0, 1], _ma[0, 2] }, { _ma[1, 0], _ma[1, 1], _ma[1, 2] }, { _ma[2, 0], _ma[2, 1], _ma[2, 2] } });
        }

        public Vec3f TranslateVec3f => new Vec3f(_ma[0, 3], _ma[1, 3], _ma[2, 3]);

        /// <summary>
        /// This is a general numeric inverse through a MathNet dense matrix, so it does not rely on
        /// the matrix being a rigid transform. The result is copied out into a new array.
        /// </summary>
        public Mat4x4 ToInverseMatrix()
        {
            return new Mat4x4(MathNet.Numerics.LinearAlgebra.Matrix<float>.Build.DenseOfArray(_ma).Inverse().ToArray());
        }

        /// <summary>
        /// A new float array starts at zero, so the += loop accumulates each row-by-column dot
        /// product. a sits on the left, so for column vectors b is applied first.
        /// </summary>
        public static Mat4x4 operator *(Mat4x4 a, Mat4x4 b)
        {
            var p = new float[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        p[i, j] += a[i, k] * b[k, j];
            return new Mat4x4(p);
        }

        /// <summary>
        /// Entries are enumerated row by row as boxed floats.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._ma.GetEnumerator();
        }

        /// <summary>
        /// The entries are printed row by row, with ", " between rows and the floats formatted in
        /// the current culture.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
        public override string ToString()
        {
            return "["
              + this._ma[0, 0] + "," + this._ma[0, 1] + "," + this._ma[0, 2] + "," + this._ma[0, 3] + ", "
               + this._ma[1, 0] + "," + this._ma[1, 1] + "," + this._ma[1, 2] + "," + this._ma[1, 3] + ", "
               + this._ma[2, 0] + "," + this._ma[2, 1] + "," + this._ma[2, 2] + "," + this._ma[2, 3] + ", "
              + this._ma[3, 0] + "," + this._ma[3, 1] + "," + this._ma[3, 2] + "," + this._ma[3, 3] 
              + "]";
        }
    }
}
