// Stand-in for Unity's Header: an inspector label.
namespace UnityEngine
{
    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}
