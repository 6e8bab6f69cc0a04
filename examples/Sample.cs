/*
 * Keeps a count set by the constructor and cleared by the finalizer. Check sums 0 to a−1 only when
 * a and b are positive, and returns that sum only above 10: a=5 gives 10, so 0.
 */
using System;

namespace Demo
{
    public class Sample
    {
        private int count;

        public Sample(int start)
        {
            count = start;
        }

        // 判定
        public int Check(int a, int b)
        {
            int total = 0;
            if (a > 0 && b > 0)
            {
                for (int i = 0; i < a; i++)
                {
                    total += i;
                }
            }
            return total > 10 ? total : 0;
        }

        public int Count
        {
            get { return count; }
        }

        public int Twice(int x) => x * 2;

        ~Sample()
        {
            count = 0;
        }
    }
}
