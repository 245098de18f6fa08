/*
 * Runs Start on a tool from Setup in a new temp folder for a 2 by 6 tile grid, then checks the
 * tile file names, where the camera ends and the map size.
 */
using System.IO;
using System.Linq;
using Xunit;

public class MiniMapTests
{
    [Fact]
    public void StartWritesOneTilePerRowAndColumnAndMeasuresTheMap()
    {
        UnityEngine.Application.dataPath = Directory.CreateTempSubdirectory().FullName;
        // Tiles 10 wide and 30 high; Size 2 gives 2 * Traw = 2 rows and 2 * Tcow = 6 columns.
        _Tool_MiniMap tool = Program.Setup(new[] { "2", "1", "3", "1,5,100", "11,5,70", "61,0,10" });

        tool.Start();

        string[] expected = { "0_0.png", "0_1.png", "0_2.png", "0_3.png", "0_4.png", "0_5.png", "1_0.png", "1_1.png", "1_2.png", "1_3.png", "1_4.png", "1_5.png" };
        // The names are sorted first, since GetFiles returns them in no fixed order.
        Assert.Equal(expected, Directory.GetFiles(UnityEngine.Application.dataPath + tool.filePath).Select(Path.GetFileName).Order());
        UnityEngine.Vector3 camera = tool.cameraMap.transform.position;
        Assert.Equal((56f, 105f, 55f), (camera.x, camera.y, camera.z));
        Assert.Equal((60f, 90f), (tool.mapWide, tool.mapHeight));
    }
}
