// Unity stand-in.
namespace UnityEngine
{
    public class HeaderAttribute : System.Attribute
    {
        /// <summary>
        /// Drops the header text, unlike Unity, which stores it in header.
        /// </summary>
        public HeaderAttribute(string header)
        {
        }
    }
}
