// Stand-in for HelixToolkit.Wpf.SharpDX.Model: a scene as the Assimp importer hands it back.
using HelixToolkit.Wpf.SharpDX.Model.Scene;

namespace HelixToolkit.Wpf.SharpDX.Model
{
    public class HelixToolkitScene
    {
        public HelixToolkitScene(SceneNode root)
        {
            Root = root;
        }

        public SceneNode Root { get; }
    }
}
