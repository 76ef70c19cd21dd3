// Stands in for the UnityEngine members the player data calls: Resources.UnloadUnusedAssets.
namespace UnityEngine
{
    public static partial class Resources
    {
        // Nothing is kept between loads, so there is nothing to unload.
        public static void UnloadUnusedAssets()
        {
        }
    }
}
