// Stand-in for the Unity engine: the UI texts and images, and scene loading.
using System.Linq;

namespace UnityEngine.UI {

    public class Text : Component {

        public string text;
    }

    public class RawImage : Component {

        public Texture texture;
    }
}

namespace UnityEngine.SceneManagement {

    public static class SceneManager {

        /// <summary>
        /// Loads at once: all but the kept objects go, the scene's builder runs, then the new
        /// objects wake.
        /// </summary>
        public static void LoadScene(string sceneName) {

            foreach (GameObject o in Engine.objects.Where(o => !o.kept).ToList()) Engine.Kill(o);
            Engine.scenes[sceneName]();
            Engine.Awaken();
        }
    }
}
