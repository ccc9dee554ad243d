// Stand-in for the Unity engine's UI: what a Text shows and which sprite an Image shows.
namespace UnityEngine.UI {
    public class Text : Component {
        public string text;
    }

    public class Image : Component {
        public Sprite sprite;
    }
}
