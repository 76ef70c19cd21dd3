/*
 * Singleton owning one ServerWorld. init runs preInit, which creates the world, then execInit,
 * which initialises it, so that order is required. postInit and addEventHandle follow but do
 * nothing. dispose runs the mirrored steps, disposing the world only when it exists and nulling it
 * so a second dispose skips it, then calls the base dispose.
 */
namespace Game.Server
{
	public class Server : SDK.Lib.Singleton<Server>, SDK.Lib.IMyDispose
	{
        public ServerWorld mServerWorld;

        public Server()
        {
        }

        protected void preInit()
        {
            mServerWorld = new ServerWorld();
        }

        protected void execInit()
        {
            mServerWorld.init();
        }

        protected void postInit()
        {
        }

        public void init()
        {
            preInit();
            execInit();
            postInit();
            addEventHandle();
        }

        protected void preDispose()
        {
        }

        protected void execDispose()
        {
            if (mServerWorld != null)
            {
                mServerWorld.dispose();
                mServerWorld = null;
            }
        }

        protected void postDispose()
        {
        }

        public override void dispose()
        {
            preDispose();
            execDispose();
            postDispose();
            base.dispose();
        }

        protected void addEventHandle()
        {
        }

        public void onUpdate()
        {
        }
    }
}
