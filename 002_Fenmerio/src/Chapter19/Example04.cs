namespace Fenmerio.Chapter19 {
	using Science;
	using Science.Physics.GeneralPhysics;
	
	using System;
	
	
	public class Example04 {
		private string result;
		
		public Example04() {
		}
		
		public string Result {
			get {
				return result;
			}
		}
		
		public void Compute() {
			Temperature t = new Temperature();
			t.C = 27;
			Temperature r = new Temperature();
			double a1 = 1.9e-5;
			double a2 = 1.1e-5;
			Length l1 = new Length();
			l1.m = 3e-2;
			Length l2 = new Length();
			l2.m = 1e-2;
			Length l = new Length();
			l.m = 5e-6;
			// Temperature at which the combined expansion a1*l1 + a2*l2 closes a 5e-6 m gap, added
			// to 27 C; the result is about 34.4 C.
			r.C = l.m/(a1*l1.m + a2*l2.m) + t.C;
			result += Convert.ToString(r.C);
		}
	}
}
