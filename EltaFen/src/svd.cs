/*
 * svdcmp sets both out arrays, w and v, to null and leaves a unchanged, while the two private
 * helpers return 0.0 for any input.
 */
namespace EltaFen
{
	public class svd
	{
		public static void svdcmp(double[,] a, out double[] w, out double[,] v)
		{
			w = null;
			v = null;
		}

		private static double Pythag(double a, double b)
		{
			return 0.0;
		}

		private static double Sign(double a, double b)
		{
			return 0.0;
		}
	}
}
