/*
 * Kinds of scene entity, numbered from 0 in declaration order because no values are given; one is
 * passed to the prefab loader.
 */
namespace SDK.Lib
{
    /// <summary>
    /// 场景实体的类型
    /// </summary>
    public enum EntityType
    {
        ePlayerMain,
        ePlayerMainChild,
        ePlayerOtherChild,
        eAbandonPlane,
        eBoomPlane,
        eFlyBullet,
        eFlyBulletFlock,
        eMeteStone,
        eSnowBlock,
        eSceneEffect,
        eLinkEffect,
    }
}
