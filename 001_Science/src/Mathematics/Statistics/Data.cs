using System;
using System.Collections;

namespace Science.Mathematics.Statistics
{
   public class Data
    {
       double[] doubleArray1D;
       double[,] doubleArray2D;

       public Data() { }
       public Data(ArrayList arrayList) 
       {
           doubleArray1D = new double[arrayList.Count];
           for (int i = 0; i < doubleArray1D.Length; i++)
               doubleArray1D[i] = Convert.ToDouble(arrayList[i]);
       }

       public Data(ArrayList[] arrayListForEachRow)
       {
           // Column count comes from the first row: shorter rows leave trailing zeros, a longer
           // row throws IndexOutOfRangeException, and an empty row array throws when row 0 is
           // read.
           doubleArray2D = new double[arrayListForEachRow.Length, arrayListForEachRow[0].Count];
           for (int i = 0; i < arrayListForEachRow.Length; i++)
           {
               for (int j = 0; j < arrayListForEachRow[i].Count; j++)
                   doubleArray2D[i, j] = Convert.ToDouble(arrayListForEachRow[i][j]);
           }
       }
      
       public double[] ToDouble1D
       {
           get { return doubleArray1D;  }
       }
       public double[,] ToDouble2D
       {
           get { return doubleArray2D;}

       }
    }
}
