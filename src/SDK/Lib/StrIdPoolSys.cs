/*
 * String-keyed version of the per-key object pool.
 */
namespace SDK.Lib
{
    public class StrIdPoolSys : IdPoolSys<string>
    {
        public StrIdPoolSys()
        {
        }
    }
}
