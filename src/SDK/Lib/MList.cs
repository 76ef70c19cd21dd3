/*
 * Wraps a List<T> behind several aliases that forward to the same list: Add/add/push,
 * Remove/remove, RemoveAt/removeAt, Count/length and Clear/clear/dispose. list() hands out the
 * inner List itself. Out-of-range indexes throw just as List does.
 */
using System;
using System.Collections.Generic;

namespace SDK.Lib
{
    /// <summary>
    /// 列表，包装 List
    /// </summary>
    public class MList<T>
    {
        protected List<T> mList;

        public MList()
        {
            mList = new List<T>();
        }

        /// <summary>
        /// Calling either setter changes nothing, so Contains and IndexOf stay linear scans and Add
        /// simply appends.
        /// </summary>
        public void setIsSpeedUpFind(bool value) { }
        public void setIsOpKeepSort(bool value) { }

        public List<T> list() { return mList; }
        public T this[int index] { get { return mList[index]; } }
        public T get(int index) { return mList[index]; }

        public void Add(T item) { mList.Add(item); }
        public void add(T item) { mList.Add(item); }
        public void push(T item) { mList.Add(item); }
        public void Insert(int index, T item) { mList.Insert(index, item); }

        public bool Remove(T item) { return mList.Remove(item); }
        public bool remove(T item) { return mList.Remove(item); }
        public void RemoveAt(int index) { mList.RemoveAt(index); }
        public void removeAt(int index) { mList.RemoveAt(index); }

        public bool Contains(T item) { return mList.Contains(item); }
        public int IndexOf(T item) { return mList.IndexOf(item); }
        /// <summary>
        /// Count is a method here, not a property, so callers must write Count().
        /// </summary>
        public int Count() { return mList.Count; }
        public int length() { return mList.Count; }

        public void Clear() { mList.Clear(); }
        public void clear() { mList.Clear(); }
        public void Sort(Comparison<T> comparer) { mList.Sort(comparer); }
        /// <summary>
        /// dispose only empties the list, and the MList can still be used afterwards.
        /// </summary>
        public void dispose() { mList.Clear(); }
    }
}
