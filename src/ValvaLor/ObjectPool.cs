/*
 * Reuses items of T through two lists. Allocate moves the first free item to the in-use list,
 * creating mGrowSize new items when none are free. Release resets an in-use item and moves it
 * back. Items are reset both when created and when returned.
 */
using System.Collections.Generic;

namespace ValvaLor
{
    // 支持对象用完后按一定缩放还回
    public sealed class ObjectPool<T> where T : IObjectPoolItem, new()
    {
        private int                  mGrowSize = 20;
        private List<T>              mSpawned = new List<T>();
        private List<T>              mDespawned = new List<T>();

        public ObjectPool(int size)
        {
            DespawnNew(size);
        }

        public ObjectPool(int size, int grow)
        {
            mGrowSize = grow;

            DespawnNew(size);
        }

        private void DespawnInstance(T instance)
        {
            // Items not currently in use, such as ones released twice or not allocated from this
            // pool, are ignored.
            if (mSpawned.Contains(instance))
            {
                instance.Reset();
                mSpawned.Remove(instance);
                mDespawned.Add(instance);
            }
        }

        private T DespawnNew()
        {
            T target = new T();
            mDespawned.Add(target);
            target.Reset();
            return target;
        }

        private void DespawnNew(int n)
        {
            int count = n;
            // An n of zero or less creates nothing.
            while (count-- > 0)
            {
                DespawnNew();
            }
        }

        private T SpawnInstance()
        {
            T target = default(T);

            // With a grow size of zero or less, an empty free list makes Allocate return
            // default(T).
            if (mDespawned.Count == 0 && mGrowSize > 0)
            {
                // For new ObjectPool<T>(0) with the default grow of 20, the first Allocate creates
                // 20 items and hands one out, leaving Valid 19 and TotalCount 20, which ToString
                // shows as "Name,19/20".
                DespawnNew(mGrowSize);
            }

            if (mDespawned.Count > 0)
            {
                target = mDespawned[0];
                mDespawned.Remove(target);
                mSpawned.Add(target);
            }

            return target;
        }

        public T Allocate()
        {
            return SpawnInstance();
        }

        public void Release(T instance)
        {
            DespawnInstance(instance);
        }

        public int TotalCount
        {
            get
            {
                int count = 0;
                count += mDespawned.Count;
                count += mSpawned.Count;
                return count;
            }
        }

        // 可用对象
        public int Valid
        {
            get
            {
                return mDespawned.Count;
            }
        }

        public override string ToString()
        {
            return string.Format("{0},{1}/{2}", typeof(T).Name, Valid, TotalCount);
        }
    }
}
