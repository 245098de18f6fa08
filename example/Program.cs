// Does the engine's part for src/_Tool_MiniMap.cs: the scene, the Inspector and the call to Start.
using System.Globalization;

public static class Program
{
    // Arguments: Size Traw Tcow, then CameraTl, CameraRb and MapRb, each as x,y,z.
    public static void Main(string[] args)
    {
        // Setup stands in for the Inspector and fills the fields that Start needs.
        _Tool_MiniMap tool = Program.Setup(args);
        tool.Start();
        // This is read after Start, so it gives the position where Start left the camera.
        UnityEngine.Vector3 camera = tool.cameraMap.transform.position;
        System.Console.WriteLine("Tiles in " + UnityEngine.Application.dataPath + tool.filePath);
        System.Console.WriteLine("Map " + tool.mapWide + " wide, " + tool.mapHeight + " high");
        System.Console.WriteLine("Last camera at " + camera.x + "," + camera.y + "," + camera.z);
    }

    public static _Tool_MiniMap Setup(string[] args)
    {
        _Tool_MiniMap tool = new _Tool_MiniMap();
        // Integers parse with the current culture, and fewer than six arguments throw
        // IndexOutOfRangeException in Setup.
        tool.Size = int.Parse(args[0]);
        tool.Traw = int.Parse(args[1]);
        tool.Tcow = int.Parse(args[2]);
        tool.CameraTl = Program.Marker(args[3]);
        tool.CameraRb = Program.Marker(args[4]);
        tool.MapRb = Program.Marker(args[5]);
        tool.cameraMap = new UnityEngine.Camera();
        // The folder is made before Start runs, and CreateDirectory leaves an existing folder as
        // it is.
        System.IO.Directory.CreateDirectory(UnityEngine.Application.dataPath + tool.filePath);
        return tool;
    }

    private static UnityEngine.GameObject Marker(string position)
    {
        // Invariant culture keeps the dot as the decimal point on any locale, since commas already
        // split the parts; parts past the third are ignored, and fewer than three throw.
        float[] xyz = System.Array.ConvertAll(position.Split(','), s => float.Parse(s, CultureInfo.InvariantCulture));
        UnityEngine.GameObject marker = new UnityEngine.GameObject();
        marker.transform.position = new UnityEngine.Vector3(xyz[0], xyz[1], xyz[2]);
        return marker;
    }
}
