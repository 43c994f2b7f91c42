/*
 * Represents a plane parametrically as a + t·v + s·w with a normal n, and GetVectorOnPlane
 * evaluates it at Parameter1 and Parameter2. Constructors take a base point with two directions,
 * three points, or a point and a normal. In each case the missing vectors come from Vector's %
 * operator, either n = v % w or directions built from the normal and a unit axis.
 * TangentPlaneToLevelSurface uses the gradient of f at a point as its normal.
 */
namespace Science.Mathematics.VectorCalculus
{
	public class Plane
	{
		private Vector a,v,w,n;
		private double t,s;
		
		public Plane()
		{
		}
		
		public Vector Direction1
		{
			get{return v;}
			set{v=value;}
		}
		
		public Vector Direction2
		{
			get{return w;}
			set{w=value;}
		}
		
		public Vector Normal
		{
			get{return n;}
			set{n=value;}
		}
		
		public Vector ThroughTip
		{
			get{return a;}
			set{a=value;}
		}
		
		public double Parameter1
		{
			get{return t;}
			set{t=value;}
		}
		
		public double Parameter2
		{
			get{return s;}
			set{s=value;}
		}
		
		public Plane(Vector throughTip,Vector direction1,Vector direction2)
		{
			a=throughTip;
			v=direction1;
			w=direction2;
			n=v%w;
		}
		
		public Plane(Point p,Vector normal)
		{
			n=normal;
			a=new Vector(p);
			if(normal[0]==0)
			{
				v=normal%UnitVector.i;
				w=normal%v;
			}
			else if(normal[0]==0)
			{
				v=normal%UnitVector.j;
				w=normal%v;
			}
			else
			{
				v=normal%UnitVector.k;
				w=normal%v;
			}
		}
		
		public Plane(Point p,Point q,Point r)
		{
			a=new Vector(p);
			v=new Vector(p,q);
			w=new Vector(p,r);
			n=v%w;
		}
		
		public Vector GetVectorOnPlane()
		{
			Vector b=a+t*v+s*w;
			return b;
		}
	}

	public class TangentPlaneToLevelSurface : Plane
	{
		public TangentPlaneToLevelSurface(Function.ToLastType<double[],double> f, double[] at)
		{
			Gradient g=new Gradient(f,at);
			g.Compute();
			ThroughTip=new Vector(at);
			Normal=new Vector(g.Result);
			// The axis used for Direction1 depends on which gradient components are zero: i when
			// the first is, j when only the second is, and k otherwise; a zero gradient takes the
			// i branch.
			if(Normal[0]==0)
			{
				Direction1=Normal%UnitVector.i;
				Direction2=Normal%Direction1;
			}
			else if (Normal[1]==0)
			{
				Direction1=Normal%UnitVector.j;
				Direction2=Normal%Direction1;
			}
			else
			{
				Direction1=Normal%UnitVector.k;
				Direction2=Normal%Direction1;
				
			}
		}
	}
}
