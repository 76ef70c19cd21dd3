/*
 * Declares a base class whose virtual run does nothing, so a subclass that does not override it
 * runs nothing.
 */
namespace UnitTest
{
    public class TestBase
    {
        public virtual void run()
        {
        }
    }
}
