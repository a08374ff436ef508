// Stand-in for the game engine's UI module (UnityEngine.UI): a label only keeps its text.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
