/*
 * Exposes a static flag that always reads true and ignores any value assigned to it.
 */
namespace vdScrollableControl
{
    public static class Dump
    {
        public static bool StartUp
        {
            get
            {
                return true;
            }
            set { }
        }
    }
}
