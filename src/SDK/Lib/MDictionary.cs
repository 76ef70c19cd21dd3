/*
 * Wraps a Dictionary so that reading a missing key through the indexer or value() gives
 * default(TValue) instead of throwing. That default is null for reference types and 0 for numbers.
 * Every write, through the indexer, add or Add, overwrites any existing entry. getData and
 * GetEnumerator expose the inner dictionary itself, so callers can change it directly.
 */
using System.Collections.Generic;

namespace SDK.Lib
{
    /// <summary>
    /// 字典，包装 Dictionary；取不存在的键返回默认值
    /// </summary>
    public class MDictionary<TKey, TValue>
    {
        protected Dictionary<TKey, TValue> mData;

        public MDictionary()
        {
            mData = new Dictionary<TKey, TValue>();
        }

        public Dictionary<TKey, TValue> getData() { return mData; }

        public TValue this[TKey key]
        {
            get { return value(key); }
            set { mData[key] = value; }
        }

        public TValue value(TKey key)
        {
            TValue ret;
            // When the key is absent, TryGetValue leaves ret at default(TValue), and that value is
            // returned.
            mData.TryGetValue(key, out ret);
            return ret;
        }

        // 已有的键被覆盖
        public void add(TKey key, TValue value) { mData[key] = value; }
        public void Add(TKey key, TValue value) { mData[key] = value; }
        public bool remove(TKey key) { return mData.Remove(key); }
        public void clear() { mData.Clear(); }
        public bool ContainsKey(TKey key) { return mData.ContainsKey(key); }
        public bool TryGetValue(TKey key, out TValue value) { return mData.TryGetValue(key, out value); }
        public Dictionary<TKey, TValue>.Enumerator GetEnumerator() { return mData.GetEnumerator(); }
    }
}
