// Stand-in for the running host's scene generator and its open scene.
using System.Collections.Generic;

namespace dSPACE.Visualization3DLib
{
    public class Visualization_SceneGenerator
    {
        #region Scene

        /// <summary>
        /// One object of the open scene.
        /// </summary>
        public class SceneObject
        {
            public string Id;
            public string Name;
            public string Geometry;
            public float[] Position;
            public float[] Rotation;
        }

        // The one open scene that every instance sees, as the running host holds it; null when
        // no scene is loaded.
        public static string CurrentSceneName = null;
        public static List<SceneObject> Objects = new List<SceneObject>();
        #endregion

        public void GetCurrentScenename(ref string name)
        {
            name = CurrentSceneName;
        }

        /// <summary>
        /// Writes an empty id when the scene has no object of that name.
        /// </summary>
        public void GetObjectIdByName(string name, ref string id)
        {
            SceneObject found = Objects.Find(sceneObject => sceneObject.Name == name);
            id = found == null ? "" : found.Id;
        }

        /// <summary>
        /// The last argument is not used by the stand-in.
        /// </summary>
        public void AddObjectToScene(string name, string geometry, float[] position, float[] rotation, int flags)
        {
            SceneObject sceneObject = new SceneObject();
            sceneObject.Id = (Objects.Count + 1).ToString();
            sceneObject.Name = name;
            sceneObject.Geometry = geometry;
            sceneObject.Position = (float[])position.Clone();
            sceneObject.Rotation = (float[])rotation.Clone();
            Objects.Add(sceneObject);
        }

        public void ReplaceGeometry(string id, string geometry)
        {
            Objects.Find(sceneObject => sceneObject.Id == id).Geometry = geometry;
        }
    }
}
