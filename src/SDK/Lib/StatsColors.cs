/*
 * Holds a single unsigned integer color constant, DefaultColor.
 */
namespace SDK.Lib
{
public class StatsColors
{
    public const uint DefaultColor = 0x000033;
}
}
