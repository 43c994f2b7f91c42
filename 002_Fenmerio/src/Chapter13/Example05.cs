/*
 * Finds the orbit radius for a one-day period, (g·Re²·T²/4π²)^(1/3) with T = 24·60·60 = 86400 s,
 * then prints the orbital speed.
 */
namespace Fenmerio.Chapter13 {
    public class Example05
    {
        string result;
        
        public Example05() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {            
            Science.Physics.GeneralPhysics.Length l = new Science.Physics.GeneralPhysics.Length();
            l.m = System.Math.Pow(Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity*Science.Physics.GeneralPhysics.Earth.Radius*Science.Physics.GeneralPhysics.Earth.Radius*24*60*60*24*60*60/4.0/System.Math.PI/System.Math.PI,1.0/3);
            
            Science.Physics.GeneralPhysics.Velocity v = new Science.Physics.GeneralPhysics.Velocity();
            // Dividing by 24, 60 and 60 in turn is the same as dividing by the 86400 s period used
            // above, giving 2π·radius/86400.
            v.X = 2.0*System.Math.PI*l.m/24/60/60;
            
            result += System.Convert.ToString(v.mPERs);
        }
    }
}
