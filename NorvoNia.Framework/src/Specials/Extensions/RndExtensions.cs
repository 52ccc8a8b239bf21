using System;

namespace NorvoNia.Specials.Extensions
{
    public static class RndExtensions
    {
        private static readonly Random Rnd = new Random();

        /// <summary>
        /// A random integer from min up to, not including, max; used for native view ids.
        /// </summary>
        public static int CreateRandom(int min, int max)
        {
            lock (Rnd)
            {
                return Rnd.Next(min, max);
            }
        }
    }
}
