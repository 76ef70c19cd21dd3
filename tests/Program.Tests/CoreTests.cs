/*
 * Unit tests for the SDK.Lib core services: the object pool, the buffer factories, the keyed list,
 * the profiler, the function objects, the tick manager and the timers. Each test starts from a
 * fresh Ctx that the constructor creates and initialises. It then calls the service directly, with
 * no server or frame loop. Tick-driven pieces are advanced by hand through mTickMgr.advance with
 * an explicit delta and TickMode. The small Ticked and StrItem types give the tick manager and the
 * string-id factory objects whose calls can be logged or matched.
 */
using System;
using System.Collections.Generic;
using SDK.Lib;
using Xunit;

namespace Program.Tests
{
    [Collection("Ctx")]
    public class CoreTests
    {
        public CoreTests()
        {
            // xUnit builds a new instance for every test, so each test gets its own Ctx and no
            // pooled or ticked objects from an earlier test.
            Ctx.mInstance = new Ctx();
            Ctx.mInstance.init();
        }

        /// <summary>
        /// Logs each tick as name:mode into the shared list, so the tests can check tick order and
        /// which TickMode reached it; mOnTick runs inside the tick.
        /// </summary>
        class Ticked : ITickedObject
        {
            public string mName; public List<string> mLog; public Action mOnTick;
            public Ticked(string name, List<string> log) { mName = name; mLog = log; }
            public void setClientDispose(bool isDispose) { }
            public bool isClientDispose() { return false; }
            public void onTick(float delta, TickMode tickMode) { mLog.Add(mName + ":" + tickMode); if (mOnTick != null) mOnTick(); }
        }

        /// <summary>
        /// getBufferUniqueId returns "item", the same key the factory test passes, so the deleted
        /// object goes back into the pool that newObject reads.
        /// </summary>
        class StrItem : IStrIdRecycle
        {
            public bool mUsePool;
            public void putInPool() { }
            public void getFromPool() { }
            public void setIsUsePool(bool value) { mUsePool = value; }
            public bool isUsePool() { return mUsePool; }
            public void dispose() { }
            public string getBufferUniqueId() { return "item"; }
        }

        static List<string> captureLog(Action action)
        {
            List<string> lines = new List<string>();
            UnityEngine.Application.LogCallback onLog = (text, stackTrace, type) => lines.Add(text);
            UnityEngine.Application.logMessageReceived += onLog;
            // The handler is removed in finally, so a throwing action leaves no listener on the
            // global log event for later tests.
            try { action(); }
            finally { UnityEngine.Application.logMessageReceived -= onLog; }
            return lines;
        }

        [Fact]
        public void PoolSys_ReusesObjectAndResetsItOnTakeOut()
        {
            SoundParam first = Ctx.mInstance.mPoolSys.newObject<SoundParam>();
            first.mPath = "Sound/a.mp3";
            Ctx.mInstance.mPoolSys.deleteObj(first);
            // With first back in the pool, the next request takes it out again rather than
            // building a new object.
            SoundParam second = Ctx.mInstance.mPoolSys.newObject<SoundParam>();
            Assert.Same(first, second);
            Assert.Equal(string.Empty, second.mPath);   // getFromPool ran on take-out
            // The pool is empty again, so a third request builds a fresh object.
            Assert.NotSame(second, Ctx.mInstance.mPoolSys.newObject<SoundParam>());
        }

        [Fact]
        public void BufferObjectFactories_HandOutAndTakeBack()
        {
            SoundParam num = NumIdBufferObjectFactory.newObject<SoundParam>(BufferType.eBT_SoundParam);
            NumIdBufferObjectFactory.deleteObject(num);
            Assert.Same(num, NumIdBufferObjectFactory.newObject<SoundParam>(BufferType.eBT_SoundParam));
            // The one pooled SoundParam was handed out again, so the pool for that type is empty.
            Assert.Null(NumIdBufferObjectFactory.getObject(BufferType.eBT_SoundParam));

            StrItem str = StrIdBufferObjectFactory.newObject<StrItem>("item");
            StrIdBufferObjectFactory.deleteObject(str);
            Assert.Same(str, StrIdBufferObjectFactory.newObject<StrItem>("item"));
        }

        [Fact]
        public void MKeyIndexList_KeepsMapAndOrderInStep()
        {
            MKeyIndexList<uint, string> list = new MKeyIndexList<uint, string>();
            list.add(1, "a");
            list.add(2, "b");
            // A second add with key 2 is ignored: the list keeps "b" and gets no third entry.
            list.add(2, "dup");
            // addToFirst puts "c" in front of the items already in order, giving c, a, b.
            list.addToFirst(3, "c");
            Assert.Equal(new[] { "c", "a", "b" }, list.getList().list().ToArray());
            // Removing by key takes the entry out of both the map and the ordered list, as the two
            // following checks show.
            Assert.Equal("b", list.getAndRemoveByKey(2));
            Assert.False(list.ContainsKey(2));
            Assert.Null(list.value(2));
            Assert.Equal(new[] { "c", "a" }, list.getList().list().ToArray());
            Assert.Equal("a", list.get(1));
        }

        [Fact]
        public void MProfiler_ReportsNestedBlocksThroughLog()
        {
            MProfiler profiler = new MProfiler();
            List<string> lines = captureLog(() =>
            {
                profiler.wipe();                    // nothing entered yet
                // A report before profiling is switched on is still expected to write through the
                // log.
                profiler.report();
                profiler.toggleIsStartProfile();
                profiler.enter("Frame");
                profiler.enter("Tick");
                System.Threading.Thread.Sleep(20);
                profiler.exit("Tick");
                profiler.exit("Frame");
                profiler.report();
            });
            // Nodes with children are written with a leading "+" and the leaf Tick with "-".
            Assert.Contains(lines, l => l.Contains("+Root"));
            Assert.Contains(lines, l => l.Contains("+Frame") && l.Contains("eLogProfile]"));
            string tick = lines.Find(l => l.Contains("-Tick"));
            // Splitting on ']' from "-Tick" onwards gives the name and then the percentage and
            // time columns, in the order the next two checks rely on.
            string[] cols = tick.Substring(tick.IndexOf("-Tick")).Split(']');
            Assert.Equal(cols[1], cols[2]);         // a leaf's Self% is its Total%
            Assert.Equal(cols[4], cols[5]);         // and its self ms its total ms
            // Assert.Throws matches the exact type, so a mismatched exit must throw
            // System.Exception itself, not a subclass.
            Assert.Throws<Exception>(() => { profiler.enter("A"); profiler.exit("B"); });
        }

        [Fact]
        public void CallFuncObjectFixParam_ClearDropsHandler()
        {
            int calls = 0;
            CallFuncObjectFixParam func = new CallFuncObjectFixParam();
            // The first argument is left null, so the handler carries no owner object.
            func.setPThisAndHandle(null, (param, eventId) => ++calls, null, 5);
            func.call();
            func.clear();
            Assert.False(func.isValid());
            func.call();
            // Only the call made before clear reached the handler.
            Assert.Equal(1, calls);
        }

        [Fact]
        public void TickMgr_AdvancesInPriorityOrderUntilRemoved()
        {
            List<string> log = new List<string>();
            Ticked low = new Ticked("low", log), high = new Ticked("high", log);
            Ctx.mInstance.mTickMgr.addTick(low, 1.0f);
            Ctx.mInstance.mTickMgr.addTick(high, 5.0f);
            Ctx.mInstance.mTickMgr.advance(0.1f, TickMode.eTM_LateUpdate);
            // The object added with 5.0 ticks before the one with 1.0, and the mode passed to
            // advance reaches onTick unchanged.
            Assert.Equal(new[] { "high:eTM_LateUpdate", "low:eTM_LateUpdate" }, log);

            log.Clear();
            Ctx.mInstance.mTickMgr.removeTick(high);
            Ctx.mInstance.mTickMgr.advance(0.1f, TickMode.eTM_Update);
            Assert.Equal(new[] { "low:eTM_Update" }, log);
        }

        [Fact]
        public void TickMgr_RemovalDuringTickSkipsTheRemovedObject()
        {
            List<string> log = new List<string>();
            Ticked first = new Ticked("first", log), second = new Ticked("second", log);
            // The first object's tick removes the second one during the same pass.
            first.mOnTick = () => Ctx.mInstance.mTickMgr.removeTick(second);
            Ctx.mInstance.mTickMgr.addTick(first, 2.0f);
            Ctx.mInstance.mTickMgr.addTick(second, 1.0f);
            Ctx.mInstance.mTickMgr.advance(0.1f, TickMode.eTM_Update);
            Ctx.mInstance.mTickMgr.advance(0.1f, TickMode.eTM_Update);
            // The second object never ticks, neither in the pass where it is removed nor in the
            // next one.
            Assert.Equal(new[] { "first:eTM_Update", "first:eTM_Update" }, log);
        }

        [Fact]
        public void Timers_FireAfterIntervalAndLoop()
        {
            int once = 0, loop = 0;
            TimerItemBase timer = new TimerItemBase();
            timer.mInternal = 1.0f;
            timer.mTotalTime = 1.0f;
            timer.setFuncObject((t, id) => ++once);
            timer.startTimer();
            TimerItemBase looping = new TimerItemBase();
            looping.mInternal = 0.5f;
            looping.mIsInfineLoop = true;
            looping.setFuncObject((t, id) => ++loop);
            // The timers are not handed to mTickMgr here; advance reaches them only because
            // startTimer was called.
            looping.startTimer();

            Ctx.mInstance.mTickMgr.advance(0.6f, TickMode.eTM_Update);
            Ctx.mInstance.mTickMgr.advance(0.6f, TickMode.eTM_LateUpdate);   // timers run on Update only
            Assert.Equal(0, once);
            // After 0.6 s on Update the 0.5 s loop has fired once and the 1 s timer not yet; the
            // LateUpdate step adds no time.
            Assert.Equal(1, loop);
            Ctx.mInstance.mTickMgr.advance(0.5f, TickMode.eTM_Update);
            Ctx.mInstance.mTickMgr.advance(0.5f, TickMode.eTM_Update);
            Assert.Equal(1, once);
            // With 1.6 s in total, the one-shot fired once at 1.1, and the loop fired at 0.6, 1.1
            // and 1.6, which is 3 times.
            Assert.Equal(3, loop);
            looping.stopTimer();
            Ctx.mInstance.mTickMgr.advance(0.5f, TickMode.eTM_Update);
            // stopTimer stops the loop, so another 0.5 s leaves the count at 3.
            Assert.Equal(3, loop);
        }

        [Fact]
        public void DaoJiShiTimer_CountsDownToZeroThenStops()
        {
            DaoJiShiTimer timer = new DaoJiShiTimer();
            List<float> left = new List<float>();
            timer.setTotalTime(1.0f);
            timer.mInternal = 0.4f;
            timer.setFuncObject((t, id) => left.Add(timer.getLeftRunTime()));
            timer.startTimer();
            for (int i = 0; i < 6; ++i)
            {
                Ctx.mInstance.mTickMgr.advance(0.25f, TickMode.eTM_Update);
            }
            // Six steps of 0.25 s run to 1.5 s. The callback fires at 0.5 s with 0.5 left and at
            // 1.0 s with 0 left. The countdown is then over, so the last two steps fire nothing.
            Assert.Equal(new[] { 0.5f, 0.0f }, left);
        }
    }
}
