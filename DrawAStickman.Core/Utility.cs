namespace DrawAStickman.Core
{
    /// <summary>
    /// Positions given as offsets against the screen's center or far edges
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Offsets are in screen units; on a 1280-wide screen CenterByX(-100) is 540 and
        /// Right(-100) is 1180.
        /// </summary>
        public static float CenterByX(float x)
        {
            return Screen.Width / 2f + x;
        }

        public static float CenterByY(float y)
        {
            return Screen.Height / 2f + y;
        }

        public static float Right(float x)
        {
            return Screen.Width + x;
        }

        public static float Bottom(float y)
        {
            return Screen.Height + y;
        }
    }
}
