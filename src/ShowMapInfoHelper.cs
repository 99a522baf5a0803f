/*
 * Draws a debug overlay of the map mask, with one quad per mask cell colored by cell type. Every
 * quad uses one shared mesh and one of six shared materials. The static entry points find the
 * component through GetInstance and either set the showMapInfo flag or tear the overlay down.
 * Update compares that flag with curShowState and does the actual showing or hiding. The tiles sit
 * under a per-scene root parented to the persistent mapInfoRoot, and that root is rebuilt when
 * TerrainHelper reports a different scene id.
 */
using UnityEngine;
using LuaInterface;
/// <summary>
/// 用于编辑器里显示地图的不可行走区域，散落在各个cs类里不太好确保关掉开关时候回收数据
/// </summary>
public class ShowMapInfoHelper : MonoBehaviour
{
    /// <summary>
    /// Built once in Awake from the meshWidth and meshHeight values current at that moment.
    /// </summary>
    private Mesh sharedMapInfoMesh;

    private static float meshWidth = 1;
    private static float meshHeight = 1;

    /// <summary>
    /// Has to run before Awake for the shared mesh to get this size. Calls made later change only
    /// the spacing of tiles created afterwards.
    /// </summary>
    public static void SetMeshSize(float width, float height)
    {
        meshWidth = width;
        meshHeight = height;
    }

    /// <summary>
    /// Set by every Awake to the object that hosts the component. GetInstance looks at it before
    /// mapInfoRoot.
    /// </summary>
    private static GameObject componentParentObject;

    /// <summary>
    /// Kept across scene loads and raised 10 units above the terrain height, so the overlay draws
    /// over the ground.
    /// </summary>
    private static GameObject mapInfoRoot;
    /// <summary>
    /// The per-scene container, so destroying it removes every tile in one call.
    /// </summary>
    private GameObject mapInfoSceneRoot;

    [LuaInterface.DoNotToLua]
    public bool showMapInfo = false;
    /// <summary>
    /// The state actually on screen, while showMapInfo is the requested state; Update reconciles
    /// the two.
    /// </summary>
    private bool curShowState = false;

    private Material blockAreaMaterial;
    private Material roadAreaMaterial;
    private Material shadowAreaMaterial;
    private Material flyAreaMaterial;
    private Material waterAreaMaterial;
    private Material safeAreaMaterial;

    [LuaInterface.DoNotToLua]
    public Color blockColor;
    [LuaInterface.DoNotToLua]
    public Color roadColor;
    [LuaInterface.DoNotToLua]
    public Color shadowColor;
    [LuaInterface.DoNotToLua]
    public Color flyColor;
    [LuaInterface.DoNotToLua]
    public Color waterColor;
    [LuaInterface.DoNotToLua]
    public Color safeColor;
    private float alpha;

    [LuaInterface.DoNotToLua]
    public static void CreateInstance()
    {
        if (mapInfoRoot == null)
        {
            mapInfoRoot = new GameObject("mapInfoRoot");
            GameObject.DontDestroyOnLoad(mapInfoRoot);
            mapInfoRoot.transform.position = new Vector3(0, CommonConst.TerrainHeight + 10, 0);
            // AddComponent runs Awake, which sets componentParentObject to this root and skips
            // making a second root because mapInfoRoot is already assigned.
            mapInfoRoot.AddComponent(typeof(ShowMapInfoHelper));
        } 
    }

    [LuaInterface.DoNotToLua]
    public static ShowMapInfoHelper GetInstance()
    {
        ShowMapInfoHelper showMapInfoHelper = null;
        // A component hosted on some other object takes priority, and any copy on mapInfoRoot is
        // then destroyed. The result is null if neither object carries the component.
        if (componentParentObject != null)
        {
            showMapInfoHelper = (ShowMapInfoHelper)componentParentObject.GetComponent(typeof(ShowMapInfoHelper));
            // 如果误存在挂旧的脚本的物体，清掉
            if (componentParentObject != mapInfoRoot)
            {
                ShowMapInfoHelper oldShowMapInfoHelper = (ShowMapInfoHelper)mapInfoRoot.GetComponent(typeof(ShowMapInfoHelper));
                if (oldShowMapInfoHelper != null)
                {
                    GameObject.Destroy(oldShowMapInfoHelper);
                }
            }
        }
        else if (mapInfoRoot != null)
        {
            showMapInfoHelper = (ShowMapInfoHelper)mapInfoRoot.GetComponent(typeof(ShowMapInfoHelper));
        }
        return showMapInfoHelper;
    }

    public static void ShowInfo()
    {
        CreateInstance();

        ShowMapInfoHelper showMapInfoHelper = GetInstance();
        if (showMapInfoHelper == null)
        {
            showMapInfoHelper = (ShowMapInfoHelper)mapInfoRoot.AddComponent(typeof(ShowMapInfoHelper));
        }
        // Only sets the request; the tiles are built on the next Update.
        showMapInfoHelper.showMapInfo = true;
    }

    public static void HideInfo()
    {
        ShowMapInfoHelper showMapInfoHelper = GetInstance();
        if (showMapInfoHelper != null)
        {
            // Hiding deactivates the tiles instead of destroying them, so showing the same scene
            // again is cheap.
            showMapInfoHelper.showMapInfo = false;
        }
    }

    [LuaInterface.DoNotToLua]
    public static void DestroyObject()
    {
        ShowMapInfoHelper showMapInfoHelper = GetInstance();
        if (showMapInfoHelper != null)
        {
            // curShowState is left unchanged, so Update will not rebuild the tiles; the next
            // ShowMapInfo call rebuilds them because currentSceneId has been cleared.
            showMapInfoHelper.TryDestroyMapInfoObject();
        }
    }

    [LuaInterface.DoNotToLua]
    public static void ChangeScene()
    {
        ShowMapInfoHelper showMapInfoHelper = GetInstance();
        if (showMapInfoHelper != null)
        {
            showMapInfoHelper.TryDestroyMapInfoObject();
            // Drops the old scene's tiles and, if the overlay was visible, builds them at once for
            // the new scene id.
            if (showMapInfoHelper.curShowState)
            {
                showMapInfoHelper.ShowMapInfo();
            }
        }
    }

    void Awake()
    {
        componentParentObject = gameObject;
        // Covers the case where the component was added somewhere other than through
        // CreateInstance, so the tiles still have a persistent parent.
        if (mapInfoRoot == null)
        {
            mapInfoRoot = new GameObject("mapInfoRoot");
            GameObject.DontDestroyOnLoad(mapInfoRoot);
            mapInfoRoot.transform.position = new Vector3(0, CommonConst.TerrainHeight + 10, 0);
        }

        if (sharedMapInfoMesh == null)
        {
            sharedMapInfoMesh = Scene2DLoadManager.CreateMesh("sharedMapInfoMesh", meshWidth, meshHeight);
        }

        CreateMaterial();
    }

    void Update()
    {
        if (curShowState)
        {
            if (!showMapInfo)
            {
                HideMapInfo();
            }
            else
            {
                // Colors are applied again every frame while shown, so changes to the public color
                // fields appear immediately.
                UpdateMaterialColor();
            }
        }
        else
        {
            if (showMapInfo)
            {
                ShowMapInfo();
            }
        }
    }

    [LuaInterface.DoNotToLua]
    public void TryDestroyMapInfoObject()
    {
        if (mapInfoSceneRoot != null)
        {
            // Destroys the root immediately rather than at the end of the frame, so it is gone
            // before ShowMapInfo builds the replacement.
            GameObject.DestroyImmediate(mapInfoSceneRoot);
            mapInfoSceneRoot = null;
        }
        // Clearing the id forces the next ShowMapInfo to rebuild, even for the same scene.
        currentSceneId = string.Empty;
    }

    [LuaInterface.DoNotToLua]
    public void HideMapInfo()
    {
        if (mapInfoSceneRoot != null)
        {
            mapInfoSceneRoot.SetActive(false);
        }
        curShowState = false;
    }

    private string currentSceneId = string.Empty;
    [LuaInterface.DoNotToLua]
    public void ShowMapInfo()
    {
        string sceneId = TerrainHelper.GetInstance().GetCurrentSceneId();
        // Same scene: reuse the existing tiles and only reactivate them.
        if (currentSceneId == sceneId)
        {
            if (mapInfoSceneRoot != null && !mapInfoSceneRoot.activeSelf)
            {
                mapInfoSceneRoot.SetActive(true);
            }
        }
        else
        {
            TryDestroyMapInfoObject();
            currentSceneId = sceneId;
            mapInfoSceneRoot = new GameObject(sceneId.ToString());
            mapInfoSceneRoot.transform.parent = mapInfoRoot.transform;
            mapInfoSceneRoot.transform.localPosition = Vector3.zero;

            CreateAllMeshForMap();
        }
        curShowState = true;
    }

    private void CreateAllMeshForMap()
    {
        TerrainLoader terrainLoader = TerrainHelper.GetInstance().GetTerrainLoader();

        // One GameObject per cell, so a 100 by 80 mask creates 8000 tiles.
        int tileX = terrainLoader.mask_width;
        int tileY = terrainLoader.mask_height;

        for (int i = 0; i < tileX; ++i)
        {
            for (int j = 0; j < tileY; ++j)
            {
                GameObject newMeshObject = new GameObject(string.Format("{0}_{1}", i, j));
                newMeshObject.transform.parent = mapInfoSceneRoot.transform;
                // x grows with i and z shrinks with j. For example, cell (2,3) with a 1 by 1 mesh
                // sits at local (2, 0, -3).
                newMeshObject.transform.localPosition = new Vector3(i * meshWidth, 0, -j * meshHeight );

                MeshFilter newMeshFilter = newMeshObject.AddComponent<MeshFilter>();
                newMeshFilter.sharedMesh = sharedMapInfoMesh;

                MeshRenderer newMeshRenderer = newMeshObject.AddComponent<MeshRenderer>();
                // Tiles of one type share a material, so one SetColor call recolors them all.
                newMeshRenderer.sharedMaterial = GetMaterialForTile(i, j);
            }
        }
    }

    private Material GetMaterialForTile(int i, int j)
    {
        TerrainLoader terrainLoader = TerrainHelper.GetInstance().GetTerrainLoader();

        int width = terrainLoader.mask_width;
        int height = terrainLoader.mask_height;

        // Indices outside the mask get a null material. The loops in CreateAllMeshForMap stay
        // inside these bounds.
        if (i >= width || j >= height)
        {
            return null;
        }

        // The first matching test wins, so a cell that is both block and water draws as block. A
        // cell with none of these flags draws as road.
        if (terrainLoader.IsBlockArea(i, j))
        {
            return blockAreaMaterial;
        }
        else if (terrainLoader.IsShadowArea(i, j))
        {
            return shadowAreaMaterial;

        }else if(terrainLoader.IsWaterArea(i,j))
        {
            return waterAreaMaterial;
        }
        else  if (terrainLoader.IsFlyArea(i, j) )
        {
            return flyAreaMaterial;
        }else if(terrainLoader.IsSafeArea(i,j))
        {
            return safeAreaMaterial;
        }
        return roadAreaMaterial;
    }

    private void CreateMaterial()
    {
        // All six materials share this shader and differ only in the color set through
        // ShaderManager.ColorId.
        Shader shader = ShaderManager.GetInstance().FindShader("T1/Character/Unlit/Transparent", true);
        blockAreaMaterial = new Material(shader);
        roadAreaMaterial = new Material(shader);
        shadowAreaMaterial = new Material(shader);
        flyAreaMaterial = new Material(shader);
        waterAreaMaterial = new Material(shader);
        safeAreaMaterial = new Material(shader);
      
        // Half alpha lets the terrain show through. The colors are red for block, green for road,
        // yellow for shadow, magenta for fly, blue for water and cyan for safe.
        alpha = 0.5f;
        blockColor = new Color(1, 0, 0, alpha);
        roadColor = new Color(0, 1, 0, alpha);

        shadowColor = new Color(1, 1, 0, alpha);
        flyColor = new Color(1, 0, 1, alpha);
        waterColor = new Color(0 ,0,1,alpha);
        safeColor = new Color(0, 1, 1, alpha);
       

        // Pushes the starting colors into the materials, since Update only does this while the
        // overlay is shown.
        UpdateMaterialColor();
    }

    private void UpdateMaterialColor()
    {
        blockAreaMaterial.SetColor(ShaderManager.ColorId, blockColor);
        roadAreaMaterial.SetColor(ShaderManager.ColorId, roadColor);
        shadowAreaMaterial.SetColor(ShaderManager.ColorId, shadowColor);
        flyAreaMaterial.SetColor(ShaderManager.ColorId, flyColor);
        waterAreaMaterial.SetColor(ShaderManager.ColorId, waterColor);
        safeAreaMaterial.SetColor(ShaderManager.ColorId, safeColor);

    }
}
