/*
 * Map ids start at 1000, so zero matches no listed map.
 */
namespace SDK.Lib
{
    public enum MapIdCV
    {
        eNewPlayerMap = 1000,
		eLianYuMap = 1001,
        eCommonMap = 1002,
    }

}
