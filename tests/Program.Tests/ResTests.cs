/*
 * Exercises the resource layer against a throwaway folder: loaders for prefabs, materials,
 * shaders, atlases, bundles and sounds; the shared resource counts behind them; the first-install
 * cache wipe; and the web auto-update. The constructor points `Application.dataFolder` at a fresh
 * temp directory and saves the global paths and version. `Dispose` restores those globals and
 * deletes the folder, so each test starts from the same state. Most tests call
 * `startWithTestAssets` first, which builds a new `Ctx` and writes small text assets. The update
 * tests go through `runUpdate`, which serves `mWebFiles` over HTTP and pumps frames until the
 * update ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using SDK.Lib;
using UnityEngine;
using UnityEngine.Internal;
using Xunit;

namespace Program.Tests
{
    using static TestUtil;

    /// <summary>
    /// Joins the "Ctx" collection so xUnit never runs these tests alongside the other collection
    /// members; they all replace the static `Ctx.mInstance` and the global paths.
    /// </summary>
    [Collection("Ctx")]
    public class ResTests : IDisposable
    {
        /// <summary>
        /// Temp root for this test, plus the resource root, data folder and app version captured
        /// before the test so `Dispose` can put them back.
        /// </summary>
        string mDir, mOldRoot, mOldData, mOldVersion;
        /// <summary>
        /// Listener started by `runUpdate`; it is null in tests that never update.
        /// </summary>
        HttpListener mHttp;
        /// <summary>
        /// Relative file name to content served by the fake web server; update tests fill it before
        /// calling `runUpdate`.
        /// </summary>
        Dictionary<string, string> mWebFiles = new Dictionary<string, string>();

        public ResTests()
        {
            // A GUID suffix keeps each test instance in its own folder, so the recursive delete in
            // `Dispose` only removes this test's files.
            mDir = Path.Combine(Path.GetTempPath(), "res-test-" + Guid.NewGuid().ToString("N"));
            mOldRoot = Resources.rootPath;
            mOldData = Application.dataFolder;
            mOldVersion = Application.version;
            Application.dataFolder = Path.Combine(mDir, "data");
            // Clears any web resource URL left in PlayerPrefs so the update code does not reuse an
            // address from an earlier run.
            PlayerPrefs.DeleteKey(VersionSys.WebResUrlKey);
            FrameLoop.reset();
        }

        public void Dispose()
        {
            // Stops the web server first so its port is released before the next test can start
            // another one.
            if (mHttp != null) mHttp.Close();
            PlayerPrefs.DeleteKey(VersionSys.WebResUrlKey);
            Resources.rootPath = mOldRoot;
            Application.dataFolder = mOldData;
            Application.version = mOldVersion;
            FrameLoop.reset();
            // Deletes recursively, including everything `write` and the update code put under the
            // temp root.
            Directory.Delete(mDir, true);
        }

        /// <summary>
        /// Builds and initialises a new `Ctx`, replacing whatever a previous test or an earlier
        /// `start` call left in the static instance.
        /// </summary>
        void start()
        {
            Ctx.mInstance = new Ctx();
            Ctx.mInstance.init();
        }

        // Ctx 用仓库的 Assets/Resources 启动后，资源改从测试目录读
        void startWithTestAssets()
        {
            // `start` must run before the root is changed, and `write` must run after it, because
            // `write` resolves paths against the current `Resources.rootPath`.
            start();
            Resources.rootPath = Path.Combine(mDir, "Assets", "Resources");
            // Prefab in the text form the loader reads. The sync test expects `BG/Ok` to be a
            // `RectTransform` and `Tips` (marked with `!`) to start inactive.
            write("UI/Test/Panel.prefab", "# test view\n. : RectTransform\nBG/Ok: RectTransform\n!Tips\n");
            write("Mat/Plane.mat", "");
            // The start shader collection lists one shader name, and `Zone.shader` declares that
            // same name, so the collection can resolve it.
            write("Shader/StartShaderCollect.shadervariants", "My/Sprites/DangerZoneEffect\n");
            write("Shader/Zone.shader", "Shader \"My/Sprites/DangerZoneEffect\" { }\n");
            // Atlas text lists sprite names one per line; the tests look up `man` and `woman`, and
            // `child` is absent.
            write("Atlas/Common.asset", "man\nwoman\n");
            write("Sound/Click.ogg", "");
            write("Bundle/Texts/a.txt", "hello");
            // Writes the bytes 1 and 2, which the bundle test reads back through `getBytes`.
            write("Bundle/Texts/b.bytes", "\u0001\u0002");
        }

        /// <summary>
        /// Creates any missing directories, then overwrites the file, so the same path can be
        /// written twice (the late-file test relies on this).
        /// </summary>
        void write(string path, string text)
        {
            string file = Path.Combine(Resources.rootPath, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
        }

        [Fact]
        public void SyncLoads_GiveEachKindOfAsset_AndUnloadReleasesIt()
        {
            // Each block below loads one asset kind synchronously, checks the result, unloads, and
            // then checks that the matching manager no longer holds the path.
            startWithTestAssets();
            int calls = 0;
            AuxPrefabLoader prefab = new AuxPrefabLoader();
            prefab.syncLoad("UI/Test/Panel.prefab", (d, id) => calls++);
            GameObject go = prefab.getGameObject();
            Assert.True(prefab.hasSuccessIns());
            // The callback has run once by the time `syncLoad` returns, so sync loads notify
            // without any frame being pumped.
            Assert.Equal(1, calls);
            Assert.Equal("Panel(Clone)", go.name);
            Assert.IsType<RectTransform>(go.transform.Find("BG/Ok"));
            Assert.False(go.transform.Find("Tips").gameObject.activeSelf);
            prefab.unload();
            // Unity-style null comparison: unloading destroys the instance, and the destroyed
            // object then compares equal to null.
            Assert.True(go == null);
            Assert.Null(Ctx.mInstance.mResLoadMgr.getResource("UI/Test/Panel.prefab"));

            AuxMaterialLoader mat = new AuxMaterialLoader();
            mat.syncLoad("Mat/Plane.mat");
            Assert.Equal("Plane", mat.getMaterial().name);
            mat.unload();
            Assert.Null(Ctx.mInstance.mMatMgr.getRes("Mat/Plane.mat"));

            Ctx.mInstance.mShaderCollectSys.loadStartShaders();
            Assert.Equal("My/Sprites/DangerZoneEffect", Ctx.mInstance.mShaderCollectSys.getDangerZoneEffectShader().name);
            // Loading the start shaders also warms up the variant collection. The collection is
            // fetched from the load manager by its path constant.
            Assert.True(((ShaderVariantCollection)Ctx.mInstance.mResLoadMgr.getResource(ShaderCollectPath.StartShaderCollect).getObject("")).isWarmedUp);

            AuxUnityAtlasLoader atlas = new AuxUnityAtlasLoader();
            atlas.syncLoad("Atlas/Common.asset");
            Assert.Equal("man", atlas.getSprite("man").name);
            Assert.Null(atlas.getSprite("child"));
            ImageItem image = atlas.getImage("woman");
            // Releasing the only image drops the atlas from the atlas manager before `unload` is
            // called. Contrast this with the two-loader test further down.
            atlas.unloadImage(image, null);
            Assert.Null(Ctx.mInstance.mAtlasMgr.getRes("Atlas/Common.asset"));
            atlas.unload();

            AuxAssetBundleLoader bundle = new AuxAssetBundleLoader();
            bundle.syncLoad("Bundle/Texts", null);
            bundle.syncLoad("Bundle/Texts", (d, id) => calls++);     // 已加载的再次通知，包还在
            Assert.Equal(2, calls);
            // Both files in the folder count as bundle items. `getBytes` below takes the name
            // without its extension.
            Assert.Equal(2, bundle.getAssetBundlesItemCount());
            Assert.Equal("hello", bundle.getText("a.txt"));
            Assert.Equal(new byte[] { 1, 2 }, bundle.getBytes("b"));
            bundle.dispose();
            Assert.Null(Ctx.mInstance.mResLoadMgr.getResource("Bundle/Texts"));

            AuxMusicLoader music = new AuxMusicLoader();
            music.syncLoad("Sound/Click.ogg");
            Assert.Equal("Click", music.getAudioClip().name);
            // The instanced clip is a separate object from the shared clip, so changes to one do
            // not reach the other loader's audio.
            Assert.NotSame(music.getAudioClip(), music.getInsAudioClip());
            music.unload();
            Assert.Null(Ctx.mInstance.mMusicResMgr.getRes("Sound/Click.ogg"));
            Assert.Null(Ctx.mInstance.mResLoadMgr.getResource("Sound/Click.ogg"));
        }

        [Fact]
        public void AsyncLoads_CompleteThroughTheFrameLoop_AndShareOneResource()
        {
            // All four loads are queued before any frame runs. Both material loaders ask for the
            // same path.
            startWithTestAssets();
            AuxPrefabLoader prefab = new AuxPrefabLoader();
            AuxMaterialLoader mat = new AuxMaterialLoader();
            AuxMaterialLoader mat2 = new AuxMaterialLoader();
            AuxUnityAtlasLoader atlas = new AuxUnityAtlasLoader();
            int calls = 0;
            prefab.asyncLoad("UI/Test/Panel.prefab", (d, id) => calls++);
            mat.asyncLoad("Mat/Plane.mat", (d, id) => calls++);
            mat2.asyncLoad("Mat/Plane.mat", (d, id) => calls++);
            atlas.asyncLoad("Atlas/Common.asset", (d, id) => calls++);
            // Async loads cannot end inside `asyncLoad` itself; they finish only when frames are
            // pumped by `runUntil`.
            Assert.False(prefab.hasLoadEnd() || mat.hasLoadEnd());
            Assert.Null(atlas.getSprite("man"));                    // 图集还在加载
            Assert.True(runUntil(() => calls == 4));
            Assert.Equal("man", atlas.getSprite("man").name);
            Assert.True(prefab.hasSuccessIns() && prefab.getGameObject().activeInHierarchy);
            // Both material loaders get the same object, backed by one entry in the load manager.
            Assert.Same(mat.getMaterial(), mat2.getMaterial());
            mat.unload();
            // The resource survives the first unload because the second loader still references
            // it; the reference count only reaches zero after `mat2.unload`.
            Assert.NotNull(Ctx.mInstance.mResLoadMgr.getResource("Mat/Plane.mat"));
            mat2.unload();
            Assert.Null(Ctx.mInstance.mResLoadMgr.getResource("Mat/Plane.mat"));
        }

        [Fact]
        public void LuaLoads_CallTheLuaFunctionWithItsTable()
        {
            startWithTestAssets();
            using (LuaInterface.LuaState lua = new LuaInterface.LuaState())
            {
                // The Lua handler counts its calls in `n` and records the loader it was given, so
                // the asserts can check both the call count and the argument.
                LuaInterface.LuaTable t = (LuaInterface.LuaTable)lua.DoString("local t = { n = 0 } function t.onLoaded(self, loader) self.n = self.n + 1 self.loader = loader end return t")[0];
                LuaInterface.LuaFunction f = (LuaInterface.LuaFunction)t["onLoaded"];
                AuxPrefabLoader prefab = new AuxPrefabLoader();
                prefab.syncLoad("UI/Test/Panel.prefab", t, f);
                // The sync load has already called the Lua function with the table as `self` and
                // the loader as its argument.
                Assert.Same(prefab, t["loader"]);
                AuxMusicLoader music = new AuxMusicLoader();
                music.asyncLoad("Sound/Click.ogg", t, f);
                // `n` reaches 2 only after the async music load completes during frame pumping;
                // the prefab call accounts for the first increment.
                Assert.True(runUntil(() => Convert.ToInt32(t["n"]) == 2));
                Assert.Same(music, t["loader"]);
                Assert.True(music.hasSuccessLoaded());
            }
        }

        [Fact]
        public void AtlasLoader_UnloadAfterUnloadImage_KeepsTheOtherLoadersAtlas()
        {
            startWithTestAssets();
            AuxUnityAtlasLoader first = new AuxUnityAtlasLoader();
            AuxUnityAtlasLoader second = new AuxUnityAtlasLoader();
            first.syncLoad("Atlas/Common.asset");
            second.syncLoad("Atlas/Common.asset");
            // The first loader releases its image and then unloads. The atlas must stay in the
            // manager because the second loader still holds it.
            first.unloadImage(first.getImage("man"), null);
            first.unload();
            Assert.NotNull(Ctx.mInstance.mAtlasMgr.getRes("Atlas/Common.asset"));
            Assert.Equal("woman", second.getSprite("woman").name);
        }

        [Fact]
        public void MissingPath_EndsFailed_WithItsEvent()
        {
            startWithTestAssets();
            List<AuxLoaderBase> ended = new List<AuxLoaderBase>();
            AuxMaterialLoader mat = new AuxMaterialLoader();
            // Both failure callbacks receive the loader itself as their data, which is why they
            // can cast `d` to `AuxLoaderBase`.
            mat.syncLoad("Mat/None.mat", (d, id) => ended.Add((AuxLoaderBase)d));
            AuxPrefabLoader prefab = new AuxPrefabLoader();
            prefab.asyncLoad("UI/None.prefab", (d, id) => ended.Add((AuxLoaderBase)d));
            // The sync material failure is already recorded; the loop waits for the async prefab
            // failure to arrive during frame pumping.
            Assert.True(runUntil(() => ended.Count == 2));
            Assert.True(mat.hasFailed() && prefab.hasFailed());
            Assert.Null(prefab.getGameObject());
            mat.unload();
            prefab.unload();
            // Unloading a failed loader leaves no entry behind in the material manager or in the
            // load manager.
            Assert.Null(Ctx.mInstance.mMatMgr.getRes("Mat/None.mat"));
            Assert.Null(Ctx.mInstance.mResLoadMgr.getResource("Mat/None.mat"));
            Assert.Null(Ctx.mInstance.mResLoadMgr.getResource("UI/None.prefab"));
        }

        [Fact]
        public void FailedLoad_ReleasesItsReferenceOnce_UnloadKeepsTheNextLoadersResource()
        {
            startWithTestAssets();
            AuxMaterialLoader mat = new AuxMaterialLoader();
            // Both files are absent at this point, so these two loaders fail.
            mat.syncLoad("Mat/Late.mat");
            AuxShaderLoader shader = new AuxShaderLoader();
            shader.syncLoad("Shader/Late.shadervariants");
            Assert.True(mat.hasFailed() && shader.hasFailed());
            write("Mat/Late.mat", "");                                // 文件后来才有，另一个加载器加载成功
            write("Shader/Late.shadervariants", "");
            // These loaders are never kept; their successful loads leave the resources held in the
            // managers.
            new AuxMaterialLoader().syncLoad("Mat/Late.mat");
            new AuxShaderLoader().syncLoad("Shader/Late.shadervariants");
            // The loaders that failed earlier must not release a reference a second time. If they
            // did, the resources now held by the later loaders would vanish and the asserts below
            // would see null.
            mat.unload();
            shader.unload();
            Assert.NotNull(Ctx.mInstance.mMatMgr.getRes("Mat/Late.mat"));
            Assert.NotNull(Ctx.mInstance.mShaderMgr.getRes("Shader/Late.shadervariants"));
        }

        [Fact]
        public void PreLoad_InstancesComeBackFromThePool()
        {
            // Uses the repository assets and not the test folder, because the scene prefab and its
            // pool come from there.
            start();
            List<GameObject> instances = new List<GameObject>();
            for (int i = 0; i < 30; ++i)
            {
                AuxScenePrefabLoader loader = AuxLoaderBase.newObject<AuxScenePrefabLoader>("World/Model/MeteStone.prefab");
                Assert.True(loader.hasSuccessIns());
                Assert.True(loader.getGameObject().activeSelf);
                // The render component's cached collider is the same object as the instance's
                // `CircleCollider2D`.
                Assert.Same(loader.getGameObject().GetComponent<CircleCollider2D>(), loader.getEntityRenderCom().m2DCircleCollider);
                instances.Add(loader.getGameObject());
            }
            // All 30 instances are distinct objects. The 31st request then comes back invalid, so
            // this prefab gives at most 30 instances here.
            Assert.Equal(30, new HashSet<GameObject>(instances).Count);
            Assert.True(AuxLoaderBase.newObject<AuxScenePrefabLoader>("World/Model/MeteStone.prefab").isInvalid());
        }

        [Fact]
        public void AutoClear_EmptiesPersistentFolderOnFirstStartOnly()
        {
            // Places a stale file under a subfolder of the persistent data path to detect whether
            // the first-start cleanup ran.
            string junk = Path.Combine(Application.persistentDataPath, "old", "cache.bytes");
            Directory.CreateDirectory(Path.GetDirectoryName(junk));
            File.WriteAllText(junk, "x");
            Application.version = "2.0";
            start();
            Assert.False(Directory.Exists(Path.GetDirectoryName(junk)));
            // After the wipe, the install flag file holds the current version string, here "2.0".
            Assert.Equal("2.0", File.ReadAllText(Path.Combine(Application.persistentDataPath, "InstallFlagFile.txt")));

            Directory.CreateDirectory(Path.GetDirectoryName(junk));
            File.WriteAllText(junk, "x");
            // Same version as the flag file, so the junk written again survives this start.
            start();
            Assert.True(File.Exists(junk));

            Application.version = "2.1";
            // A new version "2.1" no longer matches the flag, so the folder is cleared again.
            start();
            Assert.False(File.Exists(junk));
        }

        /// <summary>
        /// Runs one full auto-update and returns its error code, appending a progress line each
        /// time the file group reports progress. It restarts `Ctx`, so it can be called several
        /// times in one test.
        /// </summary>
        AutoUpdateErrorCode runUpdate(List<string> progress)
        {
            File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "Version_Mini.txt"), "1.0.0.100");
            File.WriteAllText(Path.Combine(Application.streamingAssetsPath, "Version_P.txt"), "Map/a.bytes|a.bytes|aaa1|3\nMap/b.bytes|b.bytes|bbb1|2\n");
            mHttp = serveWeb(mWebFiles);
            start();
            bool ended = false;
            // The end handler is registered right after `start` and before any frames run, so
            // `runUntil` cannot miss the end event.
            Ctx.mInstance.mAutoUpdateSys.getUpdateEndDispatch().addEventHandle(null, (d, id) => ended = true, 0, null, null, 0);
            FileGroup group = Ctx.mInstance.mAutoUpdateSys.getFileGroup();
            group.addProgressHandle(null, (d, id) => progress.Add(group.getProgress() + " " + group.getProgressDesc()));
            Assert.True(runUntil(() => ended));
            return Ctx.mInstance.mAutoUpdateSys.getAutoUpdateErrorCode();
        }

        [Fact]
        public void Update_DownloadsChangedFilesFromTheWeb_WithProgress()
        {
            // Against the local list, `a` changes version (aaa1 to aaa2), `b` is unchanged and `c`
            // is new, so only `a` and `c` are downloaded.
            mWebFiles["Version_Mini.txt"] = "1.0.1.200";
            mWebFiles["Version_P.txt"] = "Map/a.bytes|a.bytes|aaa2|1048576\nMap/b.bytes|b.bytes|bbb1|2\nMap/c.bytes|c.bytes|ccc1|524288\n";
            mWebFiles["a.bytes"] = "new a";
            mWebFiles["c.bytes"] = "new c";
            List<string> progress = new List<string>();
            // Progress 100 covers 1048576 + 524288 = 1572864 bytes, printed as 1.50M. `b.bytes` is
            // skipped, so it never appears in the persistent folder.
            Assert.Equal(AutoUpdateErrorCode.eErrorNo, runUpdate(progress));
            VersionSys versionSys = Ctx.mInstance.mVersionSys;
            Assert.Equal("1.0.1.200", versionSys.mMiniVer);
            Assert.True(versionSys.mIsNeedUpdateVerFile);
            Assert.False(versionSys.mIsNeedUpdateApp);
            Assert.Equal(2, progress.Count);
            Assert.Equal("100 1.50M/1.50M", progress[1]);
            Assert.Equal("new a", File.ReadAllText(Path.Combine(Application.persistentDataPath, "a.bytes")));
            Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "b.bytes")));
            Assert.Equal("aaa2", versionSys.getFileVer("Map/a.bytes"));
            Assert.Equal("1.0.1.200", versionSys.getVersionString());
            Assert.Equal("1.0.1 200", versionSys.getDetailVersionString());
        }

        [Fact]
        public void Update_FailedDownloads_GiveTheirErrorCodes()
        {
            mWebFiles["Version_Mini.txt"] = "1.0.1.200";
            mWebFiles["Version_P.txt"] = "Map/a.bytes|a.bytes|aaa2|3\n";
            List<string> progress = new List<string>();
            Assert.Equal(AutoUpdateErrorCode.eErrorDownloadWebResFailed, runUpdate(progress));
            Assert.Equal("1.0.0.100", Ctx.mInstance.mVersionSys.getVersionString());

            // The listener is closed before each rerun because `runUpdate` starts a new server.
            // Each file removed from `mWebFiles` moves the failure one step earlier, first to the
            // file list and then to the mini version.
            mHttp.Close();
            mWebFiles.Remove("Version_P.txt");
            Assert.Equal(AutoUpdateErrorCode.eErrorDownloadWebVersionPFailed, runUpdate(progress));

            mHttp.Close();
            mWebFiles.Clear();
            Assert.Equal(AutoUpdateErrorCode.eErrorDownloadWebVersionMiniFailed, runUpdate(progress));
        }
    }
}
