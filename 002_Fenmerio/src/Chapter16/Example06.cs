/*
 * Computes the average power of a sinusoidal wave with frequency 60 and amplitude 0.06 on a 1 m,
 * 0.05 kg string under an 80 N tension. The wave object has its angular-frequency step run and its
 * Speed set before it goes to RateOfEnergyTransferOnString.
 */
namespace Fenmerio.Chapter16 {
    public class Example06
    {
        string result;
        
        public Example06() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {            
            Science.Physics.GeneralPhysics.SinusoidalWave w = new Science.Physics.GeneralPhysics.SinusoidalWave();
            w.Frequency = 60;
            
            w.Amplitude = 0.06;
            
            // Runs after Frequency is assigned, so this step sees the 60 value set above.
            w.FindAngularFrequencyFromFrequency();
            
            Science.Physics.GeneralPhysics.Force tension = new Science.Physics.GeneralPhysics.Force();
            // The tension is stored in Z, and the mass and length passed alongside it give 0.05 kg
            // per metre.
            tension.Z = 80;
            
            Science.Physics.GeneralPhysics.Length length = new Science.Physics.GeneralPhysics.Length();
            length.m = 1;
            
            Science.Physics.GeneralPhysics.Mass mass = new Science.Physics.GeneralPhysics.Mass();
            mass.kg = 0.05;
            
            w.Speed = Science.Physics.GeneralPhysics.Wave.SpeedOfWaveOnString(tension,mass,length);
            
            double powerAverage = Science.Physics.GeneralPhysics.Wave.RateOfEnergyTransferOnString(w,mass,length);
            
            result += System.Convert.ToString(powerAverage);
        }
    }
}
