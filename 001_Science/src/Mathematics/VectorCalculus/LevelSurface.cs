/*
 * Approximates the level set f = c inside a Domain3D by scanning a cubic grid of meshSize cells
 * over the domain's bounding box. For each cell whose lower corner passes U.Check, it compares f −
 * c at that corner with the three neighbours one step along x, y and z. Where the sign changes or
 * touches zero, it places a point on that edge by linear interpolation. Points go into three
 * parallel ArrayLists at matching indices and build up across calls, since nothing clears them.
 */
using System;
using Science.Mathematics.VectorCalculus;

namespace Science.Mathematics.VectorCalculus
{
	public class LevelSurface
	{
		Function.ToLastType<double, double, double, double> f;
		double c;
		Domain3D U;
		System.Collections.ArrayList spx=new System.Collections.ArrayList(1);
		System.Collections.ArrayList spy=new System.Collections.ArrayList(1);
		System.Collections.ArrayList spz=new System.Collections.ArrayList(1);
		
		public LevelSurface(Function.ToLastType<double, double, double, double> function,double constant,Domain3D domain)
		{
			f=function;
			c=constant;
			U=domain;
		}
		
		public double Constant
		{
			set{c=value;}
		}
		
		public System.Collections.ArrayList SurfacePointX
		{
			get{return spx;}
		}
		
		public System.Collections.ArrayList SurfacePointY
		{
			get{return spy;}
		}
		
		public System.Collections.ArrayList SurfacePointZ
		{
			get{return spz;}
		}
		
		/// <summary>
		/// Cell counts are truncated, so a partial cell near the upper
		/// bounds is never examined.
		/// </summary>
		public void FindSurface(double meshSize)
		{
			int xmesh=(int)((U.UpperBoundOfX-U.LowerBoundOfX)/meshSize);
			int ymesh=(int)((U.UpperBoundOfY-U.LowerBoundOfY)/meshSize);
			int zmesh=(int)((U.UpperBoundOfZ-U.LowerBoundOfZ)/meshSize);
			double x0,y0,z0;
			double valAtx0z0y0,valAtx1z0y0,valAtx0z1y0,valAtx0z0y1;
			for(int i=0;i<xmesh;i++)
	    	  for(int j=0;j<ymesh;j++)
	    	  	for(int k=0;k<zmesh;k++)
	    	  	{
	    	  		x0=U.LowerBoundOfX+meshSize*i;
	    	  		y0=U.LowerBoundOfY+meshSize*j;
	    	  		z0=U.LowerBoundOfZ+meshSize*k;
	    	  		// Only the corner is checked, so the three neighbour samples may lie outside
	    	  		// U.
	    	  		if(U.Check(x0,y0,z0))
	    	  		{
	    	  			valAtx0z0y0=f(x0,y0,z0)-c;
	    	  			valAtx1z0y0=f(x0+meshSize,y0,z0)-c;
	    	  			valAtx0z1y0=f(x0,y0+meshSize,z0)-c;
	    	  			valAtx0z0y1=f(x0,y0,z0+meshSize)-c;
	    	  			// A product of zero also counts, so a corner lying exactly on the surface
	    	  			// is added once for each of the three edges.
	    	  			if(valAtx0z0y0*valAtx1z0y0<=0)
	    	  			{
	    	  				// Linear interpolation along the edge: a corner value of -0.2 and a
	    	  				// neighbour value of 0.6 put the point at x0 + meshSize·0.2/0.8 = x0 +
	    	  				// 0.25·meshSize; if both values are zero the ratio is 0/0 and NaN is
	    	  				// stored.
	    	  				spx.Add(x0+meshSize*Math.Abs(valAtx0z0y0)/(Math.Abs(valAtx0z0y0)+Math.Abs(valAtx1z0y0)));
			    	  		spy.Add(y0);
			    	  		spz.Add(z0);
	    	  			}
	  			  		if(valAtx0z0y0*valAtx0z1y0<=0)
	    	  			{
			    	  		spx.Add(x0);
			    	  		spy.Add(y0+meshSize*Math.Abs(valAtx0z0y0)/(Math.Abs(valAtx0z0y0)+Math.Abs(valAtx0z1y0)));
			    	  		spz.Add(z0);
	    	  			}
	    	  			if(valAtx0z0y0*valAtx0z0y1<=0)
	    	  			{
			    	  		spx.Add(x0);
			    	  		spy.Add(y0);
			    	  		spz.Add(z0+meshSize*Math.Abs(valAtx0z0y0)/(Math.Abs(valAtx0z0y0)+Math.Abs(valAtx0z0y1)));
	    	  			}
	    	  		}
	    	  	}
		}
	}
}
