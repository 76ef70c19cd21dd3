/*
 * A thin wrapper over Queue<T>. Dequeue on an empty queue throws InvalidOperationException as
 * Queue does, so check Count() first.
 */
using System.Collections.Generic;

namespace SDK.Lib
{
    /// <summary>
    /// 队列，包装 Queue
    /// </summary>
    public class MQueue<T>
    {
        protected Queue<T> mQueue;

        public MQueue()
        {
            mQueue = new Queue<T>();
        }

        public void Enqueue(T item) { mQueue.Enqueue(item); }
        public T Dequeue() { return mQueue.Dequeue(); }
        public int Count() { return mQueue.Count; }
        public void Clear() { mQueue.Clear(); }
    }
}
