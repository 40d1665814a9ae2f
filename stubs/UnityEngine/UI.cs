/*
 * Stand-in for the Unity engine's UI (UnityEngine.UI): the text members that the game's scripts
 * call, and a button's click handler, which the host runs. Nothing is drawn.
 */
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
        public System.Action onClick;
    }
}
