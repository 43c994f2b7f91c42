
/*
 * Holds an electric potential as a Scalar with dimensions mass¹ length² time⁻² charge⁻¹, built
 * from energy per charge, a point charge, a position function, a field with a reference point, or
 * a charge density over a volume. The field form stores E, x0 and Vi and yields values only
 * through ValueAt; the density form integrates at construction. Both hand work to callbacks (rvst,
 * rhoOVERr) that read fields assigned just before the integration call, so those fields must be
 * set first.
 */
namespace Science.Physics.GeneralPhysics
{
	public class ElectricPotential : Scalar
	{
		Position x0,xf;
		ElectricField e;
		Scalar.FunctionOfPosition fp;
		Position pp;
		
		void SetDim()
		{
			DimensionMass=1;
			DimensionLength=2;
			DimensionTime=-2;
			DimensionCharge=-1;
		}
		
		double Vi=0;
		public ElectricPotential()
		{
			SetDim();
		}
		
		public double V
		{
			get{return Magnitude;}
			set{Magnitude=value;}
		}
		
		public ElectricPotential(ElectricCharge q0,PotentialEnergy U) : base()
		{
			SetDim();
			Magnitude=U.J/q0.C;
		}
		
		/// <summary>
		/// Point-charge potential k*q/|p-r|; coincident points divide by zero.
		/// </summary>
		public ElectricPotential(ElectricCharge q,Position r,Position p) : base()
		{
			Vector vec=(Vector)p-(Vector)r;
			V=Constant.CoulombConstant*q.C/vec.Norm;
			SetDim();
		}
		
		public ElectricPotential(Scalar.FunctionOfPosition VStatic) : base(VStatic)
		{
			SetDim();
		}
		
		public void At(Position r)
		{
			Set(r);
		}
		
		public double Difference(Position from,Position to)
		{
			// Difference leaves the object holding the value set for the to position.
			Set(from);
			double FromV=this.Magnitude;
			Set(to);
			double ToV=this.Magnitude;
			
			return ToV-FromV;
		}
		
		public ElectricPotential(ElectricField E,Position referencePosition,ElectricPotential referenceValue) : base()
		{
			SetDim();
			e=E;
			x0=referencePosition;
			Vi=referenceValue.Magnitude;			
		}
		
		public double ValueAt(Position r)
		{
			// xf must be set before the line is built, because rvst reads it for every parameter
			// value.
			xf=r;
			Line.Parameterization param=new Line.Parameterization(rvst);
			Line l=new Line(param);
			l.ParameterStartValue=0;
			l.ParameterEndValue=1;
			Time t=new Time();
			Scalar s=VectorCalculus.LineIntegralDot(e,l,t);
			
			// Returns Vi minus the line integral of E·dl from x0 to r.
			return -s.Magnitude+Vi;
		}
		
		/// <summary>
		/// Straight segment from x0 (t = 0) to xf (t = 1); t = 0.5 gives the midpoint.
		/// </summary>
		Position rvst(double t)
		{
			Position pp=new Position();
			pp.X=(xf.X-x0.X)*t+x0.X;
			pp.Y=(xf.Y-x0.Y)*t+x0.Y;
			pp.Z=(xf.Z-x0.Z)*t+x0.Z;
			return pp;
		}
		
		public ElectricPotential(ChargeDensity rho,Volume v,Position p) : base()
		{
			SetDim();
			fp=rho.ScalarFunctionOfPosition;
			pp=p;
			Scalar rr=new Scalar();
			rr.ScalarFunctionOfPosition=new Scalar.FunctionOfPosition(rhoOVERr);
			Scalar s=VectorCalculus.VolumeIntegral(rr,v);
			Magnitude=Constant.CoulombConstant*s.Magnitude;
			// The uncertainty from the volume integral is scaled by the same constant as the
			// value.
			StandardDeviation=Constant.CoulombConstant*s.StandardDeviation;
		}
		
		Scalar rhoOVERr(Position rr)
		{
			Scalar sc=new Scalar();
			Position p=new Position();
			p.X=pp.X-rr.X;
			p.Y=pp.Y-rr.Y;
			p.Z=pp.Z-rr.Z;
			// p is the field point minus the source point, so a source point equal to pp divides
			// by zero.
			sc.Magnitude=fp(rr).Magnitude/System.Math.Sqrt(p.X*p.X+p.Y*p.Y+p.Z*p.Z);
			return sc;
		}
		
		public override string ToString()
		{
			return base.ToString()+"(V)";
		}
	}
}
