/*
 * Analyzes a series RLC circuit of 425 Ω, 1.25 H and 3.5e-6 F, driven at just over 60 Hz by a 150
 * V RMS source. It prints, one per line: the inductive and capacitive reactances, the impedance,
 * the RMS current, the phase angle in degrees, and the RMS voltages across R, L and C.
 */
namespace Fenmerio.Chapter33 {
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
            Science.Physics.GeneralPhysics.Resistance R = new Science.Physics.GeneralPhysics.Resistance();
            R.Ohm = 425;
            
            Science.Physics.GeneralPhysics.Inductance L = new Science.Physics.GeneralPhysics.Inductance();
            L.H = 1.25;
            
            Science.Physics.GeneralPhysics.Capacitance C = new Science.Physics.GeneralPhysics.Capacitance();
            C.F = 3.5e-6;
            
            Science.Physics.GeneralPhysics.Frequency f = new Science.Physics.GeneralPhysics.Frequency();
            f.Hz = 60.001413545644546;    //  60.001413545644546
            
            Science.Physics.GeneralPhysics.ElectricPotentialDifference dVRMS = new Science.Physics.GeneralPhysics.ElectricPotentialDifference();
            dVRMS.V = 150;
            
            // RLC is built from the same R, L and C objects whose Reactance methods are also
            // called directly below.
            Science.Physics.GeneralPhysics.CircuitRLC RLC = new Science.Physics.GeneralPhysics.CircuitRLC(R, L, C);
            
            result += System.Convert.ToString(L.Reactance(f))+"\r\n";
            result += System.Convert.ToString(C.Reactance(f))+"\r\n";
            result += System.Convert.ToString(RLC.Impedance(f))+"\r\n";
            
            Science.Physics.GeneralPhysics.ElectricCurrent IRMS = new Science.Physics.GeneralPhysics.ElectricCurrent();
            // Impedance is evaluated again here with the same f rather than reusing the printed
            // value; the current is 150 V divided by it.
            IRMS.A = dVRMS.V/RLC.Impedance(f);
            
            result += System.Convert.ToString(IRMS.A)+"\r\n";
            
            // Multiplying by 180/π treats the PhaseAngle result as radians.
            result += System.Convert.ToString(RLC.PhaseAngle(f)*180/System.Math.PI)+"\r\n";
            
            Science.Physics.GeneralPhysics.ElectricPotentialDifference dVR = new Science.Physics.GeneralPhysics.ElectricPotentialDifference();
            // Each element's voltage is the same RMS current times that element's resistance or
            // reactance, and the reactance calls use the same f as the printed ones.
            dVR.V = IRMS.A*R.Ohm;
            
            result += System.Convert.ToString(dVR.V)+"\r\n";
            
            Science.Physics.GeneralPhysics.ElectricPotentialDifference dVL = new Science.Physics.GeneralPhysics.ElectricPotentialDifference();
            dVL.V = IRMS.A*L.Reactance(f);
            
            result += System.Convert.ToString(dVL.V)+"\r\n";
            
            Science.Physics.GeneralPhysics.ElectricPotentialDifference dVC = new Science.Physics.GeneralPhysics.ElectricPotentialDifference();
            dVC.V = IRMS.A*C.Reactance(f);
            
            result += System.Convert.ToString(dVC.V)+"\r\n";
        }
    }
}
