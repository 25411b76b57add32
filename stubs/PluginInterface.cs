// Stand-in for the host's scene generator plug-in interface and automation types.
namespace SceneGeneratorPluginInterface
{
    /// <summary>
    /// What the host calls on a scene generator plug-in.
    /// </summary>
    public interface ISceneGeneratorPlugin
    {
        void Initialize();

        bool Create(string networkXmlfile);

        bool SetValue(string name, string value);
    }
}

namespace dSPACE.MotionDesk.Automation.Classes
{
    /// <summary>
    /// The host's active project; the plug-in uses none of its members.
    /// </summary>
    public interface IMoActiveProject
    {
    }
}
