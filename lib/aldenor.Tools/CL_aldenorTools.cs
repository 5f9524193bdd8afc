namespace aldenor.Tools
{
    /// <summary>The maker's numeric helpers, written from their callers (006).</summary>
    public static class CL_aldenorTools
    {
        /// <summary>The remainder of dX / dY with the sign of dX, as C's fmod (x - trunc(x / y) * y).</summary>
        public static double fmod(double dX, double dY)
        {
            return dX % dY;
        }
    }
}
