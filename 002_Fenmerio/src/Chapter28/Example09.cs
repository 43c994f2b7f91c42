/*
 * Describes a circuit of two junctions and three segments, places sources and resistors in each
 * segment, lets KirchhoffRule solve it and prints the three currents in amperes on one line.
 */
using System; 
using Science.Mathematics.Calculus; 
using Science.Physics;
using Science.Physics.GeneralPhysics;
namespace Fenmerio.Chapter28
{
	public class Example09
	{
		private string result;
		
		public string Result
		{
			get{return result;}
		}
		public Example09()
		{
		}
		public void Compute()
		{
		    Circuit c = new Circuit();
			c.NumberOfJunctions=2;
			// The arrays are sized to NumberOfJunctions and NumberOfSegments; junction 0 is fixed
			// at 0 V as the reference and junction 1's potential is marked unknown.
			ElectricPotential[] V = new ElectricPotential[2];
			V[0] = new ElectricPotential(); 
			V[0].V=0;
			V[1]= new ElectricPotential();
			V[1].VariableQ=true;
			c.PotentialAtJunction=V;
			c.NumberOfSegments=3;
			// All three currents are unknowns; segments 0 and 1 run from junction 0 to 1, segment
			// 2 back from 1 to 0.
			ElectricCurrent[] I = new ElectricCurrent[3];
			I[0]=new ElectricCurrent();
			I[0].VariableQ=true;
			I[0].FromJunction=0;
			I[0].ToJunction=1;
			I[1]=new ElectricCurrent();
			I[1].VariableQ=true;
			I[1].FromJunction=0;
			I[1].ToJunction=1;
			I[2]=new ElectricCurrent();
			I[2].VariableQ=true;
			I[2].FromJunction=1;
			I[2].ToJunction=0;
			c.Current=I;
			// Segment selects where the next Add calls place elements, so each assignment must
			// come before that segment's Adds.
			c.Segment=0;
			ElectricPotentialDifference V1 = new ElectricPotentialDifference();
			V1.V=10;
			Resistance R1= new Resistance();
			R1.Ohm=6;
			c.Add(V1);
			c.Add(R1);
			c.Segment=1;
			// Segment 1 gets a −14 V source and 4 ohms; segment 2 only a 2 ohm resistor.
			ElectricPotentialDifference V2 = new ElectricPotentialDifference();
			V2.V=-14;
			Resistance R2= new Resistance();
			R2.Ohm=4;
			c.Add(V2);
			c.Add(R2);
			c.Segment=2;
			Resistance R3= new Resistance();
			R3.Ohm=2;
			c.Add(R3);
			c.KirchhoffRule();
			// The currents are read back from the same objects given to c.Current, which
			// KirchhoffRule has filled.
			this.result+=Convert.ToString(I[0].A)+"  "+Convert.ToString(I[1].A)+"  "+Convert.ToString(I[2].A)+"\r\n";
		}
	}
}
