using System;
using System.IO;


using dSPACE.LibraryConfigurationProvider;
using SceneGeneratorPluginInterface;
using dSPACE.MotionDesk.Automation;
using dSPACE.MotionDesk.Automation.Classes;
using dSPACE.MotionDesk.SceneCraetionPlugin.Messages;
using dSPACE.Messages;

namespace SceneCreation
{

    /// <summary>
    /// Plugin entry point the host calls to place a road network's geometry into the open scene,
    /// either adding it or replacing the existing road object.
    /// </summary>
    public class SceneCreation : ISceneGeneratorPlugin
    {
        /// <summary>
        /// Created in Initialize, so Create must not run before Initialize or this is still null.
        /// </summary>
        private dSPACE.Visualization3DLib.Visualization_SceneGenerator m_IVS_SceneGenerator;
        private IMoActiveProject mActiveProject;
        private string generatedRoadobjID = "";


        // create the road as object in scene
        #region ISceneGeneratorPlugin Members

        //namespace "SceneGeneratorPluginInterface" is provided with MotionDesk to access functions like create etc..

        public bool Create(string networkXmlfile)
        {
            // A missing input file returns false with no message; no loaded scene returns false
            // after its error message.
            if (!File.Exists(networkXmlfile))
            {
                return false;
            }
         
            // Getting the current loaded scene name
            string currentLoadedSceneName = "";
            // The name is reported back only through the ref argument; the empty-string start
            // value is not what the null check below tests.
            m_IVS_SceneGenerator.GetCurrentScenename(ref currentLoadedSceneName);

            // Only a null name counts as "no scene"; an empty name passes on and the road is still
            // added.
            if (currentLoadedSceneName == null)
            {
                MessageManager.Instance.Submit(new IDS_ERROR("No Scene Loaded in MotionDesk"));
                return false;

            }
            else
            {
                // New Instance for LibraryConfigurationProvider 
                LibraryConfigurationProvider objLibraryConfigurationProvider = new LibraryConfigurationProvider();

                // Getting the CustomerObjects location as a string
                string customerObjectLocation = objLibraryConfigurationProvider.CustomerObjectsLocation;     

                // Assinging the filepath to "generated" Name and changing the extension to "*.dae"
                string generated = Path.ChangeExtension(networkXmlfile, ".dae");

                // The folder name comes from the input file name, e.g. "C:\net\Town.xml" gives
                // "Town", and the geometry path becomes "<location>\$Town\Town.dae".
                string dynEnvFile = Path.GetFileNameWithoutExtension(generated);


                // Plain concatenation, so the location string is expected to have no trailing
                // backslash.
                generated = customerObjectLocation + @"\$"+ dynEnvFile +@"\" + Path.GetFileName(generated);

                // New roads are placed at the scene origin with no rotation.
                float[] position = new float[3];
                position[0] = 0;
                position[1] = 0;
                position[2] = 0;

                float[] rotation = new float[3];
                rotation[0] = 0;
                rotation[1] = 0;
                rotation[2] = 0;
                // This field keeps its value between calls, so it is only reset if the lookup
                // writes to it.
                m_IVS_SceneGenerator.GetObjectIdByName("ASM_Road", ref generatedRoadobjID);
                // No object named "ASM_Road" means the road is added; otherwise only its geometry
                // is swapped, keeping the object's placement.
                if (string.IsNullOrEmpty(generatedRoadobjID))
                {
                    m_IVS_SceneGenerator.AddObjectToScene("ASM_Road", generated, position, rotation, 0);
                }
                else
                {
                    m_IVS_SceneGenerator.ReplaceGeometry(generatedRoadobjID, generated);
                }

                MessageManager.Instance.Submit(new IDS_INFORMATION("Road Geometry has been added to " + currentLoadedSceneName + " Scene"));
                
            }
            return true;
        }

        public void Initialize()
        {
            MessageManager.Instance.Submit(new IDS_PLUGIN_INITIALIZED());
            m_IVS_SceneGenerator = new dSPACE.Visualization3DLib.Visualization_SceneGenerator();
        }
        /// <summary>
        /// Every setting is accepted and ignored.
        /// </summary>
        public bool SetValue(string name, string value)
        {
            return true;
        }

        #endregion
    }
}   
