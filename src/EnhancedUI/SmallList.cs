// Stand-in for the EnhancedScroller plugin's SmallList<T>: a growable list over an array, with
// the members the program calls (Add, Clear, Count, the indexer).
using System;

namespace EnhancedUI
{
    public class SmallList<T>
    {
        private T[] data;

        public int Count = 0;

        public T this[int i]
        {
            get { return data[i]; }
            set { data[i] = value; }
        }

        public void Add(T item)
        {
            if (data == null || Count == data.Length)
            {
                Array.Resize(ref data, data == null ? 64 : data.Length * 2);
            }
            data[Count++] = item;
        }

        public void Clear()
        {
            if (data != null)
            {
                Array.Clear(data, 0, Count);
            }
            Count = 0;
        }
    }
}
