/*
 * Computes a numerical partial derivative of a multivariable function with respect to one
 * coordinate. It holds every other coordinate at a stored point and passes the resulting
 * one-variable function to dfridr. Set Function, At and WhichDerivative before calling Compute,
 * which then stores its value in Result.
 */
using System;
using Science.Mathematics;
using Science.Mathematics.PeldaRa.EvaluationOfFunctions;

namespace Science.Mathematics.Calculus
{
	public class PartialDerivative
	{
		Function.DoubleAToDouble dela;
		Function.DoubleToDouble del;
		double [] origin;
		double result;
		double [] at;
		int which;

		public PartialDerivative(){}

		public PartialDerivative(Function.DoubleAToDouble func){
			dela = func;
		}

		public PartialDerivative(Function.DoubleAToDouble func,double [] at){
			dela = func;
			// The point is copied, so later changes to the caller's array do not move it, whereas
			// the At setter stores the array itself.
			origin = new double[at.Length];
			for(int i=0; i<origin.Length; i++) origin[i] = at[i];
		}

		public void Compute(){
			// A fresh working copy on each call leaves origin untouched while OneComponent writes
			// into at.
			at = new double[origin.Length];
			for(int i=0; i<origin.Length; i++) at[i] = origin[i];
			Dfridr dfridr = new Dfridr();
			double x = at[which];
			if(Net.Check()){
				del = new Function.DoubleToDouble(OneComponent);
				// 1e-3 is the initial step passed to dfridr, as in Derivative. If the check fails, Result keeps its
				// previous value.
				result = dfridr.dfridr(del,x,1.0E-3);
			} else{
				try{throw new System.Exception();}
				catch(System.Exception){
					System.Windows.Forms.MessageBox.Show("Please support our authors.","Invalid user",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Only the chosen index is replaced; with origin {1,2,3} and which 1, x=2.001 evaluates
		/// the function at {1,2.001,3}.
		/// </summary>
		private double OneComponent(double x){
			at[which]=x;
			return dela.Invoke(at);
		}
		public Function.DoubleAToDouble Function{
			get{
				return dela;
			}
			set{
				dela = value;
			}
		}

		public double [] At{
			get{
				return origin;
			}
			set{
				origin = value;
			}
		}
		public int WhichDerivative{
			get{
				return which;
			}
			set{
				which = value;
			}
		}

		public double Result{
			get{
				return result;
			}
		}

	}
}
