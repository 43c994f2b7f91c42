/*
 * Holds complex polynomial coefficients and finds the polynomial's complex roots with zroots.
 * Coefficients come either from a constructor array or from setting MaximumPower, then Which, then
 * Coefficient or ComplexCoefficient for each slot. That order matters because MaximumPower
 * allocates the arrays and Which selects the slot written. FindRoot fills the array returned by
 * Root.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.PeldaRa.RootFindingAndNonlinearSetsOfEquations;

namespace Science.Mathematics.Calculus
{
	public class PolynomialFunction
	{
		private	Complex[] a;
		private Complex[] croots;
		int power;     
		private	int which;
		double coeff;
		Complex cc;

		public	PolynomialFunction(){}

		public int MaximumPower{
			set{
				power = value;
				// Power p gives p+1 coefficient slots and p roots; for example, 2 allocates 3 and
				// 2. Setting it again discards any coefficients already set.
				a = new Complex[power+1];            
				croots=new Complex[power];
			}
		}
      
		public int Which{
			set{
				which=value;
			}
		}

		public double Coefficient{
			set{
				coeff = value;
				a[which]= new Complex(coeff,0.0);
			}
		}

		public Complex ComplexCoefficient{
			set{
				cc = value;
				a[which]=new Complex(cc.Real,cc.Imaginary);
			}
		}

		/// <summary>
		/// The array is stored as is, not copied, so later changes by the caller alter this
		/// polynomial.
		/// </summary>
		public PolynomialFunction(Complex [] coefficient){
			a = coefficient;
			croots =new Complex[coefficient.Length-1];
		}

		public PolynomialFunction(double [] coefficient){
			a = new Complex[coefficient.Length];
			for(int i=0; i<coefficient.Length; i++){
				a[i] = new Complex(coefficient[i],0.0);
			}
			croots=new Complex[coefficient.Length-1];
		}

		public void FindRoot(){

			Zroots zroots = new Zroots();
			if(Net.Check()){
				// The degree passed is one less than the coefficient count.
				zroots.zroots(a,a.Length-1,croots); 
			} else{
				try{throw new System.Exception();}
				catch(System.Exception){
					System.Windows.Forms.MessageBox.Show("Please support our authors.","Invalid user",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}

		public Complex [] Root{
			get{
				return croots;
			}
		}
    }
}
