/*
 * Returns the incomplete gamma function P(a, x). For x < a+1 it takes Gser's Gamser; otherwise it
 * returns 1 minus Gcf's Gammcf. For example, a = 2 and x = 1 goes to Gser.
 */
using System;

namespace Science.Mathematics.PeldaRa.SpecialFunctions
{
	/// <summary>
	/// 不完全ガンマ関数 P(a, x) を返します。
	/// </summary>
	internal class Gammp
	{
		
		public Gammp()
		{
		}

		public double gammp(double a, double x)
		{
			Gcf gcf = new Gcf();
			Gser gser = new Gser();
  
			// The exception is caught right after the message box, so invalid arguments still
			// reach the evaluation below.
			if (x < 0.0 || a <= 0.0)
			{
				try
				{
					throw( new Exception() );
				}
				catch(Exception)
				{
					System.Windows.Forms.MessageBox.Show("Invalid arguments in routine gammp",	
						"Invalid method",				
						System.Windows.Forms.MessageBoxButtons.OK,			
						System.Windows.Forms.MessageBoxIcon.Error
					);
				}	
			}
			if (x < (a+1.0) ) {
				gser.gser(a, x);
				return gser.Gamser;	// 必要な方を返し
			} else {
				gcf.gcf(a, x);
				return 1.0-gcf.Gammcf;	
			}
		}
	}
}
