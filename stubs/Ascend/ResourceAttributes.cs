// Stand-in for Ascend.NET's Ascend.Resources attributes. Each takes a resource key; with no resource
// table of its own, the stand-in shows the key itself as the text.
using System.ComponentModel;

namespace Ascend.Resources
{
    public sealed class ResourceCategoryAttribute : CategoryAttribute
    {
        public ResourceCategoryAttribute(string key) : base(key) { }
    }

    public sealed class ResourceDisplayNameAttribute : DisplayNameAttribute
    {
        public ResourceDisplayNameAttribute(string key) : base(key) { }
    }

    public sealed class ResourceDescriptionAttribute : DescriptionAttribute
    {
        public ResourceDescriptionAttribute(string key) : base(key) { }
    }
}
