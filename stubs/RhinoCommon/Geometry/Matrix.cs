// Stand-in for RhinoCommon's Rhino.Geometry.Matrix: a dense rows x columns matrix of doubles with its arithmetic.
using System;

namespace Rhino.Geometry
{
    [Serializable]
    public class Matrix
    {
        double[,] m_data;

        public Matrix(int rowCount, int columnCount)
        {
            if (rowCount < 1 || columnCount < 1) throw new ArgumentOutOfRangeException(nameof(rowCount), "A matrix needs at least one row and one column");
            m_data = new double[rowCount, columnCount];
        }

        public Matrix(Transform xform) : this(4, 4)
        {
            for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) m_data[r, c] = xform[r, c];
        }

        public int RowCount => m_data.GetLength(0);
        public int ColumnCount => m_data.GetLength(1);
        public bool IsSquare => RowCount == ColumnCount;
        public bool IsValid
        {
            get
            {
                foreach (double d in m_data) if (!RhinoMath.IsValidDouble(d)) return false;
                return true;
            }
        }

        public double this[int row, int column]
        {
            get { return m_data[row, column]; }
            set { m_data[row, column] = value; }
        }

        public Matrix Duplicate()
        {
            var m = new Matrix(RowCount, ColumnCount);
            Array.Copy(m_data, m.m_data, m_data.Length);
            return m;
        }

        public void Zero() => Array.Clear(m_data, 0, m_data.Length);

        public void SetDiagonal(double d)
        {
            Zero();
            for (int i = 0; i < Math.Min(RowCount, ColumnCount); i++) m_data[i, i] = d;
        }

        public void Scale(double s)
        {
            for (int r = 0; r < RowCount; r++) for (int c = 0; c < ColumnCount; c++) m_data[r, c] *= s;
        }

        /// <summary>Transposes in place (a non-square matrix gets a new shape); returns true.</summary>
        public bool Transpose()
        {
            var t = new double[ColumnCount, RowCount];
            for (int r = 0; r < RowCount; r++) for (int c = 0; c < ColumnCount; c++) t[c, r] = m_data[r, c];
            m_data = t;
            return true;
        }

        /// <summary>Inverts a square matrix in place by Gauss-Jordan elimination; false when a pivot is below the tolerance.</summary>
        public bool Invert(double zeroTolerance)
        {
            if (!IsSquare) return false;
            int n = RowCount;
            double[,] a = (double[,])m_data.Clone();
            var inv = new double[n, n];
            for (int i = 0; i < n; i++) inv[i, i] = 1;
            for (int col = 0; col < n; col++)
            {
                int piv = col;
                for (int r = col + 1; r < n; r++) if (Math.Abs(a[r, col]) > Math.Abs(a[piv, col])) piv = r;
                if (Math.Abs(a[piv, col]) <= zeroTolerance) return false;
                if (piv != col)
                    for (int c = 0; c < n; c++)
                    {
                        double t = a[col, c]; a[col, c] = a[piv, c]; a[piv, c] = t;
                        t = inv[col, c]; inv[col, c] = inv[piv, c]; inv[piv, c] = t;
                    }
                double d = a[col, col];
                for (int c = 0; c < n; c++) { a[col, c] /= d; inv[col, c] /= d; }
                for (int r = 0; r < n; r++)
                {
                    if (r == col) continue;
                    double f = a[r, col];
                    if (f == 0) continue;
                    for (int c = 0; c < n; c++) { a[r, c] -= f * a[col, c]; inv[r, c] -= f * inv[col, c]; }
                }
            }
            m_data = inv;
            return true;
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            if (a.ColumnCount != b.RowCount) throw new ArgumentException("Matrix dimensions do not agree for multiplication");
            var m = new Matrix(a.RowCount, b.ColumnCount);
            for (int r = 0; r < a.RowCount; r++)
                for (int c = 0; c < b.ColumnCount; c++)
                {
                    double s = 0;
                    for (int k = 0; k < a.ColumnCount; k++) s += a[r, k] * b[k, c];
                    m[r, c] = s;
                }
            return m;
        }

        public static Matrix operator +(Matrix a, Matrix b)
        {
            if (a.RowCount != b.RowCount || a.ColumnCount != b.ColumnCount) throw new ArgumentException("Matrix dimensions do not agree for addition");
            var m = new Matrix(a.RowCount, a.ColumnCount);
            for (int r = 0; r < a.RowCount; r++) for (int c = 0; c < a.ColumnCount; c++) m[r, c] = a[r, c] + b[r, c];
            return m;
        }

        public override string ToString() => string.Format("{0}x{1} matrix", RowCount, ColumnCount);
    }
}
