using System;

using dSPACE.Visualization3DLib;
using SceneGeneratorPluginInterface;

namespace Host
{
    /// <summary>
    /// Does the host's part: arguments "name=value" go to SetValue, every other one is a network
    /// file for Create; the scene's objects are printed at the end.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // Unset means no scene is loaded.
            Visualization_SceneGenerator.CurrentSceneName = Environment.GetEnvironmentVariable("HOST_SCENE");

            ISceneGeneratorPlugin plugin = new SceneCreation.SceneCreation();
            plugin.Initialize();

            foreach (string arg in args)
            {
                int equals = arg.IndexOf('=');
                if (equals > 0)
                {
                    Console.WriteLine("SetValue " + arg + ": " + plugin.SetValue(arg.Substring(0, equals), arg.Substring(equals + 1)));
                }
                else
                {
                    Console.WriteLine("Create " + arg + ": " + plugin.Create(arg));
                }
            }

            foreach (Visualization_SceneGenerator.SceneObject sceneObject in Visualization_SceneGenerator.Objects)
            {
                Console.WriteLine(sceneObject.Id + " " + sceneObject.Name + " " + sceneObject.Geometry
                    + " position " + string.Join(",", sceneObject.Position) + " rotation " + string.Join(",", sceneObject.Rotation));
            }
        }
    }
}
