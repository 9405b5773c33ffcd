using System;
using System.Collections.Generic;
using Rhino.Geometry;

namespace EltaFen
{
    /// <summary>
    /// Joint transforms from DH values.
    /// </summary>
    public static class TFMaker
    {
        /// <summary>
        /// baseTf * RotZ(theta) * TransZ(d) * TransX(a) * RotX(alpha); angles in degrees, lengths in the arm's unit
        /// </summary>
        public static Transform Generate(Transform baseTf, double theta_deg, double alpha_deg, float a = 0f, float d = 0f)
        {
            // Angles arrive in degrees and Transform.Rotation takes radians, so each is scaled by
            // pi/180.
            Transform rotZ = Transform.Rotation(theta_deg * Math.PI / 180.0, Vector3d.ZAxis, Point3d.Origin);
            Transform rotX = Transform.Rotation(alpha_deg * Math.PI / 180.0, Vector3d.XAxis, Point3d.Origin);
            // The order fixes the DH convention: turn theta about Z, move d along that Z, move a
            // along the turned X, then tilt alpha about that X. With an identity base, theta = 90
            // and a = 1 put the joint origin at (0, 1, 0).
            return baseTf * rotZ * Transform.Translation(0, 0, d) * Transform.Translation(a, 0, 0) * rotX;
        }
    }

    /// <summary>
    /// Numerical inverse kinematics of ArmXD in the product-of-exponentials form: from the TCP T0 and the body Jacobian
    /// at theta0 (whose columns are the joints' screw axes in the TCP frame at theta0), T(theta0 + d) = T0 e^[B1]d1 ... e^[Bn]dn.
    /// Twists are [w; v].
    /// </summary>
    public static class MyEx
    {
        public const int ERROR_FORWARD_KIN_OUTED = -2;

        /// <summary>
        /// Joint values [rad] reaching tcp (Newton on the body twist error), starting at theta.
        /// solveInfo = { iterations, 0 when converged (|w| &lt;= eomg and |v| &lt;= ev) else 1 }.
        /// </summary>
        /// <param name="TsbInv">inverse of the TCP at theta</param>
        /// <param name="J">body Jacobian at theta</param>
        public static Matrix FUIKSolver(Transform tcp, Transform TsbInv, Matrix theta, Matrix J, float eomg, float ev, int maxiter, out double[] solveInfo)
        {
            // T0 is the TCP at theta, recovered from the inverse the caller holds.
            TsbInv.TryGetInverse(out Transform T0);
            // Damping of 1e-9 keeps the step practically the plain least-squares Newton step.
            double[] d = Solve(ToArray(T0), ToArray(tcp), J, eomg, ev, maxiter, 1e-9, out int iterations, out bool converged);
            solveInfo = new double[] { iterations, converged ? 0 : 1 };
            // Only the first theta.RowCount offsets are used, so theta must not have more rows
            // than J has columns.
            return Add(theta, d);
        }

        /// <summary>
        /// The same solve with Levenberg-Marquardt damping and one error bound for |w| and |v|.
        /// </summary>
        /// <param name="Tsb">the TCP at theta as a 4x4 matrix</param>
        /// <param name="tcp">the target as a 4x4 matrix</param>
        public static Matrix LM_IK_Solver(Matrix Tsb, Matrix tcp, Matrix theta, Matrix J, float eomg, int maxiter, out double[] solveInfo, out int iterationCount, out int errorCode)
        {
            // Damping of 1e-4 shortens steps near singular poses, where J^T J loses rank, at the
            // cost of slower convergence.
            double[] d = Solve(ToArray(Tsb), ToArray(tcp), J, eomg, eomg, maxiter, 1e-4, out int iterations, out bool converged);
            solveInfo = new double[] { iterations, converged ? 0 : 1 };
            iterationCount = iterations;
            errorCode = converged ? 0 : 1;
            return Add(theta, d);
        }

        private static double[] Solve(double[,] T0, double[,] Td, Matrix J, double eomg, double ev, int maxiter, double damping, out int iterations, out bool converged)
        {
            int n = J.ColumnCount;
            double[][] B = new double[n][];
            // J must have at least six rows; each column is read as a screw axis [w; v] at theta0.
            for (int k = 0; k < n; k++) B[k] = new double[] { J[0, k], J[1, k], J[2, k], J[3, k], J[4, k], J[5, k] };
            double[] d = new double[n];
            iterations = 0;
            while (true)
            {
                // T is rebuilt from T0 on every pass in the order joint 1 to n, since the
                // exponentials do not commute.
                double[,] T = T0;
                for (int k = 0; k < n; k++) T = Mul(T, Exp6(B[k], d[k]));
                // Vb is the error in the current TCP frame: the twist that carries T onto Td.
                double[] Vb = Log6(Mul(Inverse(T), Td));
                // Entries 0..2 are the angular part and 3..5 the linear part, each checked against
                // its own bound.
                converged = Norm(Vb, 0) <= eomg && Norm(Vb, 3) <= ev;
                // The error is checked before each step, so maxiter = 0 returns a zero offset and
                // iterations never exceeds maxiter.
                if (converged || iterations >= maxiter) break;
                // The Jacobian is recomputed at d because the B columns are only valid at theta0.
                double[] step = DampedLeastSquares(BodyJacobian(B, d), Vb, damping);
                for (int k = 0; k < n; k++) d[k] += step[k];
                iterations++;
            }
            // a revolute joint (rotational screw axis) takes the turn nearest its start value
            for (int k = 0; k < n; k++)
                if (Norm(B[k], 0) > 1e-9) d[k] = Math.IEEERemainder(d[k], 2 * Math.PI);
            // Prismatic axes (zero w) are not wrapped. IEEERemainder keeps a revolute offset
            // within [-pi, pi]; 7 rad becomes about 0.717.
            return d;
        }

        /// <summary>Body Jacobian at d of the chain e^[B1]d1 ... e^[Bn]dn</summary>
        private static double[][] BodyJacobian(double[][] B, double[] d)
        {
            // Column k is B[k] carried through the inverse exponentials of all later joints; the
            // last column is B[n-1] unchanged. An empty B throws here.
            int n = B.Length;
            double[][] Jb = new double[n][];
            double[,] T = Identity();
            Jb[n - 1] = B[n - 1];
            for (int k = n - 2; k >= 0; k--)
            {
                // Right-multiplying puts the last joint's inverse leftmost, giving
                // e^-[B(n-1)]d(n-1) ... e^-[B(k+1)]d(k+1).
                T = Mul(T, Exp6(B[k + 1], -d[k + 1]));
                Jb[k] = Adjoint(T, B[k]);
            }
            return Jb;
        }

        /// <summary>(J^T J + damping I)^-1 J^T V for the Jacobian columns J</summary>
        private static double[] DampedLeastSquares(double[][] J, double[] V, double damping)
        {
            int n = J.Length;
            // The augmented matrix is [J^T J + damping I | J^T V]; the last column holds the
            // right-hand side.
            double[,] A = new double[n, n + 1];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                    for (int r = 0; r < 6; r++) A[i, j] += J[i][r] * J[j][r];
                // With damping > 0 the system is positive definite, so pivots are nonzero apart
                // from rounding.
                A[i, i] += damping;
                for (int r = 0; r < 6; r++) A[i, n] += J[i][r] * V[r];
            }
            for (int c = 0; c < n; c++)
            {
                int p = c;
                // Partial pivoting: the row with the largest entry in column c becomes the pivot
                // row.
                for (int r = c + 1; r < n; r++) if (Math.Abs(A[r, c]) > Math.Abs(A[p, c])) p = r;
                for (int k = 0; k <= n; k++) { double t = A[c, k]; A[c, k] = A[p, k]; A[p, k] = t; }
                // Elimination runs above and below the pivot (Gauss-Jordan), so the matrix ends up
                // diagonal.
                for (int r = 0; r < n; r++)
                {
                    if (r == c || A[c, c] == 0) continue;
                    double f = A[r, c] / A[c, c];
                    for (int k = c; k <= n; k++) A[r, k] -= f * A[c, k];
                }
            }
            double[] x = new double[n];
            // An unknown whose pivot collapsed to zero gets a zero step.
            for (int i = 0; i < n; i++) x[i] = A[i, i] == 0 ? 0 : A[i, n] / A[i, i];
            return x;
        }

        /// <summary>Ad_T V for a twist V = [w; v]</summary>
        internal static double[] Adjoint(double[,] T, double[] V)
        {
            double[] w = new double[3], v = new double[3];
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 3; c++) { w[r] += T[r, c] * V[c]; v[r] += T[r, c] * V[c + 3]; }
            double[] p = { T[0, 3], T[1, 3], T[2, 3] };
            double[] pw = Cross(p, w);
            // Ad_T [w; v] = [Rw; Rv + p x Rw].
            return new[] { w[0], w[1], w[2], v[0] + pw[0], v[1] + pw[1], v[2] + pw[2] };
        }

        /// <summary>e^([S] theta) for a screw axis S = [w; v]</summary>
        internal static double[,] Exp6(double[] S, double theta)
        {
            double[,] T = Identity();
            double wn = Math.Sqrt(S[0] * S[0] + S[1] * S[1] + S[2] * S[2]);
            // A pure translation axis gives [I | v theta].
            if (wn < 1e-12)
            {
                for (int r = 0; r < 3; r++) T[r, 3] = S[r + 3] * theta;
                return T;
            }
            // Normalising by |w| lets the axis carry a scale: the angle becomes |w| theta.
            double[] w = { S[0] / wn, S[1] / wn, S[2] / wn };
            double[] v = { S[3] / wn, S[4] / wn, S[5] / wn };
            // c holds 1 - cos, not cos.
            double th = wn * theta, s = Math.Sin(th), c = 1 - Math.Cos(th);
            double[,] W = Skew(w), W2 = Mul3(W, W);
            for (int r = 0; r < 3; r++)
            {
                // Rodrigues: R = I + sin W + (1 - cos) W^2.
                for (int k = 0; k < 3; k++) T[r, k] = (r == k ? 1 : 0) + s * W[r, k] + c * W2[r, k];
                double pr = 0;
                for (int k = 0; k < 3; k++) pr += ((r == k ? th : 0) + c * W[r, k] + (th - s) * W2[r, k]) * v[k];
                T[r, 3] = pr;
            }
            return T;
        }

        /// <summary>The twist [w; v] * theta whose exponential is T</summary>
        internal static double[] Log6(double[,] T)
        {
            // Clamping keeps Acos from returning NaN when rounding pushes the trace slightly past
            // [-1, 1].
            double cos = Math.Max(-1, Math.Min(1, (T[0, 0] + T[1, 1] + T[2, 2] - 1) / 2));
            double th = Math.Acos(cos);
            double[] p = { T[0, 3], T[1, 3], T[2, 3] };
            // Below 1e-9 rad the rotation is treated as the identity and the twist is the
            // translation alone.
            if (th < 1e-9) return new[] { 0, 0, 0, p[0], p[1], p[2] };
            double[] w;
            if (Math.PI - th < 1e-6)
            {
                int i = T[0, 0] >= T[1, 1] && T[0, 0] >= T[2, 2] ? 0 : (T[1, 1] >= T[2, 2] ? 1 : 2);
                double sc = 1 / Math.Sqrt(2 * (1 + T[i, i]));
                w = new[] { T[0, i] * sc, T[1, i] * sc, T[2, i] * sc };
                w[i] = (1 + T[i, i]) * sc;
            }
            else
            {
                double s2 = 2 * Math.Sin(th);
                w = new[] { (T[2, 1] - T[1, 2]) / s2, (T[0, 2] - T[2, 0]) / s2, (T[1, 0] - T[0, 1]) / s2 };
            }
            double[,] W = Skew(w), W2 = Mul3(W, W);
            // The inverse of the translation map: I/th - W/2 + (1/th - cot(th/2)/2) W^2.
            double a = 1 / th - 0.5 / Math.Tan(th / 2);
            double[] v = new double[3];
            for (int r = 0; r < 3; r++)
                for (int k = 0; k < 3; k++) v[r] += ((r == k ? 1 / th : 0) - 0.5 * W[r, k] + a * W2[r, k]) * p[k];
            // w is a unit vector, so Norm of entries 0..2 is the angle; 90 degrees about Z with p
            // = 0 gives [0, 0, pi/2, 0, 0, 0].
            return new[] { w[0] * th, w[1] * th, w[2] * th, v[0] * th, v[1] * th, v[2] * th };
        }

        internal static double[,] ToArray(Transform t)
        {
            double[,] a = new double[4, 4];
            for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) a[r, c] = t[r, c];
            return a;
        }

        private static double[,] ToArray(Matrix m)
        {
            double[,] a = new double[4, 4];
            for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) a[r, c] = m[r, c];
            return a;
        }

        private static Matrix Add(Matrix theta, double[] d)
        {
            Matrix result = new Matrix(theta.RowCount, 1);
            for (int k = 0; k < theta.RowCount; k++) result[k, 0] = theta[k, 0] + d[k];
            return result;
        }

        private static double Norm(double[] V, int from) => Math.Sqrt(V[from] * V[from] + V[from + 1] * V[from + 1] + V[from + 2] * V[from + 2]);

        private static double[] Cross(double[] a, double[] b) => new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };

        private static double[,] Skew(double[] w) => new[,] { { 0, -w[2], w[1] }, { w[2], 0, -w[0] }, { -w[1], w[0], 0 } };

        private static double[,] Identity() => new double[,] { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };

        private static double[,] Mul3(double[,] a, double[,] b)
        {
            double[,] m = new double[3, 3];
            for (int r = 0; r < 3; r++) for (int c = 0; c < 3; c++) for (int k = 0; k < 3; k++) m[r, c] += a[r, k] * b[k, c];
            return m;
        }

        private static double[,] Mul(double[,] a, double[,] b)
        {
            double[,] m = new double[4, 4];
            for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) for (int k = 0; k < 4; k++) m[r, c] += a[r, k] * b[k, c];
            return m;
        }

        /// <summary>Inverse of a rigid transform</summary>
        private static double[,] Inverse(double[,] T)
        {
            // Uses [R^T | -R^T p], which holds only when the upper 3x3 is a rotation.
            double[,] m = Identity();
            for (int r = 0; r < 3; r++)
            {
                for (int c = 0; c < 3; c++) m[r, c] = T[c, r];
                m[r, 3] = -(T[0, r] * T[0, 3] + T[1, r] * T[1, 3] + T[2, r] * T[2, 3]);
            }
            return m;
        }
    }

    /// <summary>
    /// Not converged or not reached: the IK could not reach the target.
    /// </summary>
    public class CMD_not_reach_or_error_info : CMD_cmp_error_info
    {
        public CMD_not_reach_or_error_info()
        {
            IsConverged = false;
        }
    }

    /// <summary>
    /// What an ArmXD is built from, its default joint values, and the TCP [mm] its last transform sequence gave.
    /// Default joint layout: [0],[1] root and column axes (manipulations), [2..7] the six arm joints, [8],[9] gantry and end axes (flange and base wrists).
    /// </summary>
    public class ArmOpt
    {
        public List<RobotJoint> Joints { get; }
        public List<Transform> Mmat_m { get; }
        public EndEffector Tool { get; }
        public Plane Root { get; }
        public List<LinkGroup> Links { get; }
        public string System { get; set; }
        public List<double> Default_JointValues_mm_deg { get; set; }
        /// <summary>
        /// Unset until a calibration plane is assigned.
        /// </summary>
        public Plane CalPlane { get; set; } = Plane.Unset;

        public ArmOpt(List<RobotJoint> joints, List<Transform> mmat_m, EndEffector tool, Plane root, List<LinkGroup> links)
        {
            Joints = joints;
            Mmat_m = mmat_m;
            Tool = tool;
            Root = root;
            Links = links;
        }

        /// <summary>
        /// Needs at least two default joint values; each read builds a new list, so editing it
        /// leaves the defaults unchanged.
        /// </summary>
        public List<double> Default_SetManipulations_mm_deg => new List<double> { Default_JointValues_mm_deg[0], Default_JointValues_mm_deg[1] };

        /// <summary>
        /// Needs at least ten default joint values.
        /// </summary>
        public List<double> Default_SetFlange_And_BaseWrists_mm_deg => new List<double> { Default_JointValues_mm_deg[8], Default_JointValues_mm_deg[9] };
    }

    /// <summary>
    /// Frames of the arm and its tool
    /// </summary>
    public class RobeToolFrame
    {
        public Plane Root { get; }
        public RobeToolFrame(Plane root) { Root = root; }
    }
}
