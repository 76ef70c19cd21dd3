/*
 * Runs the program for one frame through Player.Main, then checks what its audio code leaves in
 * the stub Wwise engine's records and in SoundMgr's playing entries. Those records are posted
 * events, states, RTPC values, registered objects, positions, loaded banks and listeners. Every
 * test calls startProgram first, which clears the frame loop, the engine's records and AudioInit's
 * static once-only flag, so each run starts from the same state. Names are turned into IDs with
 * the engine's own hash, so a name such as "Music" can be compared with what the code stored. Some
 * effects show right after AddComponent or SetActive, others only after one more
 * FrameLoop.runFrame, and each test asserts at that point.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using AudioStudio;
using SDK.Lib;
using UnityEngine;
using UnityEngine.Internal;
using UnityEngine.UI;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// xUnit runs tests in one collection one at a time, which these need because the engine
    /// records, Ctx.mInstance and the frame loop are all static and shared.
    /// </summary>
    [Collection("Ctx")]
    public class AudioTests
    {
        // Starts the program as the Player does (one frame), with the engine and AudioInit's once-only flag fresh.
        static void startProgram()
        {
            FrameLoop.reset();
            // Term runs before Main, so the run's own Init starts with no posted events, states or
            // banks left by an earlier test.
            AkSoundEngine.Term();
            // Without this reset, the run's AudioInit would be handled like the second instance in
            // the start-up test: it would log an error and load and post nothing.
            typeof(AudioInit).GetField("inited", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            // A fresh folder per run keeps runs from sharing data files, and the finally block
            // removes it even when the exit-code assert fails.
            string data = Path.Combine(Path.GetTempPath(), "audio-test-" + Guid.NewGuid().ToString("N"));
            try
            {
                Assert.Equal(0, Player.Main(new string[] { "--frames", "1", "--data", data }));
            }
            finally
            {
                Directory.Delete(data, true);
            }
        }

        static uint id(string name) { return AkSoundEngine.GetIDFromString(name); }
        /// <summary>
        /// Reads the global value, keyed with a null object as SetRTPCValue stores it when no
        /// object is given. It throws KeyNotFoundException if that RTPC was never set.
        /// </summary>
        static float rtpc(string name) { return AkSoundEngine.RTPCs[(null, id(name))]; }
        /// <summary>
        /// Throws if nothing was posted, so callers use it only after a post is expected.
        /// </summary>
        static AkPostedEvent last() { return AkSoundEngine.Posted[AkSoundEngine.Posted.Count - 1]; }

        [Fact]
        public void StartUp_InitsEngineOnceLoadsBanksPlaysLoginMusic()
        {
            startProgram();
            Assert.True(AkSoundEngine.IsInitialized());
            // Keys are sorted so the order in which the banks loaded does not matter.
            Assert.Equal(new[] { "Interface", "Music", "Voice" }, AkBankManager.LoadedBanks.Keys.OrderBy(k => k));
            // Start-up must post exactly one event, the login music.
            AkPostedEvent music = Assert.Single(AkSoundEngine.Posted);
            Assert.Equal("Music_Play", music.eventName);
            Assert.Same(AudioManager.Instance.GlobalSoundObject, music.gameObject);
            Assert.True(AkSoundEngine.Registered.ContainsKey(music.gameObject));
            Assert.Equal(id("Login"), AkSoundEngine.States[id("Music")]);

            // A second AudioInit appears only after the first run, and one more frame lets it
            // start.
            new GameObject("second").AddComponent<AudioInit>();
            FrameLoop.runFrame(0.02f);
            Assert.Contains(AkSoundEngine.Errors, e => e.StartsWith("Wwise shouldn't be initialized multiple times"));
            Assert.Single(AkSoundEngine.Posted);
            // Every bank count still being 1 shows the second AudioInit loaded nothing again.
            Assert.All(AkBankManager.LoadedBanks.Values, n => Assert.Equal(1, n));
            Assert.Empty(FrameLoop.exceptions);
        }

        [Fact]
        public void Settings_OnOffAndVolumesReachEngine()
        {
            startProgram();
            AudioSetting.SoundCtrl(false);
            // With sound off, setting 0.3 must leave the RTPC at 0. Turning sound back on then
            // applies the stored 0.3.
            AudioSetting.SetSoundVolume(0.3f);
            Assert.Equal(0f, rtpc("Sound_Volume"));
            AudioSetting.SoundCtrl(true);
            Assert.Equal(0.3f, rtpc("Sound_Volume"));
            AudioSetting.VoiceCtrl(false);
            Assert.Equal(0f, rtpc("Voice_Volume"));
            AudioSetting.SetMusicVolume(0.7f);
            Assert.Equal(0.7f, rtpc("Music_Volume"));
            // Music was at 0.7 just before, so the 0 shows that switching off overrides the stored
            // volume.
            AudioSetting.MusicCtrl(false);
            Assert.Equal(0f, rtpc("Music_Volume"));
        }

        [Fact]
        public void AudioGameObject_RegistersPositionsAndUnregisters()
        {
            startProgram();
            GameObject go = new GameObject("emitter");
            go.transform.position = new Vector3(1, 2, 3);
            go.AddComponent<AudioGameObject>();
            // Registration happens during AddComponent, under the object's name, before any frame
            // runs.
            Assert.Equal("emitter", AkSoundEngine.Registered[go]);
            Assert.Equal(new Vector3(1, 2, 3), AkSoundEngine.Positions[go].position);
            go.transform.position = new Vector3(4, 5, 6);
            FrameLoop.runFrame(0.02f);
            // The position is pushed again each frame, so the move to (4, 5, 6) shows only after
            // runFrame.
            Assert.Equal(new Vector3(4, 5, 6), AkSoundEngine.Positions[go].position);
            UnityEngine.Object.Destroy(go);
            // This is checked right after Destroy, with no frame run between, so unregistering
            // must happen during the Destroy call.
            Assert.False(AkSoundEngine.Registered.ContainsKey(go));
        }

        [Fact]
        public void Handlers_PostOnEnableAndDisable()
        {
            startProgram();
            GameObject go = new GameObject("handlers");
            EffectSound3D effect = go.AddComponent<EffectSound3D>();
            effect.param.audioEvent = new AudioEvent { ID = 11, name = "Fx" };
            effect.param.stop = true;
            SetState setState = go.AddComponent<SetState>();
            // With the Disable trigger, the state is not set while enabling (checked below as
            // absent) and is set only on disable.
            setState.States = new[] { new StateParam { trigger = TriggerState.Disable, state = new AudioStudio.State { ID = 21, groupID = 22 } } };
            SoundBanks banks = go.AddComponent<SoundBanks>();
            banks.banks = new[] { new SoundBankParam { bank = new Bank { name = "Battle" } } };
            // One frame lets the handlers run their enable side: event 11 is posted on go, and
            // Battle loads once.
            FrameLoop.runFrame(0.02f);
            Assert.Equal(11u, last().eventId);
            Assert.Same(go, last().gameObject);
            Assert.Equal(1, AkBankManager.LoadedBanks["Battle"]);
            Assert.False(AkSoundEngine.States.ContainsKey(22));

            go.AddComponent<AnimSound3D>().PlaySound("Foot");
            Assert.Equal("Foot", last().eventName);
            Assert.Same(go, last().gameObject);

            go.SetActive(false);
            AkPostedEvent fx = AkSoundEngine.Posted.First(p => p.eventId == 11);
            Assert.True(fx.stopped);
            // The test never sets 200 ms, so this fade comes from EffectSound3D's stop handling.
            Assert.Equal(200, fx.stopFadeMs);
            Assert.Equal(21u, AkSoundEngine.States[22]);
            // Battle had a count of 1, so unloading it on disable removes the name entirely.
            Assert.False(AkBankManager.LoadedBanks.ContainsKey("Battle"));

            // MenuSound tracks no position, yet its handlers still run
            GameObject menu = new GameObject("menu");
            MenuSound menuSound = menu.AddComponent<MenuSound>();
            menuSound.enableEvent = new AudioEvent { ID = 41 };
            menuSound.disableEvent = new AudioEvent { ID = 42 };
            FrameLoop.runFrame(0.02f);
            Assert.Equal(41u, last().eventId);
            // MenuSound posts on the shared global sound object rather than on its own object.
            Assert.Same(AudioManager.Instance.GlobalSoundObject, last().gameObject);
            menu.SetActive(false);
            Assert.Equal(42u, last().eventId);
            Assert.Empty(FrameLoop.exceptions);
        }

        [Fact]
        public void UiSounds_PostOnClickAndToggleOff()
        {
            startProgram();
            GameObject go = new GameObject("ui");
            Button button = go.AddComponent<Button>();
            go.AddComponent<ButtonSound>().audioEvent = new AudioEvent { ID = 31 };
            Toggle toggle = go.AddComponent<Toggle>();
            toggle.isOn = true;
            go.AddComponent<ToggleSound>().audioEvent = new AudioEvent { ID = 32 };
            FrameLoop.runFrame(0.02f);
            // onClick is invoked directly, with no pointer event, so only the listener ButtonSound
            // added is exercised.
            button.onClick.Invoke();
            Assert.Equal(31u, last().eventId);
            Assert.Same(AudioManager.Instance.GlobalSoundObject, last().gameObject);
            toggle.isOn = false;
            Assert.Equal(32u, last().eventId);
            // Turning the toggle on must post nothing, so ToggleSound sounds only when the toggle
            // turns off.
            int count = AkSoundEngine.Posted.Count;
            toggle.isOn = true;
            Assert.Equal(count, AkSoundEngine.Posted.Count);
        }

        [Fact]
        public void DefaultListener_ReachesEngineNextFrame()
        {
            startProgram();
            GameObject go = new GameObject("listener");
            go.AddComponent<DefaultAudioListener>();
            // The listener is not set during AddComponent and reaches the engine only after the
            // next frame.
            Assert.Empty(AkSoundEngine.DefaultListeners);
            FrameLoop.runFrame(0.02f);
            Assert.Equal(new[] { AkSoundEngine.GetAkGameObjectID(go) }, AkSoundEngine.DefaultListeners);
        }

        [Fact]
        public void ShareData_ShotSoundAndBackHallStopsBattleMusic()
        {
            startProgram();
            Ctx.mInstance.mShareData.setShotCD(2);
            Assert.Equal("Ball_Serve", last().eventName);
            Assert.Same(AudioManager.Instance.GlobalSoundObject, last().gameObject);
            // Battle music is put in play so notifyBackHall has an entry to stop, which leaves
            // mPlayingDic empty.
            Ctx.mInstance.mSoundMgr.play(0, "Sound/Music/Battle.mp3", 1.0f, 1, true, true);
            Ctx.mInstance.mShareData.notifyBackHall();
            Assert.Empty(Ctx.mInstance.mSoundMgr.mPlayingDic);
        }

        [Fact]
        public void GuideEndPlaysLoginMusicAndDisconnectStopsIt()
        {
            startProgram();
            SoundMgr sound = Ctx.mInstance.mSoundMgr;
            sound.play(0, "Sound/Music/Battle.mp3", 1.0f, 1, true, true);
            Ctx.mInstance.mBeginnerGuideSys.execGuide();
            // Ending the guide must leave exactly one entry, the login music, in place of the
            // battle music started above.
            SoundParam music = Assert.Single(sound.mPlayingDic.Keys);
            Assert.Equal("Sound/Music/Login.mp3", music.mPath);
            AudioSource source = music.mTrans.GetComponent<AudioSource>();
            Assert.True(source.isPlaying && source.loop);
            Assert.NotNull(source.clip);
            // The light server is taken from the service center and set on Ctx before Disconnect
            // is called.
            Ctx.mInstance.mLightServer_GB = GameBox.Framework.ServiceCenter.GetService<GameBox.Service.GiantLightServer.IGiantLightServer>();
            Ctx.mInstance.mNetEventHandle.Disconnect();
            Assert.False(source.isPlaying);
            Assert.Empty(sound.mPlayingDic);
        }

        [Fact]
        public void SoundMgr_MissingClipPlaysNothing()
        {
            startProgram();
            Ctx.mInstance.mSoundMgr.play(0, "Sound/Music/missing.mp3");
            // A path with no clip must add no playing entry and raise no exception in the frame
            // loop.
            Assert.Empty(Ctx.mInstance.mSoundMgr.mPlayingDic);
            Assert.Empty(FrameLoop.exceptions);
        }

        [Fact]
        public void UnresolvedEvent_PostsNothing()
        {
            startProgram();
            // An event with a name but no ID posts nothing and returns 0, leaving only the
            // start-up music in Posted.
            Assert.Equal(0u, new AudioEvent { name = "NoId" }.Post());
            Assert.Single(AkSoundEngine.Posted);
        }
    }
}
