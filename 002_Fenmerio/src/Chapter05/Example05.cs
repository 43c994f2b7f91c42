namespace Fenmerio.Chapter05
{
    /// <summary>
    /// A horizontal push with force 50 Newton is applied to a large crate, which results in the crate 
    /// sliding across the warehouse floor at a constant velocity.
    /// What is the cratate's mass?
    /// 
    /// In Example05_Mass, how much force must be exerted to move the crate?
    /// </summary>
    public class Example05
	{
        /// <summary>
        /// string.
        /// </summary>
        string result;
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Example05()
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
