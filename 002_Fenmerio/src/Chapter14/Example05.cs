/*
 * Derives a density from two weighings: first V_k = 1/(ρ_f·g) with ρ_f = 1000, then ρ_k =
 * 7.840/(V_k·g).
 */
namespace Fenmerio.Chapter14 {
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
            Science.Physics.GeneralPhysics.Density rho_f0 = new Science.Physics.GeneralPhysics.Density();
            rho_f0.kgPERmCUBE = 1000;
            
            Science.Physics.GeneralPhysics.Volume V_k = new Science.Physics.GeneralPhysics.Volume();
            V_k.mCUBE = 1.0/rho_f0.kgPERmCUBE/Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity;
            
            Science.Physics.GeneralPhysics.Density rho_k = new Science.Physics.GeneralPhysics.Density();
            // Substituting V_k gives 7.840·1000·g/g = 7840, so the printed density is 7840 up to
            // rounding, whatever value g has.
            rho_k.kgPERmCUBE = 7.840/V_k.mCUBE/Science.Physics.GeneralPhysics.Constant.AccelerationOfGravity;
            
            result += System.Convert.ToString(rho_k.kgPERmCUBE);
        }
    }
}
