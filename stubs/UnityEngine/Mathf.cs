// Stand-in for UnityEngine.Mathf and UnityEngine.Random.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Abs(float f)
        {
            return System.Math.Abs(f);
        }

        public static int Max(int a, int b)
        {
            return System.Math.Max(a, b);
        }
    }

    public static class Random
    {
        static readonly System.Random s_Random = new System.Random();

        // The max is exclusive for ints.
        public static int Range(int min, int max)
        {
            return s_Random.Next(min, max);
        }
    }
}
