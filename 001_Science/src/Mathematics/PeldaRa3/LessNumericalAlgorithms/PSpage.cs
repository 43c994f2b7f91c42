/*
 * Writes a PostScript page through a StreamWriter. creatFile must be called first, because it
 * opens the file and every other method writes to wr. close then writes showpage and closes it,
 * and display starts the saved file. The header defines abbreviations (np, mt, lt, st, cp, fi, zp)
 * that lineseg, polyline and pointsymbol emit. Numbers are formatted with the invariant culture,
 * so decimals always use a period whatever the locale.
 */
using System;
using System.Linq;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

namespace Science.Mathematics.PeldaRa3.LessNumericalAlgorithms
{
    /// <summary>
    /// Solving Graph Types : Vectorial Type (.eps or .ps)
    /// </summary>
    public class PSpage
    {
        /// <summary>
        /// The path chosen in the save dialog; display opens this path.
        /// </summary>
        public string file;
        /// <summary>
        /// Record the last setfont call; PSplot copies them to place its labels.
        /// </summary>
        public string fontname;
        /// <summary>
        /// Set together with fontname in setfont.
        /// </summary>
        public double fontsize;
        /// <summary>
        /// Open from creatFile until close; writing before creatFile or after close fails.
        /// </summary>
        public System.IO.StreamWriter wr;
        public void creatFile()
        {
            SaveFileDialog save = new SaveFileDialog();
            // If the dialog is cancelled, FileName is empty and the StreamWriter constructor
            // throws ArgumentException.
            DialogResult dr = save.ShowDialog();
            save.CheckFileExists = false;
            file = save.FileName;   //取得存檔名稱
            wr = new System.IO.StreamWriter(file);  //創一檔案
            wr.WriteLine("%%!\n/mt {moveto} def\n/lt {lineto} def\n/np {newpath} def\n");
            wr.WriteLine("/st {stroke} def\n/cp {closepath} def\n/fi {fill} def\n");
            // zp expects (string) x y size on the stack. It scales the ZapfDingbats font to size,
            // moves to x y, shows the string, and restores the previous font through gsave and
            // grestore.
            wr.WriteLine("/zp {gsave /ZapfDingbats findfont exch scalefont setfont moveto show grestore} def\n");
            // Defaults are 12-point Times-Roman and a 0.5 line width.
            setfont("/Times-Roman", 12);
            setlinewidth(0.5);
        }

        /// <summary>
        /// Set Font Type
        /// </summary>
        /// <param name="fontnam">Font Type</param>
        /// <param name="size">Font Size</param>
        public void setfont(string fontnam, double size)
        {
            fontname = fontnam;
            fontsize = size;
            // fontnam must be a PostScript name with a leading slash, as in "/Times-Roman".
            wr.WriteLine(fontnam + " findfont " + size.ToString(CultureInfo.InvariantCulture) + " scalefont setfont\n");
        }

        /// <summary>
        /// Set Color Type
        /// </summary>
        /// <param name="r">Red</param>
        /// <param name="g">Green</param>
        /// <param name="b">Blue</param>
        public void setcolor(int r, int g, int b)
        {
            // Channels 0 to 255 map to 0 to 1; for example 255 gives 1 and 128 gives about 0.502.
            wr.WriteLine(((double)r / 255).ToString(CultureInfo.InvariantCulture) + " " + ((double)g / 255).ToString(CultureInfo.InvariantCulture) + " " + ((double)b / 255).ToString(CultureInfo.InvariantCulture) + " setrgbcolor\n");
        }

        /// <summary>
        /// Set Linetype
        /// </summary>
        /// <param name="patt">Linetype Array</param>
        /// <param name="phase">Dash Offset</param>
        public void setdash(string patt, int phase)
        {
            // patt is written inside the brackets as given, e.g. "3 2" gives "[3 2] 0 setdash"; an
            // empty pattern gives a solid line.
            wr.WriteLine("[" + patt + "] " + phase + " setdash\n");
        }

        /// <summary>
        /// Set Linewidth
        /// </summary>
        /// <param name="w">Linewidth</param>
        public void setlinewidth(double w)
        {
            wr.WriteLine(w.ToString(CultureInfo.InvariantCulture) + " setlinewidth\n");
        }

        /// <summary>
        /// Set Graydegree
        /// </summary>
        /// <param name="w">Graydegree</param>
        public void setgray(double w)
        {
            // 0 is black and 1 is white.
            wr.WriteLine(w.ToString(CultureInfo.InvariantCulture) + " setgray\n");
        }

        /// <summary>
        /// Save Setting
        /// </summary>
        public void gsave()
        {
            // Each gsave needs a later grestore; PSplot's clip and unclip depend on this pairing.
            wr.WriteLine("gsave\n");
        }

        /// <summary>
        /// Restore Setting
        /// </summary>
        public void grestore()
        {
            wr.WriteLine("grestore\n");
        }

        /// <summary>
        /// Add Raw PostScript
        /// </summary>
        /// <param name="text">Text</param>
        public void rawps(string text)
        {
            // The text is inserted unchanged.
            wr.WriteLine(text + "\n");
        }

        /// <summary>
        /// Add Text
        /// </summary>
        /// <param name="text">Text</param>
        public void addtext(string text)
        {
            // The text is placed inside PostScript parentheses without escaping, so it must not
            // contain unbalanced parentheses or backslashes.
            wr.WriteLine("(" + text + ") show ");
        }

        /// <summary>
        /// Add Text
        /// </summary>
        /// <param name="x">Between (x, y)</param>
        /// <param name="y">Between (x, y)</param>
        public void puttext(string text, double x, double y, double rot)
        {
            // Translates to (x,y) and then rotates by rot degrees, so the text turns about its
            // start point. The surrounding gsave and grestore restore the coordinate system
            // afterwards.
            wr.WriteLine("gsave " + x.ToString(CultureInfo.InvariantCulture) + " " + y.ToString(CultureInfo.InvariantCulture) + " translate " + rot.ToString(CultureInfo.InvariantCulture) + " rotate 0 0 mt ");
            addtext(text);
            wr.WriteLine("grestore \n");
        }

        /// <summary>
        /// Add Text in Center
        /// </summary>
        /// <param name="x">Between (x, y)</param>
        /// <param name="y">Between (x, y)</param>
        public void putctext(string text, double x, double y, double rot)
        {
            wr.WriteLine("gsave " + x.ToString(CultureInfo.InvariantCulture) + " " + y.ToString(CultureInfo.InvariantCulture) + " translate " + rot.ToString(CultureInfo.InvariantCulture) + " rotate 0 0 mt (" + text + ") ");
            // stringwidth pop leaves the text width; halving and negating it moves left so the
            // text centres on (x,y).
            wr.WriteLine("dup stringwidth pop 2 div neg 0 rmoveto show grestore\n");
        }

        /// <summary>
        /// Add Text Right-Aligned
        /// </summary>
        /// <param name="x">Between (x, y)</param>
        /// <param name="y">Between (x, y)</param>
        public void putrtext(string text, double x, double y, double rot)
        {
            wr.WriteLine("gsave " + x.ToString(CultureInfo.InvariantCulture) + " " + y.ToString(CultureInfo.InvariantCulture) + " translate " + rot.ToString(CultureInfo.InvariantCulture) + " rotate 0 0 mt (" + text + ") ");
            // Moves left by the full width, so the text ends at (x,y).
            wr.WriteLine("dup stringwidth pop neg 0 rmoveto show grestore\n");
        }

        /// <summary>
        /// Save Image
        /// </summary>
        public void close()
        {
            // No drawing calls may follow, because the writer is closed here.
            wr.WriteLine("showpage\n");
            wr.Close();
        }

        /// <summary>
        /// Show Image
        /// </summary>
        public void display()
        {
            //Open the PostScript or Encapsulated PostScript image
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            // The saved document itself is started as the process file.
            p.StartInfo.WorkingDirectory = System.Windows.Forms.Application.StartupPath;//設定要啟動的Process的路徑
            p.StartInfo.FileName = file;
            p.Start();
        }

        public virtual void pointsymbol(double x, double y, int num, double size)
        {
            // The symbol code becomes a PostScript octal escape; e.g. 0x6c (108) becomes "(\154)".
            // The origin moves left by 0.394*size and down by 0.343*size before zp draws the
            // glyph.
            wr.WriteLine("(\\" + Convert.ToString(num, 8) + ") " +
                   Convert.ToString(x - 0.394 * size, CultureInfo.InvariantCulture) + " " +
                   Convert.ToString(y - 0.343 * size, CultureInfo.InvariantCulture) + " " +
                   size.ToString(CultureInfo.InvariantCulture) + " zp\n");
        }

        public void lineseg(double xs, double ys, double xf, double yf)
        {
            // Draws one stroked segment as a separate path.
            wr.WriteLine("np " + xs.ToString(CultureInfo.InvariantCulture) + " " + ys.ToString(CultureInfo.InvariantCulture) + " mt " + xf.ToString(CultureInfo.InvariantCulture) + " " + yf.ToString(CultureInfo.InvariantCulture) + " lt st\n");
        }

        public virtual void polyline(double[] x, double[] y, int close, int fill, int clip)
        {
            int n;
            // Extra entries in the longer array are ignored. x[0] and y[0] are read
            // unconditionally, so empty arrays throw IndexOutOfRangeException.
            int npts = Math.Min(x.Length, y.Length);
            wr.WriteLine("np " + x[0].ToString(CultureInfo.InvariantCulture) + " " + y[0].ToString(CultureInfo.InvariantCulture) + " mt\n");
            for (n = 1; n < npts; n++)
                wr.WriteLine(x[n].ToString(CultureInfo.InvariantCulture) + " " + y[n].ToString(CultureInfo.InvariantCulture) + " lt\n", x[n], y[n]);
            // Any set flag closes the path. Fill takes precedence over clip, and stroke applies
            // only when neither is set. Example: close=1, fill=0, clip=0 writes "cp" then "st".
            if (close != 0 || fill != 0 || clip != 0) wr.WriteLine("cp ");
            if (fill != 0) wr.WriteLine("fi\n");
            else if (clip != 0) wr.WriteLine("clip\n");
            else
                wr.WriteLine("st\n");
        }
    }
}
