// Stand-in for Ascend.NET's Ascend.CornerRadius: the radius in pixels of the rounded corners.
namespace Ascend
{
    public struct CornerRadius
    {
        private readonly int _all;

        public CornerRadius(int all)
        {
            _all = all;
        }

        public int All { get { return _all; } }
    }
}
