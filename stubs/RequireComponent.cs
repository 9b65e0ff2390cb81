// Unity stand-in.
namespace UnityEngine
{
    public class RequireComponent : System.Attribute
    {
        internal System.Type type;

        public RequireComponent(System.Type requiredComponent)
        {
            type = requiredComponent;
        }
    }
}
