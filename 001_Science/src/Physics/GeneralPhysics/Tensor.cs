namespace Science.Physics.GeneralPhysics
{
	/// <summary>
	/// A 3x3 tensor; XY is the entry in row x, column y.
	/// </summary>
	public class Tensor : Dimension
	{
		private double xx, xy, xz, yx, yy, yz, zx, zy, zz;
		private bool xxv, xyv, xzv, yxv, yyv, yzv, zxv, zyv, zzv;

		public Tensor()
		{
		}

		public double XX {get{return xx;} set{xx=value;}}
		public double XY {get{return xy;} set{xy=value;}}
		public double XZ {get{return xz;} set{xz=value;}}
		public double YX {get{return yx;} set{yx=value;}}
		public double YY {get{return yy;} set{yy=value;}}
		public double YZ {get{return yz;} set{yz=value;}}
		public double ZX {get{return zx;} set{zx=value;}}
		public double ZY {get{return zy;} set{zy=value;}}
		public double ZZ {get{return zz;} set{zz=value;}}

		/// <summary>
		/// These flags mark the entries that a solver such as NewtonEquationInvolvingTorque
		/// treats as unknowns.
		/// </summary>
		public bool XXVariableQ {get{return xxv;} set{xxv=value;}}
		public bool XYVariableQ {get{return xyv;} set{xyv=value;}}
		public bool XZVariableQ {get{return xzv;} set{xzv=value;}}
		public bool YXVariableQ {get{return yxv;} set{yxv=value;}}
		public bool YYVariableQ {get{return yyv;} set{yyv=value;}}
		public bool YZVariableQ {get{return yzv;} set{yzv=value;}}
		public bool ZXVariableQ {get{return zxv;} set{zxv=value;}}
		public bool ZYVariableQ {get{return zyv;} set{zyv=value;}}
		public bool ZZVariableQ {get{return zzv;} set{zzv=value;}}

		///<summary>
		/// <para>The tensor applied to a vector, (T v)_i = T_ij v_j.</para>
		///</summary>
		public static Vector operator * (Tensor a, Vector b)
		{
			Vector product = new Vector();

			product.X = a.XX * b.X + a.XY * b.Y + a.XZ * b.Z;
			product.Y = a.YX * b.X + a.YY * b.Y + a.YZ * b.Z;
			product.Z = a.ZX * b.X + a.ZY * b.Y + a.ZZ * b.Z;

			return product;
		}

		public override string ToString()
		{
			return "(" + XX + " " + XY + " " + XZ + "; " + YX + " " + YY + " " + YZ + "; "
				+ ZX + " " + ZY + " " + ZZ + ")  ";
		}
	}
}
