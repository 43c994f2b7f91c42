/*
 * Pairs a reader ID with the bus address that reader uses.
 */
namespace Science.HelperClasses
{
    public class UsedPCanAddress
    {
        public int ReaderID;
        public byte PCanAddress;
    }
}
