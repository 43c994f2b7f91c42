using System;
using System.Windows.Forms;

namespace Science.Mathematics.LinearAlgebra
{
    public class RealSymmetricMatrix : SquareMatrix
    {
        public RealSymmetricMatrix(double[,] x)
            : base(x)
        {
            int m = x.GetLength(0);                                   //01 整數 m = dimension of square matrix x[][]
            for (int i = 0; i < m; i++)                                      //01.02 for每個欄 i 給它檢查
            {

                // Starting j at i checks each pair once, diagonal included. A mismatch shows a
                // message, and construction then throws.
                for (int j = i; j < x.GetLength(1); j++)                  //01.03 for每個列 j 給它檢查
                    if (x[j, i] != x[i, j])                       //01.04 只要看到有 x[j][i] != x[i][j] 時
                    {
                        try
                        {
                            throw new Exception();
                        }
                        catch (Exception)                                  //01.05 就會顯示錯誤訊息
                        {
                            MessageBox.Show("Something Wrong", "Invalid method", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            throw;
                        }
                    }                                                 //01.06 end of if
            }                                                          //01.07 end of for
        }                                                       //end of method RealSymmetricMatrix(double[][] x)
    }                                                         //End of class RealSymmetricMatrix : SquareMatrix
}
