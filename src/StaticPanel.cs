/*
 * Draws a scrolling FPS line chart over the main camera's image. CreateInstance attaches the
 * component to the main camera. Update measures FPS every half second and appends a two-point
 * segment to a static list, and OnPostRender trims that list and draws a grid plus the segments
 * with GL in normalized screen coordinates. Drawing happens only while StatHelper's enableFpsPanel
 * flag is set.
 */
using UnityEngine;
using System.Collections.Generic;

//FPS柱状图表
public class StaticPanel : MonoBehaviour {

    static StaticPanel mInst;
    Material lineMaterial; 
    public Vector3 pos1;
    public Vector3 pos2;
    private float m_current_time = 0.0f;
    public float f_Fps;
    private float f_LastInterval;
    private int i_Frames;
    private float time_click;
    /// <summary>
    /// Static, so the points outlive any one component; each sample adds two points.
    /// </summary>
    static List<Vector3> fpsPointList = new List<Vector3>();
    float f_UpdateInterval = 0.5f;
    

    //屏幕坐标
    private Color coordinate_color = new Color(0.5f, 0.5f, 0.5f, 1.0f);

    public static StaticPanel CreateInstance()
    {
        // Without a main camera nothing is attached, and the previous mInst, possibly null, is
        // returned. If the camera already has the component, mInst is returned unchanged.
        if (Camera.main != null)
        {
            if (Camera.main.transform.gameObject.GetComponent<StaticPanel>() == null)
            {
                mInst = Camera.main.transform.gameObject.AddComponent<StaticPanel>();
            }
        }
        
        return mInst;
    }
    public static void Destroy()
    {
        if (mInst != null)
        DestroyImmediate(mInst,true);
    }

    public static StaticPanel Instance()
    {
        return CreateInstance();
    }

    /// <summary>
    /// Prepares the line material and puts the first end point at two thirds of screen width and
    /// 80% of screen height.
    /// </summary>
    void Start()
    {
        //创建fps显示分层界面着色器及材质
        CreateLineMaterial();

        //fps柱状图的分及绘制起点位置
        pos2 = new Vector3(Screen.width * 2 / 3, 80 * Screen.height / 100, 0);
    }

    void Update()
    {
        m_current_time = Time.realtimeSinceStartup;

        time_click += Time.deltaTime;
  
        i_Frames++;

        if (Time.realtimeSinceStartup < f_LastInterval + f_UpdateInterval)
        {
            return;
        }

        f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);

        i_Frames = 0;
        f_LastInterval = Time.realtimeSinceStartup;

        //fps柱状图以0.5s的记录间隔生成
        if (time_click > 0.5)        
        {
            // Each sample starts 10 pixels left of the previous end point and ends at the fixed x,
            // at a height of (20 + FPS) percent of the screen. For example, 30 FPS lands at 50%
            // height, and above 80 FPS the point goes past the top.
            pos1 = pos2;
            pos1.x -= 10;
            pos2.Set(Screen.width * 2 / 3, (20 + f_Fps) * Screen.height / 100, 0.0f);
            fpsPointList.Add(pos1);
            fpsPointList.Add(pos2);
            time_click = 0.0f;
        }
    }

    //模拟创建fps显示文字
    void CreateFPSCoordinateWord()
    {
        GUI.Label(new Rect(Screen.width / 8, 20 *Screen.height  / 100, 200, 200), "16.66ms");
        GUI.Label(new Rect(Screen.width / 8, 35 *Screen.height  / 100, 200, 200), "22.22ms");
        GUI.Label(new Rect(Screen.width / 8, 50 *Screen.height  / 100, 200, 200), "33.33ms");
        GUI.Label(new Rect(Screen.width / 8, 65 *Screen.height  / 100, 200, 200), "66.66ms");
    }

    //模拟创建fps显示坐标
    void CreateFPSCoordinate()
    {
        // Vertical axis at x = 0.2 and four horizontal gridlines at heights 0.8, 0.65, 0.5 and
        // 0.35, all in the 0..1 coordinates set by LoadOrtho.
        GL.Begin(GL.LINES);
        GL.Color(coordinate_color);
        GL.Vertex3(0.2f, 0.2f, 0);
        GL.Vertex3(0.2f, 0.9f, 0);
        GL.End();
        GL.Begin(GL.LINES);
        GL.Color(coordinate_color);
        GL.Vertex3(0.2f, 0.8f, 0);
        GL.Vertex3(0.8f, 0.8f, 0);
        GL.End();
        GL.Begin(GL.LINES);
        GL.Color(coordinate_color);
        GL.Vertex3(0.2f, 0.65f, 0);
        GL.Vertex3(0.8f, 0.65f, 0);
        GL.End();
        GL.Begin(GL.LINES);
        GL.Color(coordinate_color);
        GL.Vertex3(0.2f, 0.5f, 0);
        GL.Vertex3(0.8f, 0.5f, 0);
        GL.End();
        GL.Begin(GL.LINES);
        GL.Color(coordinate_color);
        GL.Vertex3(0.2f, 0.35f, 0);
        GL.Vertex3(0.8f, 0.35f, 0);
        GL.End();
    }

    //切换摄像机渲染后回调，放置fps显示柱状图
    void OnPostRender()
    {
        if (StatHelper.Instance().enableFpsPanel)
        {
            // Past 30 points the two oldest, one sample's segment, are removed, which keeps the
            // chart at about 15 samples.
            if (fpsPointList.Count > 30)
            {
                fpsPointList.RemoveAt(0);
                fpsPointList.RemoveAt(0);
            }

            GL.PushMatrix();
            lineMaterial.SetPass(0);
            // LoadOrtho maps both axes to 0..1, so the pixel positions below are divided by the
            // screen size.
            GL.LoadOrtho();
            CreateFPSCoordinate();
            //绘制fps显示柱状图
            GL.Begin(GL.LINES);
            GL.Color(lineMaterial.color);
            for (int i = 0; i < fpsPointList.Count - 1; i++)
            {
                // Each point is shifted left by 10 pixels for every position it sits from the end
                // of the list, so older samples scroll left. Every pair of consecutive points is
                // joined, including pairs that span two samples.
                int rolBackNum = fpsPointList.Count - i - 1;
                GL.Vertex3((fpsPointList[i].x - 10 * rolBackNum) / Screen.width, fpsPointList[i].y / Screen.height, fpsPointList[i].z);
                GL.Vertex3((fpsPointList[i + 1].x - 10 * rolBackNum) / Screen.width, fpsPointList[i + 1].y / Screen.height, fpsPointList[i + 1].z);
            }

            GL.End();
            GL.PopMatrix();
        }
    }


    public void CreateLineMaterial()
    {
		if (!lineMaterial)
		{
			// Builds an alpha-blended material from inline shader source with depth writes and
			// culling off. It is hidden and not saved, and its red color is used for the chart
			// line.
			lineMaterial = new Material("Shader \"Lines/Colored Blended\" {Properties {_Color (\"MainColor\", Color) = (1,1,1,1)}SubShader { Pass {  Blend SrcAlpha OneMinusSrcAlpha  ZWrite Off Cull Off Fog { Mode Off }  BindChannels { Bind \"vertex\", vertex Bind \"color\", color }} } }");
			lineMaterial.hideFlags = HideFlags.HideAndDontSave;
			lineMaterial.shader.hideFlags = HideFlags.HideAndDontSave;
			lineMaterial.color = Color.red;
		}
    }
}
