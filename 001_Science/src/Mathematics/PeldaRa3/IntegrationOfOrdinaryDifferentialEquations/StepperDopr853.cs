using System;
using System.Windows.Forms;
namespace Science.Mathematics.PeldaRa3.IntegrationOfOrdinaryDifferentialEquations
{
	/// <summary>
	/// StepperDopr853 は、数値計算科学的計算のための Runge-Kutta ステップを実施するコードです。
	/// このコードは、Dormand-Prince 8-5-3 時間ステップ法を使用しています。
	/// </summary>
	public class StepperDopr853:StepperBase
	{
		/// <summary>
		/// ルンゲ・クッタ行列内の右辺の定数です。
		/// Coefficients used in the 8 Runge-Kutta steps 
		/// <see cref="k2"/>
		/// </summary>
		private double c2  = 0.05260015195876773;
		private double c3  = 0.0789002279381516;
		private double c4  = 0.1183503419072274;
		private double c5  = 0.2816496580927726;
		private double c6  = 0.3333333333333333;
		private double c7  = 0.25;
		private double c8  = 0.3076923076923077;
		private double c9  = 0.6512820512820513;
		private double c10 = 0.6;
		private double c11 = 0.8571428571428571;
		private double c14 = 0.1;
		private double c15 = 0.2;
		private double c16 = 0.7777777777777778;

		/// <summary>
		/// Coefficients used in Runge-Kutta updates, b1..b12 for stepsize calculation
		/// </summary>
		private double b1  = 0.054293734116568765;
		private double b6  = 4.450312892752409;
		private double b7  = 1.8915178993145003;
		private double b8  = -5.801203960010585;
		private double b9  = 0.3111643669578199;
		private double b10 = -0.1521609496625161;
		private double b11 = 0.20136540080403034;
		private double b12 = 0.04471061572777259;
 
		/// <summary>
		///  Coefficients used in Runge-Kutta updates, bhh1..bhh3 for stepsize calculation
		/// </summary>
		private double bhh1 = 0.2440944881889764;
		private double bhh2 = 0.7338466882816118;
		private double bhh3 = 0.022058823529411766;

		/// <summary>
		/// Coefficients used in error estimator, er1..er12 for stepsize calculation
		/// </summary>
		private double er1  =  0.01312004499419488;
		private double er6  = -1.2251564463762044;
		private double er7  = -0.4957589496572502;
		private double er8  =  1.6643771824549864;  
		private double er9  = -0.35032884874997366;
		private double er10 =  0.3341791187130175;
		private double er11 =  0.08192320648511571;
		private double er12 = -0.022355307863886294;

		/// <summary>
		/// Coefficients used in Runge-Kutta updates, a_xx..., Rung-Kutta matrix
		/// </summary>
		private double a21 = 0.05260015195876773;
		private double a31 = 0.0197250569845379;
		private double a32 = 0.0591751709536137;
		private double a41 = 0.02958758547680685;
		private double a43 = 0.08876275643042054;
		private double a51 = 0.2413651341592667;
		private double a53 = -0.8845494793282861;
		private double a54 = 0.924834003261792;
		private double a61 = 0.037037037037037035;
		private double a64 = 0.17082860872947386;
		private double a65 = 0.12546768756682242;
		private double a71 = 0.037109375;
		private double a74 = 0.17025221101954405;
		private double a75 = 0.06021653898045596;
		private double a76 = -0.017578125;
		private double a81 = 0.03709200011850479;
		private double a84 = 0.17038392571223998;
		private double a85 = 0.10726203044637328;
		private double a86 = -0.015319437748624402;
		private double a87 = 0.008273789163814023;
		private double a91 = 0.6241109587160757;
		private double a94 = -3.3608926294469414;
		private double a95 = -0.868219346841726;
		private double a96 =  27.59209969944671;
		private double a97 = 20.154067550477894;
		private double a98 = -43.48988418106996;
		private double a101 = 0.47766253643826434;
		private double a104 = -2.4881146199716677;
		private double a105 = -0.590290826836843;  
		private double a106 = 21.230051448181193;
		private double a107 = 15.279233632882423;
		private double a108 = -33.28821096898486;
		private double a109 = -0.020331201708508627;
		private double a111 = -0.9371424300859873;
		private double a114 = 5.186372428844064;
		private double a115 = 1.0914373489967295;
		private double a116 = -8.149787010746927;
		private double a117 = -18.52006565999696;
		private double a118 = 22.739487099350505;
		private double a119 = 2.4936055526796523;
		private double a1110 = -3.0467644718982196;
		private double a121 = 2.273310147516538;
		private double a124 = -10.53449546673725;
		private double a125 = -2.0008720582248625;  
		private double a126 = -17.9589318631188;
		private double a127 = 27.94888452941996;
		private double a128 = -2.8589982771350235;
		private double a129 = -8.87285693353063;
		private double a1210 = 12.360567175794303;
		private double a1211 = 0.6433927460157636;
		private double a141  = 0.056167502283047954;
		private double a147  = 0.25350021021662483;
		private double a148  = -0.2462390374708025;
		private double a149  = -0.12419142326381637;
		private double a1410 =  0.15329179827876568;
		private double a1411 = 0.00820105229563469;
		private double a1412 = 0.007567897660545699;
		private double a1413 = -0.008298;
		private double a151  = 0.03183464816350214;
		private double a156  = 0.028300909672366776;
		private double a157  = 0.053541988307438566;
		private double a158  = -0.05492374857139099;
		private double a1511 = -0.00010834732869724932;
		private double a1512 =  0.0003825710908356584;
		private double a1513 = -0.00034046500868740456;
		private double a1514 = 0.1413124436746325;
		private double a161  = -0.42889630158379194;
		private double a166  = -4.697621415361164;
		private double a167  = 7.683421196062599;
		private double a168  = 4.06898981839711;
		private double a169  = 0.3567271874552811;
		private double a1613 = -0.0013990241651590145;
		private double a1614 =  2.9475147891527724;
		private double a1615 = -9.15095847217987;
		private double d41 = -8.428938276109013;
		private double d46 = 0.5667149535193777;
		private double d47 = -3.0689499459498917;
		private double d48 = 2.38466765651207;
		private double d49 = 2.117034582445028;
		private double d410 = -0.871391583777973;
		private double d411 = 2.2404374302607883;
		private double d412 = 0.6315787787694688;
		private double d413 = -0.08899033645133331; 
		private double d414 = 18.148505520854727;
		private double d415 = -9.194632392478356;
		private double d416 = -4.436036387594894;
		private double d51 = 10.427508642579134;
		private double d56 = 242.28349177525817;
		private double d57 = 165.20045171727028;
		private double d58 = -374.5467547226902;
		private double d59 = -22.113666853125306;
		private double d510 = 7.733432668472264;
		private double d511 = -30.674084731089398;
		private double d512 = -9.332130526430229;
		private double d513 = 15.697238121770845;
		private double d514 = -31.139403219565178;
		private double d515 = -9.35292435884448;
		private double d516 = 35.81684148639408;
		private double d61  = 19.985053242002433;
		private double d66  = -387.0373087493518;
		private double d67  = -189.17813819516758;
		private double d68  = 527.8081592054236;    
		private double d69  = -11.57390253995963;
		private double d610 = 6.8812326946963;
		private double d611 = -1.0006050966910838;
		private double d612 = 0.7777137798053443;
		private double d613 = -2.778205752353508;
		private double d614 = -60.19669523126412;
		private double d615 = 84.32040550667716; 
		private double d616 = 11.99229113618279;
		private double d71  = -25.69393346270375;
		private double d76  = -154.18974869023643;
		private double d77  = -231.5293791760455;
		private double d78  = 357.6391179106141; 
		private double d79  = 93.40532418362432;
		private double d710 = -37.45832313645163;
		private double d711 = 104.0996495089623;
		private double d712 = 29.8402934266605;
		private double d713 = -43.53345659001114;
		private double d714 = 96.32455395918828;
		private double d715 = -39.17726167561544; 
		private double d716 = -149.72683625798564;

		/// <summary>
		/// 計算を防止するための初期値として、前回のエラーです。
		/// previous error, initialized to 1.d-4 for i.e. "projected" error-safe step size
		/// </summary>
		private double errold = 1.0e-4;

		private bool reject = false;
		/// <summary>
		/// k2, k3, k4 and k10 are reused as scratch space by dy and prepare_dense, so their
		/// contents depend on which routine ran last.
		/// </summary>
		double[] yerr2,
			k2,
			k3,
			k4,
			k5,
			k6,
			k7,
			k8,
			k9,
			k10,
			rcont1,
			rcont2,
			rcont3,
			rcont4,
			rcont5,
			rcont6,
			rcont7,
			rcont8;

		private double chnext;
		public StepperDopr853(int nvar):base(nvar) 
		{
			neqn = n;
			yout = new double[n];
			yerr = new double[n];
			yerr2 = new double[n]; 

			k2 = new double[n];	k3 = new double[n];		k4= new double[n];
			k5 = new double[n];	k6 = new double[n];		k7= new double[n];
			k8 = new double[n];	k9 = new double[n];		k10= new double[n];

			
			rcont1 = new double[n];	rcont2 = new double[n];rcont3 = new double[n];
			rcont4 = new double[n];	rcont5 = new double[n];rcont6 = new double[n];
			rcont7 = new double[n];	rcont8 = new double[n];
		}

		/// <summary>
		/// Attempt one step with a Dormand-Prince step 8-5-3
		/// </summary>
		/// <param name="x">時間</param>
		/// <param name="y">計算結果</param>
		/// <param name="dydx">derivative</param>
		/// <param name="htry">trial time step</param>
		public override void step(ref double x,double[] y, double[] dydx, double htry) 
		{
			// x=independent-variable value
			// y = state vector y(t) to be updated and returned ( IN and OUT arguments )
			// dydx(:) derivatives at the know point x

			// h is the try time frame step

			// next step should be  smaller for failed attemps ( down to factor 0.333 )
			// or more for for successful steps ( up to factor 6 )

			double[] ytemp = new double[n];
			// h can only shrink inside the loop; it grows only through hnext after a step is
			// accepted.
			double h = htry; // set stepsize to the initial trial value
			double err;

			while(true) // loop untile  step succeeds
			{
				dy(x,y,dydx,h);// take a step
				err = error(y,h);
				if(success(err,ref h))
					break;
				// When h becomes negligible next to x, x+h no longer changes x. A message is
				// shown and the exception is passed on to the caller.
				if(Math.Abs(h) <= Math.Abs(x)*EPS)
				{
					try{ 
						throw new Exception(); 
					}
					catch(Exception)
					{ 
						MessageBox.Show("stepsize underflow in Stepperdopr853", "Invalid method",
							MessageBoxButtons.OK, MessageBoxIcon.Error); 
						throw;
					}

					
				}// end if; reduce stepsize
			} // end loop: try again with r smaller step

			//
			// compute the derivative at the new point
			////
			double[] derivs_eval = derivs(x+h,yout);
			for(int i = 0; i < n; i++)
				ytemp[i] = derivs_eval[i];
					
			// prepare_dense must run before y is overwritten, since it needs the old y together
			// with yout.
			if(dense)
				this.prepare_dense(x,y,dydx,h,ytemp);

			for(int i = 0; i < n; i++)
			{
				dydx[i] = ytemp[i];
				y[i] = yout[i];
			}

			xold = x;
			x = x + (hdid = h);
			hnext = chnext;

		}
               
		/// <summary>
		/// a single Dormand-Prince-853 step
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="dydx"></param>
		/// <param name="h"></param>
		private void dy(double x, double[] y, double[] dydx, double h)
		{
			double[] ytemp = new double[n];
			// step 1
			for(int i = 0 ; i< n; i++)
				ytemp[i] = y[i] + h*a21*dydx[i];

			k2 = derivs(x+c2*h, ytemp);

			// step 2
			for(int i = 0 ; i< n; i++)
				ytemp[i] = y[i] + h*(a31*dydx[i] + a32*k2[i]);

			k3 = derivs(x+c3*h, ytemp);

			// step 3
			for(int i = 0 ; i< n; i++)
				ytemp[i] = y[i] + h*(a41*dydx[i] + a43*k3[i]);

			k4 = derivs(x+c4*h, ytemp);

			// step 4
			for(int i = 0; i < n; i++)
				ytemp[i] = y[i] + h*(a51*dydx[i] + a53*k3[i] + a54*k4[i]);

			k5 = derivs(x+c5*h, ytemp);

			// step 5
			for(int i = 0; i < n; i++)
				ytemp[i] = y[i] + h*(a61*dydx[i] + a64*k4[i] + a65*k5[i]);

			k6 = derivs(x+c6*h, ytemp);

			// step 6
			for(int i = 0; i < n; i++)
				ytemp[i] = y[i] + h*(a71*dydx[i] + a74*k4[i] + a75*k5[i] + a76*k6[i]);

			k7 = derivs(x+c7*h, ytemp);

			// step 7
			for(int i = 0; i < n; i++)
				ytemp[i] = y[i] + h*(a81*dydx[i] + a84*k4[i] + 
					a85*k5[i] + a86*k6[i] + a87*k7[i]);

			k8 = derivs(x+c8*h, ytemp);

			// step 8
			for(int i = 0; i < n ; i++)
				ytemp[i] = y[i] + h*(a91*dydx[i] + a94*k4[i] + a95*k5[i] +
					a96*k6[i] + a97*k7[i] + a98*k8[i]);

			k9 = derivs(x+c9*h, ytemp);

			// step 9
			for(int i = 0; i < n; i++)
				ytemp[i] = y[i] + h*(a101*dydx[i] + a104*k4[i] + a105*k5[i] +
					a106*k6[i] + a107*k7[i] + a108*k8[i] + a109*k9[i]);

			k10 = derivs(x+c10*h, ytemp);

			// step 10
			for(int i = 0; i < n; i++)
				ytemp[i] = y[i] + h*(a111*dydx[i] + a114*k4[i] + a115*k5[i] +
					a116*k6[i] + a117*k7[i] + a118*k8[i] + a119*k9[i] + a1110*k10[i]);

			// k2 is overwritten here with the stage at c11, and k3 below with the stage at x+h.
			// The b, er and d weights expect those stage values in k2 and k3.
			k2 = derivs(x+c11*h, ytemp);

			double c12 = x+h;
			// step 11
			for(int i = 0; i < n; i++)
				ytemp[i] = y[i] + h*(a121*dydx[i] + a124*k4[i] + a125*k5[i] +
					a126*k6[i] + a127*k7[i] + a128*k8[i] + a129*k9[i] + a1210*k10[i] + a1211*k2[i]);

			k3 = derivs(c12, ytemp);

			for(int i = 0; i < n ; i++)
			{
				// k4 now holds the weighted eighth-order slope, so yout = y + h*k4. The error
				// estimates below read k4 this way.
				k4[i] = b1*dydx[i] + b6*k6[i] + b7*k7[i] + b8*k8[i] +
					b9*k9[i] + b10*k10[i] + b11*k2[i] + b12*k3[i];
				yout[i] = y[i] + h*k4[i];
			}


			// error
			for(int i = 0; i < n; i++)
			{
				// yerr is the fifth-order error estimate and yerr2 the third-order one. error()
				// blends the two.
				yerr[i] = k4[i] - bhh1*dydx[i] - bhh2*k9[i] - bhh3*k3[i];
				yerr2[i] = er1*dydx[i] + er6*k6[i] + er7*k7[i] +
					er8*k8[i] +	er9*k9[i] + er10*k10[i] + er11*k2[i] + er12*k3[i];
			}
		}

	 
		/// <summary>
		/// Store coefficients for later interpolation ( fine-sampled output )
		/// rcont: required coefficients for continuous output
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="dydx"></param>
		/// <param name="h"></param>
		/// <param name="dydxnew"></param>
		private void prepare_dense(double x, double[] y, double[] dydx, 
			double h, double[] dydxnew)
		{
			int i;
			double dt,thi0,thi1;
			double[] ytemp = new double[n];
			for(i = 0; i < n; i++)
			{

				//arrays to store data used in interpolation
				rcont1[i] = y[i];
				dt = yout[i] - y[i];
				rcont2[i] = dt;

				// rcont1..rcont4 are the cubic part of the dense polynomial. They match y and yout
				// at the two ends and match the slopes dydx and dydxnew there.
				thi0 = h*dydx[i] - dt;
				rcont3[i] =	thi0;

				thi1 = dt - h*dydxnew[i] - thi0;
				rcont4[i] =	thi1;
			
				rcont5[i] = d41*dydx[i] +d46*k6[i] +d47*k7[i] +d48*k8[i]+
					d49*k9[i] + d410*k10[i] + d411*k2[i] + d412*k3[i];

				rcont6[i] = d51 * dydx[i] + d56 * k6[i] 
				+ d57 * k7[i] + d58 * k8[i] + d59 * k9[i] + d510 
				* k10[i] + d511 * k2[i] + d512 * k3[i];

				rcont7[i] = d61 * dydx[i] + d66 * k6[i]
				+ d67 * k7[i] + d68 * k8[i] + d69 * k9[i] +
					d610  * k10[i] + d611 * k2[i] + d612 * k3[i];

				rcont8[i] = d71 * dydx[i] + d76 * k6[i]
				+ d77 * k7[i] + d78 * k8[i] + d79 * k9[i] +
					d710 * k10[i] + d711 * k2[i] + d712 * k3[i];	

			}

			//
			// the following procedure is needed for continuous output
			//

         //    step 14
			for(i = 0; i < n ; i++)
				ytemp[i] = y[i] + h*(a141*dydx[i] + a147*k7[i] + a148*k8[i] + a149*k9[i] +
					a1410*k10[i] + a1411*k2[i] + a1412*k3[i] + a1413*dydxnew[i]);	

			// These three extra derivative calls are made only when dense output is wanted, so
			// each accepted dense step costs three more evaluations.
			double[] dydx14 = derivs(x+c14*h,ytemp);
			for(i = 0; i < n ; i++)
				k10[i] = dydx14[i];

			/////STEP 15
			for(i = 0; i < n ; i++)
				ytemp[i] = y[i] + h*(a151*dydx[i] + a156*k6[i] + a157*k7[i] + a158*k8[i]
					+ a1511*k2[i] + a1512*k3[i]+ a1513*dydxnew[i]+ a1514*k10[i]);

			double[] dydx15 = derivs(x+c15*h,ytemp);
			for(i = 0; i < n ; i++)
				k2[i] = dydx15[i];

			//// STEP 16
			for(i = 0; i < n ; i++)
				ytemp[i] = y[i] + h*(a161*dydx[i] + a166*k6[i] + a167*k7[i] + a168*k8[i]
					+ a169*k9[i] + a1613*dydxnew[i] + a1614*k10[i] + a1615*k2[i]);

			double[] dydx16 = derivs(x+c16*h,ytemp);
			for(i = 0; i < n ; i++)
				k3[i] = dydx16[i];

			for(i = 0; i < n; i++)
			{
				// Each of rcont5..rcont8 is finished here with the three extra stages and the end
				// slope, then scaled by h.
				rcont5[i] = h * (rcont5[i] + d413*dydxnew[i] + d414*k10[i] + d415*k2[i] 
					+ d416 * k3[i]);

				rcont6[i] = h * (rcont6[i] + d513*dydxnew[i] + d514*k10[i] + d515*k2[i] 
					+ d516 * k3[i]);

				rcont7[i] = h * (rcont7[i] + d613*dydxnew[i] + d614*k10[i] + d615*k2[i] 
					+ d616 * k3[i]);

				rcont8[i] = h * (rcont8[i] + d713*dydxnew[i] + d714*k10[i] + d715*k2[i] 
					+ d716 * k3[i]);

			}

		}

		/// <summary>
		/// use polynomial coefficients of the prepare_dense function continuous output formula
		/// </summary>
		/// <remarks>Implements Horner scheme.</remarks>
		/// <param name="i"></param>
		/// <param name="x"></param>
		/// <param name="h"></param>
		/// <returns></returns>
		public override double dense_out(int i, double x, double h)
		{
			// s runs from 0 at xold to 1 at xold+h, and h must be the hdid of the last step. s and
			// s1 alternate to form the nested product, giving the polynomial of degree 7.
			double s = (x-xold)/h;
			double s1 = 1.0 - s;

			return rcont1[i] + s*(rcont2[i] + s1*(rcont3[i] + s*(rcont4[i] +
				s1*(rcont5[i] + s*(rcont6[i] + s1*(rcont7[i] + s*rcont8[i]) )))));
		}

		/// <summary>
		/// Evaluate accuracy of the computed step
		/// </summary>
		/// <param name="y"></param>
		/// <param name="h"></param>
		/// <returns></returns>
		private double error(double[] y, double h)
		{
			double err = 0.0;
			double err2 = 0.0;
			double sk;
			for(int i=0; i < n; i++)
			{
				// The scale mixes absolute and relative tolerance, using the larger of the old and
				// new |y|. An err of 1 means the step is exactly at tolerance.
				sk = atol + rtol*Math.Max(Math.Abs(y[i]),Math.Abs(yout[i]));
				err2 += Function.SQR(yerr[i]/sk);
				err += Function.SQR(yerr2[i]/sk);
			}
			// The 0.01 weight lets the fifth-order estimate dominate, and the third-order one
			// moderates it when they disagree. A zero denominator is set to 1 so an exact step
			// yields err 0 rather than 0/0.
			double deno = err + 0.01*err2;
			if (deno <= 0.0)
				deno = 1.0;
			return Math.Abs(h)*err*Math.Sqrt(1.0/(n*deno));
		}

		/// <summary>
		/// decide wether a step succeeded or  was rejected
		/// with  parameter err, available for caller routines who monitor
		/// sucessful steps
		/// </summary>
		/// <param name="err"></param>
		/// <param name="h"></param>
		/// <returns></returns>
		private bool success(double err,ref double h)
		{
			// called stepsize control

			double beta = 0.0;
			
			// used to avoid excess step results in vibration of solution
			
			double alpha = 0.125 - beta*0.2;// used to calculate the next stepsize

			double safe = 0.9; // standard safety factor
			double facmin, fac;


			facmin = 0.333; // factor for stepsize decr

			double facmax = 6.0; // the factor for increasing is the inverse

			if(err <= 1.0)
			{
				if(err == 0.0)
					fac = facmax;
				else
				{
					// stepsize modulation based on error history
					fac =  safe*Math.Pow(err,-alpha)*Math.Pow(errold,beta);
					if(fac < facmin)
						fac = facmin;
					if(fac > facmax)
						fac = facmax;
				}

				// multiply stepsize by factor in reject or  not

				if(reject)
					// if there was a rejected timestep in the previous step
					chnext = h*Math.Min(fac,1.0);
				else
					chnext = h*fac;

				errold = Math.Max(err,0.0001);
                         
				reject =false;
				return true;
			}
			else
			{
				// On rejection h shrinks by no less than the factor 0.333 per attempt. The growth
				// cap does not apply because err>1 gives fac<0.9.
				fac = Math.Max(safe*Math.Pow(err,-alpha),facmin);
				h *= fac;
				reject = true;
				return false;
			}
		}
               
}
}
