/*
 * Prints the speed of light in a medium of index 1.55, then the in-medium wavelength of 780e-9 m
 * light, separated by two spaces.
 */
namespace Fenmerio.Chapter35 {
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
            Science.Physics.GeneralPhysics.Optics o = new Science.Physics.GeneralPhysics.Optics();
            o.IndexOfRefractionForMedium1 = 1.55;

            
            // The speed is read before WaveLength is assigned; the wavelength result is read only
            // after that assignment.
            result += System.Convert.ToString(o.SpeedOfLightInMedium)+"  ";
            
            o.WaveLength = 780e-9;
            
            result += System.Convert.ToString(o.WaveLengthInMedium);
        }
    }
}
