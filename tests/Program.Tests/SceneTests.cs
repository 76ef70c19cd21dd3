/*
 * Checks scene-side logic on top of a freshly initialised `Ctx`: formation position tables, the
 * cohesion steering weight, entity registration and pooling, renderers, the battle camera,
 * effects, meteor stones and the 2D terrain. xUnit builds a new instance for each test, so the
 * constructor gives every test its own `Ctx`. Many tests find views by the `GameObject` names the
 * entities give them, such as "MeteStone 9-1" (entity id and mete index) or "BoomPlane(Clone)".
 * Async view loads are completed by `FrameLoop.runFrames` or by advancing the tick manager.
 */
using System;
using SDK.Lib;
using UnityEngine;
using UnityEngine.Internal;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Shares the "Ctx" collection with the resource tests so that neither replaces the static
    /// context while the other is running.
    /// </summary>
    [Collection("Ctx")]
    public class SceneTests
    {
        public SceneTests()
        {
            Ctx.mInstance = new Ctx();
            Ctx.mInstance.init();
        }

        [Fact]
        public void HexagonFormation_GivesRingsAtSpacing()
        {
            FormationDataStruct[] pos = new FormationDataStruct[20];
            // Centre is at (0,0) and 20 slots are filled. Index 0 is the centre and has no
            // predecessor (-1).
            new HexagonFormation().initPos(ref pos, 0, 0, 20);
            Assert.Equal(-1, pos[0].preIndex);
            // Ring one uses a spacing of 1.1. Index 2 sits 60 degrees round: (1.1·cos60,
            // 1.1·sin60) ≈ (0.55, 0.95), with the expected values written to two decimals.
            Assert.Equal(new Vector2(1.1f, 0), pos[1].position);
            Assert.Equal(new Vector2(0.55f, 0.95f), pos[2].position);
            Assert.Equal(0, pos[6].preIndex);
            Assert.Equal(new Vector2(1.1f, 1.91f), pos[9].position);
            Assert.Equal(2, pos[9].preIndex);
            Assert.Equal(1, pos[18].preIndex);
            // Index 19 sits at 3 × 1.1 = 3.3 on the x axis, opening the third ring, and links back
            // to index 7.
            Assert.Equal(new Vector2(3.3f, 0), pos[19].position);
            Assert.Equal(7, pos[19].preIndex);
        }

        [Fact]
        public void SteerForCohesion_GivesContributionAndWeight()
        {
            SteerForCohesion2D steer = new SteerForCohesion2D();
            steer.Vehicle = new Vehicle2D { Position = Vector2.zero, Radius = 0.5f };
            // A neighbour 4 units away gives an x contribution of 0.25 and sets the weight to
            // 10.9375.
            Vector2 far = steer.CalculateNeighborContribution(new Vehicle2D { Position = new Vector2(4, 0), Radius = 0.5f });
            Assert.Equal(0.25f, far.x, 4);
            Assert.Equal(10.9375f, steer.Weight, 4);
            // At distance 0.5 the two radii of 0.5 overlap, and both the contribution and the
            // weight drop to zero.
            Assert.Equal(Vector2.zero, steer.CalculateNeighborContribution(new Vehicle2D { Position = new Vector2(0.5f, 0), Radius = 0.5f }));
            Assert.Equal(0f, steer.Weight);
        }

        [Fact]
        public void PlaneFormation_GivesRingsAndEffectScales()
        {
            FormationDataStruct[] pos = new FormationDataStruct[13];
            float effectScale = 1, arrowScale = 1;
            // Ring one has a radius of 0.5 and ring two starts at index 8 with a radius of 1. For
            // 13 slots the effect scale becomes 1.5 and the arrow scale 1.2.
            new PlaneFormation().initPos(ref pos, ref effectScale, ref arrowScale, 0, 0, 13);
            Assert.Equal(new Vector2(0.5f, 0), pos[1].position);
            Assert.Equal(new Vector2(0.31f, 0.39f), pos[2].position);
            Assert.Equal(0, pos[7].preIndex);
            Assert.Equal(new Vector2(1f, 0), pos[8].position);
            Assert.Equal(1, pos[8].preIndex);
            Assert.Equal(1.5f, effectScale);
            Assert.Equal(1.2f, arrowScale);
        }

        [Fact]
        public void PlaneFormation_RingOneLinksToCentreWhateverTheBaseCount()
        {
            // Changes the shared table value for the base count; with centre (2,2), index 1 lands
            // 0.5 to the right at (2.5, 2), and index 4 still links to the centre.
            ExcelManager.param_SnowBallBasic.CircleNum_B = 3;
            FormationDataStruct[] pos = new FormationDataStruct[5];
            float effectScale = 1, arrowScale = 1;
            new PlaneFormation().initPos(ref pos, ref effectScale, ref arrowScale, 2, 2, 5);
            Assert.Equal(0, pos[4].preIndex);
            Assert.Equal(new Vector2(2.5f, 2), pos[1].position);
        }

        [Fact]
        public void Entities_RegisterLoadViewFollowAndPool()
        {
            BoomPlaneMgr mgr = Ctx.mInstance.mBoomPlaneMgr;
            BoomPlane plane = new BoomPlane();
            // The external id 7 is set before `init` registers the plane. The manager also gives
            // it numeric id 1, checked through `isExistNumId`.
            plane.setThisId(7);
            plane.init();
            Assert.True(mgr.isExistNumId(1));
            Assert.Same(plane, mgr.getEntityByThisId(7));
            Assert.Equal(1, mgr.getEntityCount());
            GameObject go = GameObject.Find("BoomPlane(Clone)");
            plane.setPos(new Vector3(1, 2, 0));
            plane.setRotate(Quaternion.Euler(0, 0, 90));
            plane.setScale(new Vector3(2, 2, 2));
            // Position, rotation and scale set on the entity are applied straight to the view's
            // local transform.
            Assert.Equal(new Vector3(1, 2, 0), go.transform.localPosition);
            Assert.Equal(90f, go.transform.localEulerAngles.z, 3);
            Assert.Equal(new Vector3(2, 2, 2), go.transform.localScale);

            plane.deleteObject();
            Assert.Equal(0, mgr.getEntityCount());
            Assert.Null(mgr.getEntityByThisId(7));
            // Deleting unregisters the entity and deactivates its view rather than destroying it.
            Assert.False(go.activeSelf);
            mgr.removeBoomPlane(plane);

            BoomPlane second = new BoomPlane();
            second.init();
            // The next plane gets numeric id 2, and id 1 is gone after `removeBoomPlane`. Its view
            // starts at the origin, not at the old (1,2,0).
            Assert.False(mgr.isExistNumId(1));
            Assert.True(mgr.isExistNumId(2));
            Assert.Equal(Vector3.zero, GameObject.Find("BoomPlane(Clone)").transform.localPosition);
            second.dispose();

            PlayerOtherChild child = new PlayerOtherChild();
            child.setThisId(1001);
            child.init();
            // A child player with id 1001 registers in the player manager, not the plane manager.
            Assert.Same(child, Ctx.mInstance.mPlayerMgr.getEntityByThisId(1001));
            Assert.NotNull(GameObject.Find("PlayerOther(Clone)"));
            child.deleteObject();
            Assert.Equal(0, Ctx.mInstance.mPlayerMgr.getEntityCount());
        }

        [Fact]
        public void ScorePopup_GrowsRisesAndDeletesItsEntityOnTenthTick()
        {
            BoomPlane plane = new BoomPlane();
            plane.setThisId(5);
            plane.setPrefabPath("World/Model/ScoreEffect.prefab");
            plane.init();
            ScoreEffectRender render = new ScoreEffectRender(plane);
            render.init();
            // The popup view is named after the entity id; `Score` is the child that grows and
            // rises.
            Transform score = GameObject.Find("ScoreEffect 5").transform.Find("Score");
            for (int i = 0; i < 9; ++i)
            {
                // After 9 ticks of 0.1 s the score scale is 4.9 and its y is 3.7, and the entity
                // is still registered.
                render.onTick(0.1f, TickMode.eTM_Update);
            }
            Assert.Equal(4.9f, score.localScale.x, 4);
            Assert.Equal(3.7f, score.localPosition.y, 4);
            Assert.Same(plane, Ctx.mInstance.mBoomPlaneMgr.getEntityByThisId(5));
            // The tenth tick removes the entity from the manager and sets the score scale to 0.4.
            render.onTick(0.1f, TickMode.eTM_Update);
            Assert.Null(Ctx.mInstance.mBoomPlaneMgr.getEntityByThisId(5));
            Assert.Equal(0.4f, score.localScale.x, 4);
        }

        [Fact]
        public void BattleCamera_FollowsHeroWaypointsShakesAndResets()
        {
            RoateCameraController controller = Ctx.mInstance.mCamSys.getCameraController();
            Camera camera = controller.mCamera.GetComponent<Camera>();
            Transform camTrans = controller.mCamera.transform;
            Assert.Equal(14f, camera.orthographicSize);
            // The default battle camera has orthographic size 14 and sits at (7.5, 14, -10).
            Assert.Equal(new Vector3(7.5f, 14, -10), camTrans.position);

            PlayerMain hero = new PlayerMain();
            hero.init();
            hero.mMovement.moves.Enqueue(new MoveCacheItem { teamPos = new Vector3(8.5f, 14, 0) });
            // The queued waypoint moves the hero to x 8.5 within 0.5 s, while the camera has
            // covered only half the gap, from 7.5 to 8.
            Ctx.mInstance.mTickMgr.advance(0.5f, TickMode.eTM_Update);
            Assert.Equal(new Vector3(8.5f, 14, 0), hero.getPos());
            Assert.Equal(new Vector3(8f, 14, -10), camTrans.position);
            // Another 0.6 s lets the camera reach the hero's x of 8.5, keeping z at -10.
            Ctx.mInstance.mTickMgr.advance(0.6f, TickMode.eTM_Update);
            Assert.Equal(new Vector3(8.5f, 14, -10), camTrans.position);

            // Seeding Unity's random generator makes the shake offsets repeatable, so the range
            // check below is stable.
            UnityEngine.Random.InitState(1);
            controller.setShake();
            Ctx.mInstance.mTickMgr.advance(0.1f, TickMode.eTM_Update);
            Assert.NotEqual(new Rect(0, 0, 1, 1), camera.rect);
            Assert.InRange(camera.rect.xMin, -0.005f, 0.01f);
            // 0.35 s after `setShake`, the viewport rect is back to the full (0,0,1,1).
            Ctx.mInstance.mTickMgr.advance(0.25f, TickMode.eTM_Update);
            Assert.Equal(0f, camera.rect.xMin);
            Assert.Equal(0f, camera.rect.yMin);
            Assert.Equal(1f, camera.rect.width, 4);
            Assert.Equal(1f, camera.rect.height, 4);

            camera.orthographicSize = 20;
            Ctx.mInstance.mLightServer_GB = GameBox.Framework.ServiceCenter.GetService<GameBox.Service.GiantLightServer.IGiantLightServer>();
            // A network disconnect resets the camera's orthographic size from 20 back to 14. The
            // light server service has to be set on `Ctx` before this call.
            new NetEventHandle().Disconnect();
            Assert.Equal(14f, camera.orthographicSize);
        }

        [Fact]
        public void Effects_LoadTheirTableViewAndFollowTheEntity()
        {
            LinkEffect effect = new LinkEffect();
            effect.setLinkedEntity(new BoomPlane());
            effect.setTableId(2);
            effect.init();
            // Two frames let the effect's table-defined view ("Shield") finish loading before the
            // transform checks.
            FrameLoop.runFrames(2, 0.02f);
            GameObject go = GameObject.Find("Shield(Clone)");
            effect.setRotate(Quaternion.Euler(0, 0, 90));
            effect.setPos(new Vector3(1, 1, 0));
            Assert.Equal(1f, go.transform.localPosition.x, 4);
            // With the entity at y 1, the view sits at y 2.5 and keeps x at 1.
            Assert.Equal(2.5f, go.transform.localPosition.y, 4);
            Assert.Equal(90f, go.transform.localEulerAngles.z, 3);

            effect.deleteObject();
            Assert.Null(effect.getLinkedEntity());
            // Deleting clears the link and moves the view to x = -10000.
            Assert.Equal(-10000f, go.transform.position.x);
        }

        [Fact]
        public void BulletFlockRender_GoesUnderTheParentRenderAndHides()
        {
            BoomPlane plane = new BoomPlane();
            plane.setThisId(3);
            plane.setPrefabPath("World/Model/BoomPlane.prefab");
            BoomPlaneRender parent = new BoomPlaneRender(plane);
            parent.init();
            FlyBulletFlockRender flock = new FlyBulletFlockRender(plane);
            flock.init();
            // The flock view is named after the plane's id 3.
            GameObject flockGo = GameObject.Find("Bullet Team 3");
            flock.attachToParentNode(parent);
            // Attaching puts the flock under the parent render's `BoomPlane(Clone)`, which is
            // itself at the scene root.
            Assert.Equal("BoomPlane(Clone)", flockGo.transform.parent.name);
            Assert.Null(flockGo.transform.parent.parent);
            flock.hide();
            Assert.False(flock.IsVisible());
            flock.show();
            Assert.True(flockGo.activeSelf);
            flock.onDestroy();
            parent.onDestroy();
        }

        [Fact]
        public void MeteStone_RegistersShowsItsSpriteAndIsPooled()
        {
            MeteStone stone = new MeteStone();
            stone.mMeteIndex = 1;
            stone.setThisId(9);
            stone.init();
            Assert.Same(stone, Ctx.mInstance.mMeteStoneMgr.getEntityByThisId(9));
            Assert.Equal(1, Ctx.mInstance.mMeteStoneMgr.getEntityCount());
            // Mete index 1 maps to sprite "ball_1" in the asset path data; the view named
            // "MeteStone 9-1" shows that sprite.
            Assert.Equal("ball_1", Ctx.mInstance.mPlayerData.mAssertPathData.meteAssetMap.value(1).spriteName);
            SpriteRenderer sprite = GameObject.Find("MeteStone 9-1").GetComponent<SpriteRenderer>();
            Assert.Equal("ball_1", sprite.sprite.name);

            stone.deleteObject();
            Assert.Equal(0, Ctx.mInstance.mMeteStoneMgr.getEntityCount());
            // Deleting unregisters the stone and disables its renderer, leaving the object in
            // place.
            Assert.False(sprite.enabled);
        }

        [Fact]
        public void MeteStone_OfflineGetsColliderFromStoneTableAndBody()
        {
            // A static switch selects the offline path. `finally` turns it back off so later tests
            // in the collection see the default.
            MacroDef.DEBUG_NOTNET = true;
            try
            {
                MeteStone stone = new MeteStone();
                stone.mMeteIndex = 2;
                stone.setThisId(10);
                stone.init();
                GameObject go = GameObject.Find("MeteStone 10-2");
                // Offline, the stone's view gets a collider of radius 2.5, a never-sleeping body
                // and the user-data component; deleting disables the collider.
                Assert.Equal(2.5f, go.GetComponent<CircleCollider2D>().radius);
                Assert.Equal(RigidbodySleepMode2D.NeverSleep, go.GetComponent<Rigidbody2D>().sleepMode);
                Assert.NotNull(go.GetComponent<AuxMeteStoneUserData>());
                stone.deleteObject();
                Assert.False(go.GetComponent<CircleCollider2D>().enabled);
            }
            finally
            {
                MacroDef.DEBUG_NOTNET = false;
            }
        }

        [Fact]
        public void HeroData_PlanePosComesFromTheFormation()
        {
            PlayerMain hero = new PlayerMain();
            hero.init();
            EntityMgrBase children = hero.mPlayerSplitMerge.mPlayerChildMgr;
            children.addEntity(new PlayerOtherChild());
            // With one child, the plane position is still the origin; with three children it is
            // 0.5 away from it.
            Assert.Equal(Vector2.zero, Ctx.mInstance.mPlayerData.mHeroData.getPlanePos());
            children.addEntity(new PlayerOtherChild());
            children.addEntity(new PlayerOtherChild());
            Assert.Equal(0.5f, Ctx.mInstance.mPlayerData.mHeroData.getPlanePos().magnitude, 2);
        }

        [Fact]
        public void TwoDTerrain_LoadsTheSceneBackgroundOnce()
        {
            // Scene config 1001 must be loaded before the terrain can find its background.
            Ctx.mInstance.mSceneSys.reloadSceneConfig(1001u);
            MTwoDTerrainRender terrain = new MTwoDTerrainRender();
            terrain.init();
            terrain.load();
            FrameLoop.runFrames(2, 0.02f);
            GameObject bg = terrain.selfGo;
            Assert.NotNull(bg);
            terrain.load();
            FrameLoop.runFrames(2, 0.02f);
            // A second `load` keeps the same background object and does not create another one.
            Assert.Same(bg, terrain.selfGo);
        }
    }
}
