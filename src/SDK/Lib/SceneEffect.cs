
/*
 * Effect entity whose only addition to the base is tagging itself with the scene-effect entity
 * type.
 */
namespace SDK.Lib
{
    public class SceneEffect : EffectBase
    {
        public SceneEffect()
        {
            mEntityType = EntityType.eSceneEffect;
        }
    }
}
