/*
 * Finds points where a 3D grid of values crosses a chosen level. FindSurface checks each interior
 * point against its next neighbour along x, y and z, and for each sign change appends a linearly
 * interpolated crossing to the three coordinate lists. The lists are never cleared, so repeated
 * calls add to earlier results.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Science.Mathematics.PartialDifferentialEquation
{
    public class EqualValueSurface
    {
       
        double[, ,] solution3D;//value of the 3P function as 3D array
 
        double val;//the equal value you choose to find points on its surface
       
        ArrayList spx = new ArrayList();//x points of the surface
        ArrayList spy = new ArrayList();//y points of the surface
        ArrayList spz = new ArrayList();//z points of the surface

        

        /// <summary>
        /// Scratch differences from the level for the current point and its three forward
        /// neighbours, overwritten on every iteration.
        /// </summary>
        double v1, v2, v3, v4;

        public EqualValueSurface() { }
        public EqualValueSurface(double[, ,] solution) 
        {
            solution3D = solution; 
        }
        public EqualValueSurface(double[, ,] solution,double equalValue) 
        {
            solution3D = solution;
            val = equalValue;
        }
        public double[, ,] Solution3D 
        {
            set { solution3D = value; }
        }
        public double EqualValue
        {
            set { val = value; }
        }

        public ArrayList SurfacePointX 
        {
            get {return spx;}
        }
        public ArrayList SurfacePointY
        {
            get { return spy; }
        }
        public ArrayList SurfacePointZ
        {
            get { return spz; }
        }

        /// <summary>
        /// Needs Solution3D set; val defaults to 0 if EqualValue is never set.
        /// </summary>
        public void FindSurface()
        {
           
            
            
            // Indices run from 3 to length minus 5, so a dimension of length 10 visits 3, 4 and 5,
            // and any length below 8 yields no points.
            for (int i = 3; i < solution3D.GetLength(0) - 4; i++)
            {
                for (int j = 3; j < solution3D.GetLength(1) - 4; j++)
                {
                    for (int k = 3; k < solution3D.GetLength(2) - 4; k++)
                    {
                        v1 = solution3D[i,j,k] - val;
                        v2 = solution3D[i+1,j,k] - val;
                        v3 = solution3D[i,j+1,k] - val;
                        v4 = solution3D[i,j,k+1] - val;
                        // A strictly negative product means a sign change; a grid value exactly
                        // equal to the level gives a zero product and adds nothing.
                        if (v1 * v2 < 0)
                        {
                            // Linear interpolation along x: v1 = -1, v2 = 3 puts the crossing at i
                            // + 1/4.
                            spx.Add(i+(Math.Abs(v1)/(Math.Abs(v1)+Math.Abs(v2))));
                            spy.Add((double)j);
                            spz.Add((double)k);
                        }
                        // The y and z tests are independent, so one point can add up to three
                        // crossings.
                        if (v1 * v3 < 0)
                        {
                            spx.Add((double)i);
                            spy.Add(j + (Math.Abs(v1) / (Math.Abs(v1) + Math.Abs(v3))));
                            spz.Add((double)k);
                        }
                       
                        if (v1 * v4 < 0)
                        {
                            spx.Add((double)i);
                            spy.Add((double)j);
                            spz.Add(k + (Math.Abs(v1) / (Math.Abs(v1) + Math.Abs(v4))));
                        }
                       
                    }
                }
            }
        }
    }
}
