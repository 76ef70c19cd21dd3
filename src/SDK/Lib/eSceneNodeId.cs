/*
 * Root, terrain root and entity root nodes; eSceneTotal, three, counts them.
 */
namespace SDK.Lib
{
    public enum eSceneNodeId
    {
        eSceneRootNode,
        eSceneTerrainRoot,
        eSceneEntityRoot,
        eSceneTotal,
    }
}
