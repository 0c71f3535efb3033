// Stand-in for Unity's UI package (UnityEngine.UI): the members that the game's scripts call.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color;

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }
    }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
        /// <summary>The button's own picture: the Image on its object.</summary>
        public Image image
        {
            get { return GetComponent<Image>(); }
        }
    }
}
