/*
 * Renders a top-down orthographic snapshot of a scene around a point into a Texture2D and then
 * calls a Lua function. ShowShotCut stores its arguments in fields. If the requested scene matches
 * SceneLoadManager's loadingSceneName, it shoots right away. Otherwise SceneLoadForCut loads the
 * scene, and OnLoadSceneSuccess takes the shot at an offset point. isCurScene tells the shot step
 * whether to destroy that separately loaded scene afterwards. The texture is left in shotcut
 * before the callback runs.
 */
using UnityEngine;
using LuaInterface;

public class SceneShotcut : Singleton<SceneShotcut>
{
    private string sceneKey = string.Empty;
    private Vector3 pos = new Vector3(0f, 0f, 0f);
    private static GameObject zudang01;

    public Texture2D shotcut;

    private static GameObject CamGameObj;

    private int imageWidth;
    private int imageHeight;

    LuaFunction loadSceneSuccess;

	public static SceneShotcut GetInstance()
	{
		return Singleton<SceneShotcut>.GetInstance ();
	}

    private bool isCurScene;

    /// <summary>
    /// 截图
    /// </summary>
    public void ShowShotCut(string sceneKey, Vector3 pos, int imageWidth, int imageHeight, LuaFunction loadSceneSuccess)
    {
        this.sceneKey = sceneKey;
        this.pos = pos;
        this.imageWidth = imageWidth;
        this.imageHeight = imageHeight;
        this.loadSceneSuccess = loadSceneSuccess;
        string curSceneKey = SceneLoadManager.GetInstance().loadingSceneName;

        if (sceneKey.Equals(curSceneKey, System.StringComparison.OrdinalIgnoreCase))
        {
            isCurScene = true;
            CutTheSceneByPoint(pos, imageWidth, imageHeight, loadSceneSuccess);
        }
        else
        {
            isCurScene = false;
            SceneLoadForCut.GetInstance().LoadScene(sceneKey);
            SceneLoadForCut.GetInstance().OnSceneLoad = new SceneLoadForCut.SceneLoadComplete(OnLoadSceneSuccess);
        }
    }


    //加载场景成功后截图
    public void OnLoadSceneSuccess()
    {
        // The offset is 200 on x and z, so a requested (10, 0, 20) is shot at (210, 0, 220).
        CutTheSceneByPoint(new Vector3(pos.x + 200, pos.y, pos.z + 200), imageWidth, imageHeight, loadSceneSuccess);
    }

    /// <summary>
    /// 按坐标截图
    /// </summary>
    private void CutTheSceneByPoint(Vector3 pos, int imageWidth, int imageHeight, LuaFunction loadSceneSuccess)
    {
        // Random.Range with ints excludes the upper bound, so each axis is jittered by -5 to 4
        // units.
        int random_1 = UnityEngine.Random.Range(-5, 5);
        int random_2 = UnityEngine.Random.Range(-5, 5);
        if (CamGameObj == null)
            CamGameObj = new GameObject("ShotCuntCamera");

        // The camera sits at height 100, and the 90-degree pitch points it straight down.
        CamGameObj.transform.position = new Vector3(pos.x + random_1, 100.0f, pos.z + random_2);
        CamGameObj.transform.eulerAngles = new Vector3(90, -90, 0);
        // The camera object is destroyed after each shot, so a fresh Camera is added on every
        // call.
        CamGameObj.AddComponent<Camera>();
        CamGameObj.GetComponent<Camera>().enabled = true;
        CamGameObj.GetComponent<Camera>().orthographic = true;
        // An orthographic size of 5 covers 10 world units vertically, whatever the image size.
        CamGameObj.GetComponent<Camera>().orthographicSize = 5.0f;

        Rect rect = new Rect(0, 0, imageWidth, imageHeight);
        RenderTexture renderTexture = new RenderTexture(imageWidth, imageHeight, 1);
        CamGameObj.GetComponent<Camera>().targetTexture = renderTexture;
        CamGameObj.GetComponent<Camera>().Render();

        // ReadPixels copies from the active render texture, so the target is made active first and
        // reset afterwards.
        RenderTexture.active = renderTexture;
        Texture2D texture2D = new Texture2D(imageWidth, imageHeight, TextureFormat.RGB24, false);
        texture2D.ReadPixels(rect, 0, 0);
        texture2D.Apply();
        RenderTexture.active = null;

        GameObject.DestroyImmediate(renderTexture);
        if (CamGameObj != null)
            GameObject.DestroyImmediate(CamGameObj);

        if (!isCurScene) 
        {
            // Only a scene that was loaded just for this shot is destroyed.
            SceneLoadForCut.GetInstance().DestroyScene();
        }
        shotcut = texture2D;
        loadSceneSuccess.Call();
    }


   
}
