/*
 * A scalar with the dimension of length cubed, in cubic metres. It is built either from three
 * lengths, whose metre values multiply into the magnitude, or from a Parameterization that maps
 * three parameters to a Position, with a start and end value for each parameter. The default
 * constructor's map initial returns the parameters as x, y and z, so the parameter ranges then
 * become coordinate ranges.
 */
namespace Science.Physics.GeneralPhysics
{
	public class Volume:Scalar
	{
		#region Parameterization delegate
		public delegate Position Parameterization(double parameter1, double parameter2,
			double parameter3);
		#endregion
		
		private Parameterization g;

		private double fx,fy,fz,tx,ty,tz,start1,end1,start2,end2,start3,end3;

		#region public properties
		
		public Parameterization ParameterToPosition
		{
			get
			{
				return g;
			}
			set
			{
				g=value;
			}
		}

		private void SetDim()
		{
			this.DimensionMass=0;
			this.DimensionLength=3;
			this.DimensionTime=0;
		}
		#endregion
	
		#region constructors
		public Volume(Parameterization parameterToPosition)
		{
			this.g=parameterToPosition;
			this.SetDim();
		}
		public Volume()
		{
			this.SetDim();
			Parameterization g0=new Parameterization(initial);
			this.g=g0;
		}
		
		/// <summary>
		/// No parameterization is set here, so ParameterToPosition stays null.
		/// </summary>
		public Volume(Length l, Length w, Length h)
		{
			this.SetDim();
			Magnitude = l.m*w.m*h.m;
		}
		#endregion

		#region public properties
		public double mCUBE
		{
			get
			{
				return Magnitude;
			}
			set
			{
				Magnitude=value;
			}
		}

		/// <summary>
		/// Each From/To setter also writes the matching parameter's start or end value, while the
		/// Parameter...Value setters leave these bounds alone, so whichever write comes last sets
		/// the parameter range.
		/// </summary>
		public double XFrom
		{
			get
			{
				return fx;
			}
			set
			{
				fx=value;
				this.start1=fx;
			}
		}
		public double YFrom
		{
			get
			{
				return fy;
			}
			set
			{
				fy=value;
				this.start2=fy;
			}
		}
		public double ZFrom
		{
			get
			{
				return fz;
			}
			set
			{
				fz=value;
				this.start3=fz;
			}
		}
		public double XTo
		{
			get
			{
				return tx;
			}
			set
			{
				tx=value;
				this.end1=tx;
			}
		}
		public double YTo
		{
			get
			{
				return ty;
			}
			set
			{
				ty=value;
				this.end2=ty;
			}
		}
		public double ZTo
		{
			get
			{
				return tz;
			}
			set
			{
				tz=value;
				this.end3=tz;
			}
		}
		#endregion
		/// <summary>
		/// Identity map used by the default constructor.
		/// </summary>
		private Position initial(double x, double y, double z)
		{
			Position ret=new Position();
			ret.X=x;
			ret.Y=y;
			ret.Z=z;
			return ret;
		}

		public double Parameter1StartValue
		{
			get
			{
				return this.start1;
			}
			set
			{
				this.start1=value;
			}
		}
		public double Parameter1EndValue
		{
			get
			{
				return this.end1;
			}
			set
			{
				this.end1=value;
			}
		}
		public double Parameter2StartValue
		{
			get
			{
				return this.start2;
			}
			set
			{
				this.start2=value;
			}
		}
		public double Parameter2EndValue
		{
			get
			{
				return this.end2;
			}
			set
			{
				this.end2=value;
			}
		}
		public double Parameter3StartValue
		{
			get
			{
				return this.start3;
			}
			set
			{
				this.start3=value;
			}
		}
		public double Parameter3EndValue
		{
			get
			{
				return this.end3;
			}
			set
			{
				this.end3=value;
			}
		}

		#region Methods
		public override string ToString()
		{
			return base.ToString() + "(m^3)";	
		}
		#endregion
		
	}
}
