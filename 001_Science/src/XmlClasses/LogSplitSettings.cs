/*
 * Lists the ways logs can be split; None, the first member, is the zero default.
 */
namespace Science.XmlClasses
{
    public enum LogSplitSettings
    {
        None,
        SplitByCollection,
        SplitByAntennaName,
        SplitByReader,
        SplitByDirection,
    }
}
