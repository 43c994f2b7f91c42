/*
 * Represents a line as point a plus t times direction v, and GetVectorOnLine evaluates it at the
 * stored Parameter, which defaults to 0 and so gives a. TangentLine builds its line from a path's
 * tangent vector at a given time.
 */
namespace Science.Mathematics.VectorCalculus
{
	public class Line
	{
		private Vector a,v;
		private double t;
		
		public Line()
		{
		}
		
		public Vector Direction
		{
			get{return v;}
			set{v=value;}
		}
		
		public Vector ThroughTip
		{
			get{return a;}
			set{a=value;}
		}
		
		public double Parameter
		{
			get{return t;}
			set{t=value;}
		}
		
		public Line(Vector throughTip,Vector direction)
		{
			a=throughTip;
			v=direction;
		}
		
		public Line(Point p,Point q)
		{
			a=new Vector(p);
			v=new Vector(p,q);
		}
		
		public Vector GetVectorOnLine()
		{
			Vector b=a+t*v;
			return b;
		}
	}
	
	public class TangentLine : Line
	{
		public TangentLine() : base()
		{
		}
		
		public TangentLine(Path path,double time)
		{
			Vector Tip=new Vector(3);
			Tip[0]=path.Map(time)[0];
			Tip[1]=path.Map(time)[1];
			Tip[2]=path.Map(time)[2];
			TangentVector tv=new TangentVector(path,time);
			tv.Find();
			Vector td=new Vector(3);
			td[0]=tv.Result[0];
			td[1]=tv.Result[1];
			td[2]=tv.Result[2];
			// Shifting the base point by -time·td makes Parameter = time land on path.Map(time),
			// so the line shares the path's parameter at that point.
			ThroughTip=Tip-time*td;
			Direction=td;
		}
	}
}
