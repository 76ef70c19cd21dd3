/*
 * Caches the renderer, animator, collider and score node of an entity view. findCom searches the
 * whole hierarchy, including inactive children, and takes the first match of each; a null go
 * leaves the fields unchanged.
 */
using UnityEngine;

namespace SDK.Lib
{
    /// <summary>
    /// 场景实体视图上的渲染组件，实例化后查找一次
    /// </summary>
    public class EntityRenderCom
    {
        public SpriteRenderer mSpriteRender;
        public Animator mModelAnimator;
        public CircleCollider2D m2DCircleCollider;
        public GameObject mScoreGo;         // 分数飘字的节点 Score

        // 在视图及其子节点上找（含未激活的）；没有视图时都为空
        public void findCom(EntityType entityType, GameObject go)
        {
            if (null != go)
            {
                mSpriteRender = go.GetComponentInChildren<SpriteRenderer>(true);
                mModelAnimator = go.GetComponentInChildren<Animator>(true);
                m2DCircleCollider = go.GetComponentInChildren<CircleCollider2D>(true);
                mScoreGo = UtilApi.TransFindChildByPObjAndPath(go, "Score");
            }
        }
    }
}
