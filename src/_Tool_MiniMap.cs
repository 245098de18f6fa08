/*
 * Photographs a scene as a grid of tiles and saves each tile as a PNG file. Start measures one
 * tile's footprint from the CameraTl and CameraRb positions and sets the grid size, then calls
 * BuildMiniMapTexture. That method moves cameraMap over each cell, renders it off-screen, reads
 * the pixels back and writes the file. It then records the map's corner positions and its width
 * and height in world units.
 */
using System;

[System.Serializable]
public class _Tool_MiniMap : UnityEngine.MonoBehaviour
{
    public UnityEngine.Vector3 mapLT;

    public UnityEngine.Vector3 mapRB;

    public float mapWide;

    public float mapHeight;

    public int resWidth;
    public int resHeight;
    public UnityEngine.Camera cameraMap;
    private float cameraDestHeight;
    public UnityEngine.GameObject CameraTl;
    public UnityEngine.GameObject CameraRb;
    public UnityEngine.GameObject CameraLb;
    public UnityEngine.GameObject CameraRt;
    public UnityEngine.GameObject MapRb;
    private float cameraWide;
    private float cameraHeight;
    public int Traw;
    public int Tcow;
    private int columns;
    private int rows;
    public int Size;
    public string filePath;

    public _Tool_MiniMap()
    {
        this.resWidth = 300;
        this.resHeight = 200;
        this.cameraDestHeight = 100;
        this.filePath = "/UI/Textures/MiniMap/";
    }

    public virtual void Start()
    {
        // One tile spans the x distance from CameraTl to CameraRb and the z distance from CameraRb
        // up to CameraTl, so CameraRb must have larger x and smaller z for both to be positive.
        this.cameraWide = this.CameraRb.transform.position.x - this.CameraTl.transform.position.x;
        this.cameraHeight = this.CameraTl.transform.position.z - this.CameraRb.transform.position.z;
        // If Size, Tcow or Traw is zero or negative, the loops run zero times and no tiles are
        // written.
        this.columns = this.Size * this.Tcow;
        this.rows = this.Size * this.Traw;
        this.BuildMiniMapTexture();
    }

    public virtual void Update()
    {
    }

    public virtual void OnDrawGizmos()
    {
    }

    public virtual void BuildMiniMapTexture()
    {
        this.mapLT = this.CameraTl.transform.position;

        for (int i = 0; i < this.rows; i++)
        {
            for (int j = 0; j < this.columns; j++)
            {
                // Centres the camera in cell (i, j); with cameraWide 20 and j 2, x is the CameraTl
                // x plus 10 plus 40, which is 50.
                this.cameraMap.transform.position = new UnityEngine.Vector3(this.CameraTl.transform.position.x + this.cameraWide / 2 + j * this.cameraWide, this.CameraTl.transform.position.y + this.cameraDestHeight, this.CameraTl.transform.position.z - this.cameraHeight / 2 - i * this.cameraHeight);
                UnityEngine.RenderTexture renderTexture = new UnityEngine.RenderTexture(this.resWidth, this.resHeight, 24);
                this.cameraMap.targetTexture = renderTexture;
                UnityEngine.Texture2D screenShot = new UnityEngine.Texture2D(this.resWidth, this.resHeight, UnityEngine.TextureFormat.RGB24, false);
                this.cameraMap.Render();
                // ReadPixels copies from the active RenderTexture, so it is set first and cleared
                // afterwards.
                UnityEngine.RenderTexture.active = renderTexture;
                screenShot.ReadPixels(new UnityEngine.Rect(0, 0, this.resWidth, this.resHeight), 0, 0);
                UnityEngine.RenderTexture.active = null;
                this.cameraMap.targetTexture = null;
                UnityEngine.Object.Destroy(renderTexture);
                byte[] buffPng = screenShot.EncodeToPNG();
                UnityEngine.Object.Destroy(screenShot);
                // Names each file from the row and column, such as 1_2.png.
                System.IO.File.WriteAllBytes(UnityEngine.Application.dataPath + this.filePath + i + "_" + j + ".png", buffPng);
            }
        }

        this.mapRB = this.MapRb.transform.position;
        this.mapWide = this.mapRB.x - this.mapLT.x;
        this.mapHeight = this.mapLT.z - this.mapRB.z;
    }
}
