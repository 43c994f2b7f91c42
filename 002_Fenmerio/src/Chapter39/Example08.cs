/*
 * Applies LorentzTransformationForVelocity to v = 0.96c and vp = 0.8c, then prints the resulting
 * u.X as a fraction of c.
 */
namespace Fenmerio.Chapter39 {
    public class Example08
    {
        string result;
        
        public Example08() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {            
            Science.Physics.GeneralPhysics.Velocity vp = new Science.Physics.GeneralPhysics.Velocity();
            vp.X = 0.8*Science.Physics.GeneralPhysics.Constant.SpeedOfLightInVacuum;
            
            Science.Physics.GeneralPhysics.Velocity v = new Science.Physics.GeneralPhysics.Velocity();
            v.X = 0.96*Science.Physics.GeneralPhysics.Constant.SpeedOfLightInVacuum;
            
            // u starts default-constructed, is passed between v and vp, and is read only after the
            // call.
            Science.Physics.GeneralPhysics.Velocity u = new Science.Physics.GeneralPhysics.Velocity();
            
            Science.Physics.GeneralPhysics.Relativity.LorentzTransformationForVelocity(v,u,vp);
            
            // Dividing by the speed of light prints a dimensionless fraction, followed by a CRLF.
            result += System.Convert.ToString(u.X/Science.Physics.GeneralPhysics.Constant.SpeedOfLightInVacuum)+"\r\n";
        }
    }
}
