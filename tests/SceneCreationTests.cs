using System;
using System.IO;

using dSPACE.Common.MessageHandler;
using dSPACE.Messages;
using dSPACE.MotionDesk.SceneCraetionPlugin.Messages;
using dSPACE.Visualization3DLib;
using Xunit;

namespace SceneCreationTests
{
    /// <summary>
    /// One class, so tests sharing MessageManager, the console and the scene run one at a time.
    /// </summary>
    public class SceneCreationTests
    {
        #region Start and settings

        [Fact]
        public void InitializeReportsPluginInitializedAndSetValueAcceptsSettings()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            SceneCreation.SceneCreation plugin = new SceneCreation.SceneCreation();

            // Initialize submits a message that renders as main module, sub module and message
            // code, here 31.10.1.
            plugin.Initialize();

            Assert.Contains("SceneCreation 31.10.1 SEV_INFORMATION", output.ToString());
            // A name the plug-in has no use for still returns true.
            Assert.True(plugin.SetValue("Any", "Value"));
        }
        #endregion

        #region Messages

        [Fact]
        public void MessageInGroupIsIndentedUnderItsHead()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);

            MessageManager.Instance.OpenMessageGroup(new IDS_INFORMATION("Group"));
            // Only this submit writes the group's head, with no indent, followed by Inside at two
            // spaces, because the stub writes a head lazily and indents by the number of open
            // groups.
            MessageManager.Instance.Submit(new IDS_INFORMATION("Inside"));
            MessageManager.Instance.CloseLastMessageGroup();
            MessageManager.Instance.Submit(new IDS_ERROR("After"));

            // Code 4 marks information and code 5 marks errors, and each message's text follows
            // the colon as its one parameter.
            Assert.Equal(
                "SceneCreation 31.10.4 SEV_INFORMATION: Group" + Environment.NewLine +
                "  SceneCreation 31.10.4 SEV_INFORMATION: Inside" + Environment.NewLine +
                "SceneCreation 31.10.5 SEV_ERROR: After" + Environment.NewLine,
                output.ToString());
        }

        [Fact]
        public void EmptyGroupsWriteNothingAndDisposeClosesOpenGroups()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);

            // A group that never receives a message never has its head written.
            MessageManager.Instance.OpenMessageGroup(new IDS_INFORMATION("Empty"));
            MessageManager.Instance.CloseLastMessageGroup();
            // Closing when no group is open is expected to write nothing and not throw.
            MessageManager.Instance.CloseLastMessageGroup();
            Assert.Equal("", output.ToString());

            MessageManager.Instance.OpenMessageGroup(new IDS_INFORMATION("Outer"));
            MessageManager.Instance.OpenMessageGroup(new IDS_INFORMATION("Inner"));
            // Dispose has to close both open groups, or the message below would be preceded by the
            // Outer and Inner heads and indented four spaces.
            MessageManager.Instance.Dispose();
            MessageManager.Instance.Submit(new IDS_ROAD_NOT_ADDED_TO_SCENE());

            // This message has no parameters, so the line ends without a colon.
            Assert.Equal("SceneCreation 31.10.6 SEV_INFORMATION" + Environment.NewLine, output.ToString());
        }
        #endregion

        #region Create

        [Fact]
        public void CreateAddsRoadThenSwapsItsGeometry()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(folder, "Town.xml"), "");
            File.WriteAllText(Path.Combine(folder, "Village.xml"), "");
            // The stub configuration reads the customer objects folder from this setting.
            Environment.SetEnvironmentVariable("HOST_CUSTOMER_OBJECTS", "/objects");
            Visualization_SceneGenerator.CurrentSceneName = "Demo";
            Visualization_SceneGenerator.Objects.Clear();
            SceneCreation.SceneCreation plugin = new SceneCreation.SceneCreation();
            plugin.Initialize();
            StringWriter output = new StringWriter();
            Console.SetOut(output);

            Assert.True(plugin.Create(Path.Combine(folder, "Town.xml")));

            Visualization_SceneGenerator.SceneObject road = Assert.Single(Visualization_SceneGenerator.Objects);
            Assert.Equal("ASM_Road", road.Name);
            // The path is built from the folder, then "$" plus the file name without its
            // extension, then that name with ".dae", joined with backslashes: Town.xml gives
            // /objects\$Town\Town.dae.
            Assert.Equal(@"/objects\$Town\Town.dae", road.Geometry);
            Assert.Equal(new float[] { 0, 0, 0 }, road.Position);
            Assert.Equal(new float[] { 0, 0, 0 }, road.Rotation);
            Assert.Contains("SceneCreation 31.10.4 SEV_INFORMATION: Road Geometry has been added to Demo Scene", output.ToString());

            // Moving the road shows that the second Create keeps the existing object and replaces
            // only its geometry.
            road.Position = new float[] { 1, 2, 3 };
            Assert.True(plugin.Create(Path.Combine(folder, "Village.xml")));

            Assert.Same(road, Assert.Single(Visualization_SceneGenerator.Objects));
            Assert.Equal(@"/objects\$Village\Village.dae", road.Geometry);
            Assert.Equal(new float[] { 1, 2, 3 }, road.Position);

            // A network file with no extension still gets its ".dae" geometry.
            File.WriteAllText(Path.Combine(folder, "City"), "");
            Assert.True(plugin.Create(Path.Combine(folder, "City")));
            Assert.Equal(@"/objects\$City\City.dae", road.Geometry);
        }

        [Fact]
        public void CreateWithMissingFileOrNoSceneAddsNothing()
        {
            // The path points into a fresh folder, but the file is not written yet, so it is
            // missing.
            string town = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Town.xml");
            Visualization_SceneGenerator.CurrentSceneName = "Demo";
            Visualization_SceneGenerator.Objects.Clear();
            SceneCreation.SceneCreation plugin = new SceneCreation.SceneCreation();
            plugin.Initialize();
            StringWriter output = new StringWriter();
            Console.SetOut(output);

            // A missing file fails with no message and no object, even while a scene is loaded.
            Assert.False(plugin.Create(town));
            Assert.Equal("", output.ToString());
            Assert.Empty(Visualization_SceneGenerator.Objects);

            File.WriteAllText(town, "");
            Visualization_SceneGenerator.CurrentSceneName = null;

            // With the file present but no scene loaded, Create reports an error and adds nothing.
            Assert.False(plugin.Create(town));
            Assert.Contains("SceneCreation 31.10.5 SEV_ERROR: No Scene Loaded in MotionDesk", output.ToString());
            Assert.Empty(Visualization_SceneGenerator.Objects);
        }
        #endregion
    }
}
