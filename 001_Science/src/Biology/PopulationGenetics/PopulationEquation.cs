/*
 * Iterates a discrete-generation model of female (XX) and male (XY) genotype frequencies. The
 * constructor sizes every array from the Mutation object's allele counts and copies the mating,
 * mutation, reproduction and selection data. It then fills the adults with random values and
 * normalizes them to frequencies. Each Compute generation chains MatingStep, MutationStep,
 * ReproductionStep and SelectionStep, each reading the array the previous step wrote: parents,
 * effectiveparents, the birth vectors and then the adults again. Objective mating solves a linear
 * program through simplx, which shares the pivot column, pivot row and best coefficient with
 * simp1, simp2 and simp3 through the fields kp, ip and bmax.
 */
using System;
using System.Windows.Forms;

namespace Science.Biology.PopulationGenetics
{
	public class PopulationEquation
	{
		private double EPS=1.0e-6;
		/// <summary>
		/// Pivot state shared by the simplex helpers: simp1 sets kp and bmax, simp2 sets ip, and
		/// simplx and simp3 read them.
		/// </summary>
		private int kp=0;
		private double bmax=0.0;
		private int ip=0;
		
		private double[] adultXX;
		private double[] adultXY;
		private double[] adultPhenoXX;
		private double[] adultPhenoXY;
		private double[] birthXX;
		private double[] birthXY;
		private double[,] parents;
		private double[,] effectiveparents;
		private double[,] breed;
		/// <summary>
		/// Pairing weights: parents[i,j] is adultXX[i]*Gamma[i,j]*adultXY[j]. They start at 1.0 and
		/// stay there under random mating.
		/// </summary>
		private double[,] Gamma;
		private double[,] GammaPheno;
		private int[] mapFromGenoToPhenoXX;
		private int[] mapFromGenoToPhenoXY;
		private double[,] mutationXX;
		private double[,] mutationXY;		
		private double[,,] reproductioncoefficientXX;
		private double[,,] reproductioncoefficientXY;
		private double[] disadvantagefactorXX;
		private double[] disadvantagefactorXY;
		private bool matingtype;
		private bool phenoMating;
		private bool hierarchicalMating;

		private double[] initialPopulationXX;
		private double[] initialPopulationXY;

		private int howManyTimes;
		/// <summary>
		/// Simplex outcome, read through SimplexMethodResult: 0 when no positive objective
		/// coefficient remains, 1 when an entering column has no limiting row, and -1 when phase
		/// one cannot reach a feasible start.
		/// </summary>
		private int icase;

		#region public properties

		public double[] AdultFemalePopulation
		{
			get
			{
				return adultXX;
			}
		}
		public double[] AdultMalePopulation
		{
			get
			{
				return adultXY;
			}
		}
		public double[] AdultPhenoFemalePopulation
		{
			get
			{
				return adultPhenoXX;
			}
		}
		public double[] AdultPhenoMalePopulation
		{
			get
			{
				return adultPhenoXY;
			}
		}
		public double[] BirthFemalePopulation
		{
			get
			{
				return birthXX;
			}
		}
		public double[] BirthMalePopulation
		{
			get
			{
				return birthXY;
			}
		}
		public double[,] ParentPopulation
		{
			get
			{
				return parents;
			}
		}
		public double[,] MatingFactor
		{
			get
			{
				return Gamma;
			}
		}
		
		#endregion

		/// <summary>
		/// breed is taken only for objective mating and the phenotype arrays only for phenotype
		/// mating, so the MatingStep branches that use them depend on those flags.
		/// </summary>
		public PopulationEquation(Mating m, Mutation muta, Reproduction r, Selection s)
		{
			this.adultXX=new double[muta.NumberOfAlleleFemale];
			this.adultXY=new double[muta.NumberOfAlleleMale];
			this.birthXX=new double[muta.NumberOfAlleleFemale];
			this.birthXY=new double[muta.NumberOfAlleleMale];
			this.parents=new double[muta.NumberOfAlleleFemale,muta.NumberOfAlleleMale];
			this.effectiveparents=new double[muta.NumberOfAlleleFemale,muta.NumberOfAlleleMale];
			this.Gamma=new double[muta.NumberOfAlleleFemale,muta.NumberOfAlleleMale];
			for (int i=0;i<muta.NumberOfAlleleFemale;i++)
			{
				for (int j=0;j<muta.NumberOfAlleleMale;j++)
				{
					this.Gamma[i,j]=1.0;
				}
			}
			this.phenoMating=m.PhenotypeQ;
			this.matingtype=m.ObjectiveQ;
			this.hierarchicalMating=m.HierarchicalQ;

			if (matingtype==true)
			{
				this.breed=m.BreedParameter;
			}
			
			if (phenoMating==true)
			{
				this.adultPhenoXX=new double[m.NumberOfPhenoAlleleFemale];
				this.adultPhenoXY=new double[m.NumberOfPhenoAlleleMale];
				this.GammaPheno=new double[m.NumberOfPhenoAlleleFemale,
					m.NumberOfPhenoAlleleMale];
				this.mapFromGenoToPhenoXX=m.MapFromGenoToPhenoFemale;
				this.mapFromGenoToPhenoXY=m.MapFromGenoToPhenoMale;
			}
			
			this.mutationXX=muta.MutationFemale;
			this.mutationXY=muta.MutationMale;
			
			this.reproductioncoefficientXX=r.CoefficientXX;
			this.reproductioncoefficientXY=r.CoefficientXY;
			this.disadvantagefactorXX=s.DisadvantageXX;
			this.disadvantagefactorXY=s.DisadvantageXY;
			
			InitialRun();
			Normalization();
		}

		#region private methods
		/// <summary>
		/// The hierarchical branch walks adultXX's length for both sexes and sets each male value
		/// 0.01 above the matching female value.
		/// </summary>
		private void InitialRun()
		{
			if (this.hierarchicalMating==true)
			{
				Random rand=new Random();
				for (int i=0;i<this.adultXX.Length;i++)
				{
					this.adultXX[i]=(double)rand.Next(0,100);
					this.adultXY[i]=this.adultXX[i]+0.01;

				}
			}
			else
			{
				Random rand=new Random();
				for (int i=0;i<this.adultXX.Length;i++)
					this.adultXX[i]=(double)rand.Next(0,100);

				for (int i=0;i<this.adultXY.Length;i++)
					this.adultXY[i]=(double)rand.Next(0,100);
			}

		}
		/// <summary>
		/// Scales each sex's vector to sum 1, e.g. [1,3] becomes [0.25,0.75]; a zero total turns
		/// every entry into NaN.
		/// </summary>
		private void Normalization()
		{
			double agg=0.0;
			for (int i=0;i<this.adultXX.Length;i++)
				agg+=this.adultXX[i];
			for (int i=0;i<this.adultXX.Length;i++)
				this.adultXX[i]/=agg;
			
			agg=0.0;
			for (int i=0;i<this.adultXY.Length;i++)
				agg+=this.adultXY[i];
			for (int i=0;i<this.adultXY.Length;i++)
				this.adultXY[i]/=agg;
		}
		#endregion

		#region public methods

		public double[] InitialAdultMalePopulation
		{
			set
			{
				this.initialPopulationXY=value;
			}
		}
		public double[] InitialAdultFemalePopulation
		{
			set
			{
				this.initialPopulationXX=value;
			}
		}
		
		/// <summary>
		/// Call this after setting both Initial...Population arrays, which must be at least as long
		/// as the adult vectors. They need not sum to 1, because each Compute generation normalizes
		/// first.
		/// </summary>
		public void SetInitialPopulation()
		{
			for (int i=0;i<this.adultXX.Length;i++)
				adultXX[i]=this.initialPopulationXX[i];
			for (int i=0;i<this.adultXY.Length;i++)
				adultXY[i]=this.initialPopulationXY[i];
		}
		
		public int HowManyTimes
		{
			set
			{
				this.howManyTimes=value;
			}
		}

		/// <summary>
		/// Runs howManyTimes generations only when Net.Check() returns true; otherwise it shows a
		/// message box and leaves the state as it was.
		/// </summary>
		public void Compute()
		{
			if (Net.Check()==true)
			{
				for (int i=0;i<this.howManyTimes;i++)
				{
					// Matters mainly on the first pass, since SelectionStep already rescales the
					// adults to sum 1 whenever the births sum to 1.
					this.Normalization();
					this.MatingStep();
					this.MutationStep();
					this.ReproductionStep();
					this.SelectionStep();
				}
			}
			else
			{
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{
					MessageBox.Show("Please support our authors.","Invalid user",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}
		}

		private void MatingStep()
		{
			// Random mating: each pair's frequency is the product of the two genotype frequencies.
			if ((this.matingtype==false)&&(this.hierarchicalMating==false))
			{
				for (int i=0;i<this.adultXX.Length;i++)
					for (int j=0;j<this.adultXY.Length;j++)
						this.parents[i,j]=this.adultXX[i]*this.adultXY[j];
			}
			else
			{
				if (this.phenoMating==false)
				{
					if (this.hierarchicalMating==false)
					{
						this.LinearOptimization(this.breed,this.adultXX,
							this.adultXY,this.Gamma);

						for (int i=0;i<adultXX.Length;i++)
							for (int j=0;j<adultXY.Length;j++)
								this.parents[i,j]=this.adultXX[i]*this.Gamma[i,j]*
									this.adultXY[j];
					}
					else
					{
						// Hierarchical pairing fills only the diagonal and subdiagonal, so that
						// row sums equal the female frequencies and column sums the male ones:
						// females [0.3,0.7] and males [0.5,0.5] give parents[0,0]=0.3,
						// parents[1,0]=0.5-0.3=0.2 and parents[1,1]=0.7-0.2=0.5.
						for (int i=0;i<adultXX.Length;i++)
							for (int j=0;j<adultXY.Length;j++)
								this.parents[i,j]=0.0;

						this.parents[0,0]=this.adultXX[0];
						for (int i=0;i<adultXX.Length-1;i++)
						{
							this.parents[i+1,i]=adultXY[i]-parents[i,i];
							this.parents[i+1,i+1]=adultXX[i+1]-parents[i+1,i];
						}
					}
				}
				else
				{
					// Each phenotype frequency is the sum of the genotype frequencies that map to
					// that phenotype class.
					for (int i=0;i<this.adultPhenoXX.Length;i++)
					{
						this.adultPhenoXX[i]=0.0;
					}
					for (int i=0;i<this.adultXX.Length;i++)
					{
						this.adultPhenoXX[mapFromGenoToPhenoXX[i]]+=this.adultXX[i];
					}

					for (int i=0;i<this.adultPhenoXY.Length;i++)
					{
						this.adultPhenoXY[i]=0.0;
					}
					for (int i=0;i<this.adultXY.Length;i++)
					{
						this.adultPhenoXY[mapFromGenoToPhenoXY[i]]+=this.adultXY[i];
					}
					
					if (this.hierarchicalMating==false)
					{
						this.LinearOptimization(this.breed,this.adultPhenoXX,
							this.adultPhenoXY,this.GammaPheno);
						
						for (int i=0;i<this.adultXX.Length;i++)
						{
							for (int j=0;j<this.adultXY.Length;j++)
							{
								// Every genotype pair takes the weight of its phenotype pair.
								this.Gamma[i,j]=this.GammaPheno[mapFromGenoToPhenoXX[i],
									mapFromGenoToPhenoXY[j]];
								this.parents[i,j]=this.adultXX[i]*this.Gamma[i,j]*
									this.adultXY[j];
							}
						}
					}
					else
					{
						for (int i=0;i<this.adultPhenoXX.Length;i++)
							for (int j=0;j<this.adultPhenoXY.Length;j++)
								this.GammaPheno[i,j]=0.0;

						// Weights are chosen so that the phenotype pair frequencies
						// F[i]*GammaPheno[i,j]*M[j] have row sums F and column sums M, again on
						// the diagonal and subdiagonal only; GammaPheno[0,0]=1/M[0] makes row 0
						// equal F[0].
						GammaPheno[0,0]=1.0/this.adultPhenoXY[0];
						for (int i=0;i<adultPhenoXX.Length-1;i++)
						{
							this.GammaPheno[i+1,i]=(1.0-adultPhenoXX[i]*
								GammaPheno[i,i])/adultPhenoXX[i+1];
							this.GammaPheno[i+1,i+1]=(1.0-GammaPheno[i+1,i]*
								adultPhenoXY[i])/adultPhenoXY[i+1];
						}

						for (int i=0;i<this.adultXX.Length;i++)
						{
							for (int j=0;j<this.adultXY.Length;j++)
							{
								this.Gamma[i,j]=this.GammaPheno[mapFromGenoToPhenoXX[i],
									mapFromGenoToPhenoXY[j]];
								this.parents[i,j]=this.adultXX[i]*this.Gamma[i,j]*
									this.adultXY[j];
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Fills mf with pairing weights that maximise the sum of bp[i,j]*pf[i]*pm[j]*mf[i,j].
		/// Variable k=i*pm.Length+j is tableau column 1+k. Every constraint row is an equality,
		/// with its constant in column 0 and its coefficients negated, and simplx is told that all
		/// rows are equalities.
		/// </summary>
		private void LinearOptimization(double[,] bp,
			double[] pf, double[] pm, double[,] mf)
		{
			double[,] a;
			int[] izrov,iposv;

			int m1,m2;
			if (this.adultXX.Length==this.adultXY.Length && pf.Length==pm.Length)
			{
				a=new double[2+pf.Length+pf.Length*(pf.Length-1)/2,
					1+pf.Length*pm.Length];
				izrov=new int[pf.Length*pm.Length];
				iposv=new int[pf.Length+pf.Length*(pf.Length-1)/2];

				int k=0;
				for (int i=0;i<pf.Length;i++)
				{
					for (int j=0;j<pm.Length;j++)
					{
						a[0,1+k]=bp[i,j]*pf[i]*pm[j];
						k++;
					}
				}
				// For each female i, the sum over j of pm[j]*mf[i,j] equals 1.
				for (int i=0;i<pf.Length;i++)
				{
					a[1+i,0]=1.0;
					for (int j=0;j<pm.Length;j++)
						a[1+i,1+pm.Length*i+j]=-pm[j];
				}
				// For equal sizes, one row per pair j<i forces mf[i,j]=mf[j,i]; this adds n(n-1)/2
				// rows, e.g. 3 rows for n=3.
				int jj=0;
				for (int i=0;i<pf.Length;i++)
				{
					for (int j=0;j<i;j++)
					{
						a[1+pf.Length+jj,1+pm.Length*i+j]=-1.0;
						a[1+pf.Length+jj,1+pm.Length*j+i]=1.0;
						jj++;
					}
				}
				this.simplx(a,pf.Length+pf.Length*(pf.Length-1)/2,
					pf.Length*pm.Length,
					0,0,
					pf.Length+pf.Length*(pf.Length-1)/2,
					izrov,iposv);
				for (int i=0;i<pf.Length;i++)
				{
					for (int j=0;j<pm.Length;j++)
					{
						mf[i,j]=0.0;
					}
				}
				// iposv holds the 1-based number of the variable that is basic in each row.
				// Numbers above pf.Length*pm.Length belong to slacks and are skipped, and
				// non-basic weights stay 0. With pm.Length=3, number 5 gives m2=4%3=1 and
				// m3=(4-1)/3=1, so mf[1,1] takes that row's constant.
				for (int i=0;i<iposv.Length;i++)
				{
					m1=iposv[i];
					if (m1<=pf.Length*pm.Length)
					{
						m2=(m1-1) % pm.Length;
						int m3;
						m3=((m1-1)-m2)/pm.Length;
						mf[m3,m2]=a[1+i,0];
					}
				}
			}
			else
			{
				a=new double[2+pf.Length+pm.Length,1+pf.Length*pm.Length];
				izrov=new int[pf.Length*pm.Length];
				iposv=new int[pf.Length+pm.Length];

				int k=0;
				for (int i=0;i<pf.Length;i++)
				{
					for (int j=0;j<pm.Length;j++)
					{
						a[0,1+k]=bp[i,j]*pf[i]*pm[j];
						k++;
					}
				}
				for (int i=0;i<pf.Length;i++)
				{
					a[1+i,0]=1.0;
					for (int j=0;j<pm.Length;j++)
						a[1+i,1+pm.Length*i+j]=-pm[j];
				}
				// For unequal sizes, each male i instead gets the column rule: the sum over j of
				// pf[j]*mf[j,i] equals 1.
				for (int i=0;i<pm.Length;i++)
				{
					a[1+pf.Length+i,0]=1.0;
					for (int j=0;j<pf.Length;j++)
						a[1+pf.Length+i,1+i+pm.Length*j]=-pf[j];
				}
				this.simplx(a,pf.Length+pm.Length,pf.Length*pm.Length,0,0,
					pf.Length+pm.Length,izrov,iposv);
				for (int i=0;i<pf.Length;i++)
				{
					for (int j=0;j<pm.Length;j++)
					{
						mf[i,j]=0.0;
					}
				}
				for (int i=0;i<iposv.Length;i++)
				{
					m2=iposv[i];
					if (m2<=pf.Length*pm.Length)
					{
						m1=(m2-1) % pm.Length;
						int m3;
						m3=((m2-1) - (m2-1) % pm.Length)/pm.Length;
						mf[m3,m1]=a[1+i,0];
					}
				}
			}			
		}
		
		/// <summary>
		/// effectiveparents[i,j] adds up every parent pair [k,l], weighted by the female chance
		/// from k to i and the male chance from l to j. Row k of each mutation matrix therefore
		/// holds the transitions out of k, and the cost is (females*males)^2 products.
		/// </summary>
		private void MutationStep()
		{
			double agg;
			for (int i=0;i<this.adultXX.Length;i++)
			{
				for (int j=0;j<this.adultXY.Length;j++)
				{
					agg=0.0;
					for (int k=0;k<this.adultXX.Length;k++)
					{
						for (int l=0;l<this.adultXY.Length;l++)
							agg+=this.parents[k,l]*this.mutationXX[k,i]*
								this.mutationXY[l,j];
					}
					this.effectiveparents[i,j]=agg;
				}
			}
		}
		/// <summary>
		/// Each birth frequency sums every effective pair's frequency times that pair's coefficient
		/// for offspring genotype i, computed separately for each sex.
		/// </summary>
		private void ReproductionStep()
		{
			double agg;
			for (int i=0;i<this.adultXX.Length;i++)
			{
				agg=0.0;
				for (int j=0;j<this.adultXX.Length;j++)
				{
					for (int k=0;k<this.adultXY.Length;k++)
						agg+=this.effectiveparents[j,k]*
							this.reproductioncoefficientXX[j,k,i];
				}
				this.birthXX[i]=agg;
			}

			for (int i=0;i<this.adultXY.Length;i++)
			{
				agg=0.0;
				for (int j=0;j<this.adultXX.Length;j++)
				{
					for (int k=0;k<this.adultXY.Length;k++)
						agg+=this.effectiveparents[j,k]*
							this.reproductioncoefficientXY[j,k,i];
				}
				this.birthXY[i]=agg;
			}
		}
		/// <summary>
		/// Removes the share disadvantagefactor[i] of each birth class and renormalises by the
		/// surviving total: births [0.5,0.5] with factors [0,1] give agg=0.5 and adults [1,0]. If
		/// agg reaches 1, the division is by zero.
		/// </summary>
		private void SelectionStep()
		{
			double agg=0.0;
			for (int i=0;i<this.adultXX.Length;i++)
				agg+=this.birthXX[i]*this.disadvantagefactorXX[i];
			for (int i=0;i<this.adultXX.Length;i++)
				this.adultXX[i]=this.birthXX[i]*(1.0-this.disadvantagefactorXX[i])/
					(1.0-agg);
			
			agg=0.0;
			for (int i=0;i<this.adultXY.Length;i++)
				agg+=this.birthXY[i]*this.disadvantagefactorXY[i];

			for (int i=0;i<this.adultXY.Length;i++)
				this.adultXY[i]=this.birthXY[i]*
					(1.0-this.disadvantagefactorXY[i])/(1.0-agg);
		}
		
		/// <summary>
		/// Counts as defect every genotype whose disadvantage factor exceeds 0.5, and reports the
		/// remaining birth share against it, using the births from the last generation computed.
		/// </summary>
		public string InfantMortality()
		{
			string results;
			double aggregate;

			aggregate=0.0;
			for (int i=0;i<adultXX.Length;i++)
			{
				if (this.disadvantagefactorXX[i]>0.5)
					aggregate+=this.birthXX[i];					
			}

			results="Female\r\n";
			results+="Normal vs Defect = "+
				System.Convert.ToString(1.0-aggregate)+" : "+
				System.Convert.ToString(aggregate)+"\r\n";

			aggregate=0.0;
			for (int i=0;i<adultXY.Length;i++)
			{
				if (this.disadvantagefactorXY[i]>0.5)
					aggregate+=this.birthXY[i];					
			}
			results+="Male\r\n";
			results+="Normal vs Defect = "+
				System.Convert.ToString(1.0-aggregate)+" : "+
				System.Convert.ToString(aggregate)+"\r\n";
			
			return results;
		}

		public int SimplexMethodResult
		{
			get
			{
				return this.icase;
			}
		}

		/// <summary>
		/// Two-phase simplex on tableau a. Row 0 is the objective to maximise; rows 1..m are the
		/// constraints, ordered as m1 less-or-equal, m2 greater-or-equal and m3 equality; row m+1
		/// is the auxiliary phase-one objective, so a needs m+2 rows and n+1 columns. izrov lists
		/// the non-basic variable numbers and iposv the basic one per row, with number n+i for row
		/// i's slack or artificial variable. On return, a[i,0] is row i's basic value and icase
		/// holds the outcome.
		/// </summary>
		private void simplx(double[,] a, int m, int n, int m1, int m2, int m3,
			int[] izrov, int[] iposv)
		{
			int i,k,l1,ks;
			int[] l3=new int[n+1];
			int[] l2=new int[m];
			double q1;
			bool pivotFound;
			// On a count mismatch, or on a negative constant in column 0, the method shows a
			// message box and then carries on.
			if (m != (m1+m2+m3)) 
			{
				try
				{
					throw new Exception();
				}
				catch(Exception)
				{
					MessageBox.Show("Bad input constraint counts in simplx",
						"Invalid method",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}
			l1=n;
			k=1;
			while (k <= n)
			{
				l3[k-1]=izrov[k-1]=k;
				k++;
			}
			i=1;
			while (i <= m)
			{
				if (a[i,0] < 0.0) 
				{
					try
					{
						throw new Exception();
					}
					catch(Exception)
					{
						MessageBox.Show("Bad input tableau in simplx",
							"Invalid method",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}
				iposv[i-1]=(n+i);
				i++;
			}
			// Phase one, needed when any row is greater-or-equal or equality: the auxiliary row is
			// minus the sum of those rows, and pivoting drives it to zero.
			if ((m2+m3) != 0) 
			{
				i=1;
				while (i <= (m2)) 
				{
					l2[i-1]=1;
					i++;
				}
				k=1;
				while (k <= n+1) 
				{
					q1=0.0;
					i=m1+1;
					while (i <= m) 
					{
						q1=q1+a[i,k-1];
						i++;
					}
					a[m+1,k-1] = -q1;
					k++;
				}
				for (;;) 
				{
					simp1(a,m+1,l3,l1,0);
					if ((bmax <= EPS) && (a[m+1,0] < -EPS))
					{
						icase = -1;
						return;
					} 
					pivotFound=false;
					// The auxiliary objective is zero: pivot out any artificial variable still
					// basic in an equality row, and if none can move, flip the greater-or-equal
					// rows back and go on to phase two.
					if ((bmax <= EPS) && (a[m+1,0] <= EPS)) 
					{
						ip = m1+m2+1;
						while (ip <= m) 
						{
							if (iposv[ip-1] == (ip+n)) 
							{
								simp1(a,ip,l3,l1,1);
								if (bmax > EPS)
								{
									pivotFound=true;
									break;
								}
							}
							ip++;
						}
						if (!pivotFound)
						{
							i=m1+1;
							while (i <= (m1+m2)) 
							{
								if (l2[i-m1-1] == 1) 
								{
									k=1;
									while (k <= (n+1)) 
									{
										a[i,k-1] = -a[i,k-1];
										k++;
									}
								}
								i++;
							}
							break;
						}
					}
					if (!pivotFound)
					{
						simp2(a,m,n,kp);
						if (ip==0) 
						{
							icase = -1;
							return;
						}
					}
					simp3(a,m+1,n,ip,kp);

					// After the swap below, column kp stands for the artificial variable that just
					// left, so removing kp from l3 keeps it from entering again.
					if (iposv[ip-1] >= (n+m1+m2+1)) 
					{
						for (k=1;k<=l1;k++) 
							if (l3[k-1]==kp) break;
						l1--;
						i=k;
						while (i <= (l1)) 
						{
							l3[i-1]=l3[i+1-1];
							i++;
						}
					} 
					else 
					{
						ks=iposv[ip-1]-m1-n;
						if ((ks >= 1) && l2[ks-1] != 0) 
						{
							l2[ks-1] = 0;
							a[m+1,kp]=a[m+1,kp]+1;
							i=1;
							while (i <= (m+2)) 
							{
								a[i-1,kp] = -a[i-1,kp];
								i++;
							}
						}
					}
					i=izrov[kp-1];
					izrov[kp-1]=iposv[ip-1];
					iposv[ip-1]=i;
				}
			}
			// Phase two: enter the column with the largest positive objective coefficient until
			// none exceeds EPS.
			for (;;) 
			{
				simp1(a,0,l3,l1,0);
				if (bmax <= EPS) 
				{
					icase = 0;
					return;
				}
				simp2(a,m,n,kp);
				if (ip == 0) 
				{
					icase = 1;
					return;
				}
				simp3(a,m,n,ip,kp);
				i=izrov[kp-1];
				izrov[kp-1]=iposv[ip-1];
				iposv[ip-1]=i;
			}
		}
		
		/// <summary>
		/// Finds, in row mm over the nll columns listed in ll, the largest entry (iabf 0) or the
		/// entry largest in absolute value (iabf 1). Its column goes into kp and its signed value
		/// into bmax; an empty list gives bmax 0.
		/// </summary>
		private void simp1(double[,] a, int mm, int[] ll, int nll, int iabf)
		{
			if (nll <= 0) 
			{
				bmax=0.0;
			} 
			else 
			{
				kp=ll[0];
				bmax=a[mm,kp];
				for (int k=1;k<nll;k++) 
				{
					double test;
					if (iabf == 0) 
					{
						test=a[mm,ll[k]]-bmax;
					} 
					else 
					{
						test=Math.Abs(a[mm,ll[k]])-Math.Abs(bmax);
					}
					if (test > 0.0) 
					{
						bmax=a[mm,ll[k]];
						kp=ll[k];
					}
				}
			}
		}
		
		/// <summary>
		/// Ratio test: among rows whose kp entry is below -EPS, takes the smallest -a[i,0]/a[i,kp],
		/// so rows with (2,-1) and (3,-3) give 2 and 1 and the second row wins. Ties are broken by
		/// comparing the ratios of later columns, and ip stays 0 when no row limits the step.
		/// </summary>
		private void simp2(double[,] a, int m, int n, int kp)
		{
			int i,k;
			ip=0;
			double q1 = 0.0;
			double q0 = 0.0;
			double q;
			i=1;
			while (i <= m)
			{
				if (a[i,kp]<-EPS) break;
				i++;
			}
			if (i > m)
			{
				return;
			}
			q=(-a[i,0]/a[i,kp]);
			ip=i;
			i=ip+1;
			while (i <= m) 
			{
				if (a[i,kp]<-EPS) 
				{
					q1=(-a[i,0]/a[i,kp]);
					if (q1 < q) 
					{
						ip=i;
						q=q1;
					} 
					else if (q1 == q) 
					{ 
						for (k=1;k<=n;k++) 
						{
							q0=(-a[ip,k]/a[ip,kp]);
							q1=(-a[i,k]/a[i,kp]);
							if (q1!=q0) break;
						}
						if (q1 < q0) ip=i;
					}
				}
				i++;
			}
		}
		
		/// <summary>
		/// Exchanges the variables of row ip and column kp over rows 0..i1 and columns 0..k1. The
		/// pivot becomes its reciprocal, the rest of the pivot row is scaled by -1/pivot, and the
		/// other rows have the pivot row eliminated.
		/// </summary>
		private void simp3(double[,] a, int i1, int k1, int ip, int kp)
		{
			int ii,kk;

			double piv=1.0/a[ip,kp];
			ii=1;
			while (ii <= (i1+1)) 
			{
				if (ii-1 != ip) 
				{
					a[ii-1,kp] = a[ii-1,kp]*piv;
					kk=1;
					while (kk <= (k1+1)) 
					{
						if (kk-1 != kp) 
							a[ii-1,kk-1]=a[ii-1,kk-1] - a[ip,kk-1]*a[ii-1,kp];
						kk++;
					}
				}
				ii++;
			}
			kk=1;
			while (kk <= (k1+1)) 
			{
				if (kk-1 != kp) 
					a[ip,kk-1] = a[ip,kk-1]*-piv;
				kk++;
			}
			a[ip,kp]=piv;
		}
		#endregion

	}
}
