// Stand-in for Unity's RequireComponent: the component added with the one that requires it.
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
