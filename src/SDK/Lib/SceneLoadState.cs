/*
 * Scene loading progress: not loaded zero, loading one, loaded two.
 */
namespace SDK.Lib
{
    public enum SceneLoadState
    {
        eNoLoad,

        eLoading,

        eLoaded,
    }
}
