/*
 * Makes string ids by adding a rising counter to a fixed prefix; the counter is raised before use,
 * so prefix "item" with base 0 gives "item1", then "item2".
 */
namespace SDK.Lib
{
    /// <summary>
    /// 生成唯一字符串 Id：前缀加数字
    /// </summary>
    public class UniqueStrIdGen
    {
        protected string mPrefix;
        protected uint mCurId;

        public UniqueStrIdGen(string prefix, uint baseId)
        {
            mPrefix = prefix;
            mCurId = baseId;
        }

        public string genNewStrId()
        {
            ++mCurId;
            // genStrIdById builds the same text for any given number without moving the counter.
            return genStrIdById(mCurId);
        }

        public string genStrIdById(uint id)
        {
            return mPrefix + id;
        }
    }
}
