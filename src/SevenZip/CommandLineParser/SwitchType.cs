/*
 * Five command-line switch forms, Simple through PostChar, valued zero to four.
 */
namespace SevenZip.CommandLineParser
{
    public enum SwitchType
    {
        Simple,
        PostMinus,
        LimitedPostString,
        UnLimitedPostString,
        PostChar,
    }
}
