// Stand-in for Unity's Random.
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }
}
