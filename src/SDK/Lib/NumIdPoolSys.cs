/*
 * Int-keyed version of the per-key object pool.
 */
namespace SDK.Lib
{
    public class NumIdPoolSys : IdPoolSys<int>
    {
        public NumIdPoolSys()
        {
        }
    }
}
