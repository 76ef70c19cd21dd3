/*
 * Runs the program entry point for 60 frames against a throwaway data folder and checks that it
 * builds a new Ctx and drives it each frame. A Probe component placed in the scene beforehand
 * joins the tick manager and starts a repeating timer in its Start. Its static counters then show
 * that Update ticks, LateUpdate ticks and timer calls reach parts added after the start.
 */
using System;
using System.IO;
using SDK.Lib;
using UnityEngine;
using UnityEngine.Internal;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Shares the Ctx collection so xUnit does not run it in parallel with other tests that replace
    /// Ctx.mInstance or drive FrameLoop.
    /// </summary>
    [Collection("Ctx")]
    public class StartTests
    {
        class TickCounter : ITickedObject
        {
            public int mUpdates, mLateUpdates;
            public void setClientDispose(bool isDispose) { }
            public bool isClientDispose() { return false; }
            public void onTick(float delta, TickMode tickMode)
            {
                if (tickMode == TickMode.eTM_Update) mUpdates++;
                if (tickMode == TickMode.eTM_LateUpdate) mLateUpdates++;
            }
        }

        // A component of the scene that joins Ctx's ticks and timers once the start has made Ctx, as a game part does.
        class Probe : MonoBehaviour
        {
            /// <summary>
            /// Static so the test can reset and read the counts without a reference to the
            /// component; both are reset before each run.
            /// </summary>
            public static TickCounter sTicks;
            public static int sTimerCalls;

            void Start()
            {
                Ctx.mInstance.mTickMgr.addTick(sTicks);
                TimerItemBase timer = new TimerItemBase();
                // Sixty frames covering 2 s with a 0.31 s interval give floor(2 / 0.31) = 6 calls,
                // the count checked at the end.
                timer.mInternal = 0.31f;
                timer.mIsInfineLoop = true;
                timer.setFuncObject((t, id) => sTimerCalls++);
                timer.startTimer();
            }
        }

        [Fact]
        public void Player_StartsCtxAndTicksItEveryFrame()
        {
            FrameLoop.reset();
            Ctx before = Ctx.mInstance;
            Probe.sTicks = new TickCounter();
            Probe.sTimerCalls = 0;
            new GameObject("probe").AddComponent<Probe>();
            string data = Path.Combine(Path.GetTempPath(), "start-test-" + Guid.NewGuid().ToString("N"));
            try
            {
                Assert.Equal(0, Player.Main(new string[] { "--frames", "60", "--data", data }));
            }
            finally
            {
                Directory.Delete(data, true);
            }
            Assert.NotNull(Ctx.mInstance);
            Assert.NotSame(before, Ctx.mInstance);
            Assert.Equal(60, Probe.sTicks.mUpdates);
            Assert.Equal(60, Probe.sTicks.mLateUpdates);
            Assert.Equal(6, Probe.sTimerCalls);     // 2 s of frames, one call each 0.31 s
            Assert.Empty(FrameLoop.exceptions);
        }
    }
}
