// Stand-in for Ascend.NET's Ascend.BorderColor: the colour of each of the four sides.
using System.Drawing;

namespace Ascend
{
    public struct BorderColor
    {
        private readonly Color _left, _top, _right, _bottom;

        public BorderColor(Color all)
        {
            _left = _top = _right = _bottom = all;
        }

        public Color Left { get { return _left; } }
        public Color Top { get { return _top; } }
        public Color Right { get { return _right; } }
        public Color Bottom { get { return _bottom; } }

        public static bool operator ==(BorderColor a, BorderColor b)
        {
            return a._left == b._left && a._top == b._top && a._right == b._right && a._bottom == b._bottom;
        }

        public static bool operator !=(BorderColor a, BorderColor b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is BorderColor && this == (BorderColor)obj;
        }

        public override int GetHashCode()
        {
            return _left.GetHashCode() ^ _top.GetHashCode() ^ _right.GetHashCode() ^ _bottom.GetHashCode();
        }
    }
}
