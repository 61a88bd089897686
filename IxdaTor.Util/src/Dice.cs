using System;
using System.Collections.Generic;
using System.Linq;

namespace IxdaTor.Util
{
    /// <summary>
    /// Random values from one shared generator.
    /// </summary>
    public static class Dice
    {
        private static readonly Random Random = new Random();

        /// <summary>
        /// True with the given probability, from 0 (never) to 1 (always).
        /// </summary>
        public static bool FlipCoin(double probability)
        {
            return NextDouble() < probability;
        }

        /// <summary>
        /// A value from <paramref name="minValue"/> up to <paramref name="maxValue"/>, which is
        /// included only when <paramref name="inclusive"/> is true.
        /// </summary>
        public static int Next(int minValue, int maxValue, bool inclusive = false)
        {
            lock (Random)
                return Random.Next(minValue, inclusive ? maxValue + 1 : maxValue);
        }

        /// <summary>
        /// A value between the two bounds, which may come in either order.
        /// </summary>
        public static float Next(float minValue, float maxValue)
        {
            return (float)Next((double)minValue, maxValue);
        }

        public static double Next(double minValue, double maxValue)
        {
            return minValue + (maxValue - minValue) * NextDouble();
        }

        public static double NextDouble()
        {
            lock (Random)
                return Random.NextDouble();
        }

        public static T PickRandom<T>(IEnumerable<T> items)
        {
            T[] array = items.ToArray();
            return array[Next(0, array.Length)];
        }
    }
}
