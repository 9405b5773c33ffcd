/*
 * Pairs an integer id with a byte array; the two-argument constructor requires the id's decimal
 * text to be six bytes long.
 */
using MyMath;
using System;
using System.Text;


namespace MyCore
{
	public class IDData
	{
		private int id;
		private byte[] cmpsdata;
		public IDData()
		{

		}

		public IDData(int id, byte[] bts)
		{
			this.id = id;
			this.cmpsdata = bts;
			// For example, 123456 and -12345 pass, while 12345 is reported and throws.
			if(Encoding.Default.GetByteCount((id + "").ToCharArray()) != 6)
			{
				string err = "Error! IDData id case. id ≥§∂»≤ª≤ªµ»”⁄6";
				Console.WriteLine(err);
				throw new ArithmeticException(err);
			}
		}
		public int Id
		{
			get { return id; }
			set { id = value; }
		}
		public byte[] CMPSData
		{
			get { return cmpsdata; }
			set { cmpsdata = value; }
		}

	}
}
