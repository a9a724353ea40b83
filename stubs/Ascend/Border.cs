// Stand-in for Ascend.NET's Ascend.Border: the width in pixels of each of the four sides.
namespace Ascend
{
    public struct Border
    {
        private readonly int _left, _top, _right, _bottom;

        public Border(int all)
        {
            _left = _top = _right = _bottom = all;
        }

        public int Left { get { return _left; } }
        public int Top { get { return _top; } }
        public int Right { get { return _right; } }
        public int Bottom { get { return _bottom; } }

        public static bool operator ==(Border a, Border b)
        {
            return a._left == b._left && a._top == b._top && a._right == b._right && a._bottom == b._bottom;
        }

        public static bool operator !=(Border a, Border b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Border && this == (Border)obj;
        }

        public override int GetHashCode()
        {
            return _left ^ (_top << 8) ^ (_right << 16) ^ (_bottom << 24);
        }
    }
}
