namespace Fenmerio.Chapter45
{
	/// <summary>
	/// Consider electronic, vibrational and rotational states of a diatomic molecule, 
	/// for example, a hydrogen molecule.
	/// </summary>
	public class Example04
	{
        /// <summary>
        /// result
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example04()
        {
        }
        /// <summary>
        /// Results stored here.
        /// </summary>
        public string Result
        {
            get{return result;}
        }
        /// <summary>
        /// Perfom the computation.
        /// </summary>
        public void Compute()
        {
            // This assigns rather than appends, so repeated calls give the same text. Result stays
            // null until Compute runs.
            result = "Read the book!";
        }
	}
}
