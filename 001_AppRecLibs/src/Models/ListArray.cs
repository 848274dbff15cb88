/*
 * Keeps an ordered list of four-value tuples looked up by their first value, and lets one entry's
 * last value be replaced in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AppRec.Libs.Models
{
    public sealed class ListArray<TKey, TValue, TDesc, TData>
    {
        private List<Tuple<TKey, TValue, TDesc, TData>> Tuples { get; }

        public ListArray()
        {
            Tuples = new List<Tuple<TKey, TValue, TDesc, TData>>();
        }

        public void Add(TKey key, TValue value, TDesc desc, TData data)
        {
            var tuple = new Tuple<TKey, TValue, TDesc, TData>(key, value, desc, data);
            Tuples.Add(tuple);
        }

        public void UpdateData(TKey key, TData data)
        {
            try
            {
                // A missing key leaves tuple null, so the next steps throw and the catch leaves
                // the list unchanged. With duplicate keys only the first is replaced.
                var tuple = Tuples.FirstOrDefault(x => x.Item1.Equals(key));
                var index = Tuples.IndexOf(tuple);
                var newTuple = Tuple.Create(tuple.Item1, tuple.Item2, tuple.Item3, data);

                Tuples.Remove(tuple);
                // Removing and then inserting at the saved index keeps the entry's position.
                Tuples.Insert(index, newTuple);
            }
            catch { }
        }

        public void Clear()
        {
            Tuples.Clear();
        }

        /// <summary>
        /// Exposing the list enumerator lets foreach work on this type.
        /// </summary>
        public List<Tuple<TKey,TValue,TDesc,TData>>.Enumerator GetEnumerator()
        {
            return Tuples.GetEnumerator();
        }

        public Tuple<TKey, TValue, TDesc, TData> First(Func<Tuple<TKey, TValue, TDesc, TData>, bool> func = null)
        {
            if (func != null)
                return Tuples.FirstOrDefault(func);
            return Tuples.FirstOrDefault();
        }

        /// <summary>
        /// Disposes every second value that is a Fragment; the tuples themselves stay in the list.
        /// </summary>
        public void Dispose()
        {
            foreach (var tuple in Tuples)
            {
                try
                {
                    (tuple.Item2 as AndroidX.Fragment.App.Fragment)?.Dispose();
                }
                catch { }
            }
        }
    }
}
