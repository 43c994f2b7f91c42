using System;
using Science.Physics;
using Science.Physics.GeneralPhysics;

namespace Fenmerio.Chapter02
{
	public class Example10
	{
		public Example10()
		{
		}

		public String Result
		{
			get
			{				
				return result;
			}
		}

		public void Compute()
		{
			//A function of time
			Vector.FunctionOfTime func = new Vector.FunctionOfTime(Func);

			Velocity v = new Velocity();
			v.VectorFunctionOfTime = func;
			Time t = new Time();  //value of time

			// Times 0 to 6 s; the vertical speed 25 - g*t changes sign a little after 2.5 s.
			for(int i=0; i < 7;i++)
			{
				t.s= i; //setting time to a value
				v.Set(t); //setting velocity
				result += v.Z.ToString() + "\r\n";
			}
		}	

		//A function of time
		private Vector Func(Time t)
		{
			Vector v = new Vector();
			v.X = 0;
			v.Y = 0;
			v.Z = 25.0 - Constant.AccelerationOfGravity*t.s;
			
			return v;
		}

		private String result;

	}
}
