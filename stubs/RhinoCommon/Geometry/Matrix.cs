// Stand-in for RhinoCommon's Rhino.Geometry.Matrix: a dense rows x columns matrix of doubles with its arithmetic.
using System;

namespace Rhino.Geometry
{
    /// <summary>
    /// Only addition is defined here; RhinoCommon's Matrix also has multiplication, transposition
    /// and inversion.
    /// </summary>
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
