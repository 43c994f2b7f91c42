/*
 * Sets up a circuit with two junctions and three segments, solves it with KirchhoffRule, and
 * prints the three currents separated by two spaces. Junction 0 is fixed at 0 V, junction 1's
 * potential is flagged unknown, and every current is flagged unknown and given a from/to junction
 * pair. Components are attached by setting C.Segment to 0, 1 or 2 and then calling Add for that
 * segment's parts.
 */
namespace Fenmerio.Chapter28 {
    public class Example10
    {
        string result;
        
        public Example10() {}
        
        public string Result {
        get
            {
                return result;
            }
        }

        public void Compute()
        {
            Science.Physics.GeneralPhysics.Circuit C = new Science.Physics.GeneralPhysics.Circuit();
            
            // The junction count, 2, matches the length of the potential array, and the segment
            // count, 3, matches the current array below.
            C.NumberOfJunctions = 2;
            Science.Physics.GeneralPhysics.ElectricPotential[] V = new Science.Physics.GeneralPhysics.ElectricPotential[2];
            
            V[0] = new Science.Physics.GeneralPhysics.ElectricPotential();
            V[0].V = 0;
            V[1] = new Science.Physics.GeneralPhysics.ElectricPotential();
            
            V[1].VariableQ = true;
            

            C.PotentialAtJunction = V;
            
            C.NumberOfSegments = 3;
            Science.Physics.GeneralPhysics.ElectricCurrent[] I = new Science.Physics.GeneralPhysics.ElectricCurrent[3];
            
            I[0] = new Science.Physics.GeneralPhysics.ElectricCurrent();
            I[0].VariableQ = true;
            I[0].FromJunction = 1;
            // I[0] and I[1] share the direction from junction 1 to 0, while I[2] is oriented the
            // other way, from 0 to 1.
            I[0].ToJunction = 0;
            
            I[1] = new Science.Physics.GeneralPhysics.ElectricCurrent();
            I[1].VariableQ = true;
            I[1].FromJunction = 1;
            I[1].ToJunction = 0;
            
            I[2] = new Science.Physics.GeneralPhysics.ElectricCurrent();
            I[2].VariableQ = true;
            I[2].FromJunction = 0;
            I[2].ToJunction = 1;
            
            C.Current = I;
            
       // On segment 0.
            C.Segment = 0;
       // On Segment 0.
            Science.Physics.GeneralPhysics.ElectricPotentialDifference dVbattery = new Science.Physics.GeneralPhysics.ElectricPotentialDifference();
            // Segment 0 holds an 8 V source with 5 Ω, segment 1 only 3 Ω, and segment 2 a 4 V
            // source with 5 Ω.
            dVbattery.V = 8;
            
            Science.Physics.GeneralPhysics.Resistance Rinner = new Science.Physics.GeneralPhysics.Resistance();
            Rinner.Ohm = 5;
            
            C.Add(dVbattery);
            C.Add(Rinner);
       // On Segment 1.
            C.Segment = 1;
       // On Segment 1.
            Science.Physics.GeneralPhysics.Resistance R10 = new Science.Physics.GeneralPhysics.Resistance();
            R10.Ohm = 3;
            
            C.Add(R10);
       // On Segment 2.
            C.Segment = 2;
       // On Segment 2.
            Science.Physics.GeneralPhysics.ElectricPotentialDifference dVbattery1 = new Science.Physics.GeneralPhysics.ElectricPotentialDifference();
            dVbattery1.V = 4;
            
            Science.Physics.GeneralPhysics.Resistance Rinner1 = new Science.Physics.GeneralPhysics.Resistance();
            Rinner1.Ohm = 5;
            
            C.Add(dVbattery1);
            C.Add(Rinner1);
       // On Loop.
            C.KirchhoffRule();
            
            result += System.Convert.ToString(I[0].A)+"  "+System.Convert.ToString(I[1].A)+"  "+System.Convert.ToString(I[2].A)+"\r\n";
        }
    }
}
