/*
 * Clips particle effects placed under an NGUI panel to that panel's clip rectangle. On Start or
 * PanelChangePos it finds a clipping UIPanel among the ancestors, turns its finalClipRegion into
 * world-space bounds, and passes them as _Area to every child particle material, switching each to
 * a shader whose name ends in Clip when one is found.
 */
using UnityEngine;

public class ParticleSystemClipperUIFx : MonoBehaviour
{
    public Vector4 clipArea;
    public Vector4 nguiArea;

    public Vector4 pclipArea;

    private UIPanel m_targetPanel;

	public void PanelChangePos()
	{
		ClipInterval ();
	}

	void Start() 
    {
        ClipInterval();
	} 
	
	void CalcClipArea()
	{
		if (m_targetPanel == null)
			return;

		Vector4 finalC = m_targetPanel.finalClipRegion;
		// finalClipRegion holds the center in x,y and the size in z,w; nguiArea becomes min x, min
		// y, max x, max y. Example: center (0,0) with size (400,200) gives (-200,-100,200,100).
		nguiArea.x = finalC.x - finalC.z / 2f;
		nguiArea.y = finalC.y - finalC.w / 2f;
		nguiArea.z = finalC.x + finalC.z / 2f;
		nguiArea.w = finalC.y + finalC.w / 2f;

		GameObject uiRoot = GameObject.Find("UI Root");
		if (uiRoot == null)
		{
			throw new System.Exception("Don't get uiroot");
		}
		UIRoot ui = uiRoot.GetComponent<UIRoot>();
		Vector3 panelWorldpos =m_targetPanel.transform.position;
		float scr = (float)Screen.width/(float)Screen.height;
		float ogscr = (float)ui.manualWidth / (float)ui.manualHeight;
		// The UI is treated as 2 world units tall; a screen narrower than the design aspect is
		// fitted by width instead. Example: manualHeight 640 gives 2/640 = 0.003125 per unit.
		float uihei = 2f;
		float uiwei = uihei*scr;
		float tr_uihei = 2f / ui.manualHeight;
		float tr_uiwei = uiwei / ui.manualWidth;
		float scale = tr_uihei;
		if (scr < ogscr)
		{
			scale = tr_uiwei;
		}

		clipArea.x = panelWorldpos.x + nguiArea.x * scale;
		clipArea.y = panelWorldpos.y + nguiArea.y * scale;
		clipArea.z = panelWorldpos.x + nguiArea.z * scale;
		clipArea.w = panelWorldpos.y + nguiArea.w * scale;
	}

    void ClipInterval()
    {
        if (transform.parent != null)
        {
            GameObject nguiCompent = transform.parent.gameObject;
			if(nguiCompent != null)
				while (nguiCompent.transform.parent != null)
				{
					nguiCompent = nguiCompent.transform.parent.gameObject;
					if (nguiCompent.GetComponent<UIPanel>() != null)
					{
						m_targetPanel = nguiCompent.GetComponent<UIPanel>();
						break;
					}
				}
        }
		if (m_targetPanel == null)
		{
			throw new System.ArgumentNullException("Cann't find the right UIPanel");
		}
        if (m_targetPanel.clipping != UIDrawCall.Clipping.SoftClip &&
            m_targetPanel.clipping != UIDrawCall.Clipping.TextureMask)
        {
			throw new System.InvalidOperationException("Don't need to clip");
        }
		CalcClipArea();
        Clip();
    }

    public void Clip()
    {
        ParticleSystem[] particleSystem = GetComponentsInChildren<ParticleSystem>(true);
        foreach (ParticleSystem itemParticle in particleSystem)
        {
            var material = itemParticle.GetComponent<ParticleSystemRenderer>().material;
            if (null == material)
                continue;

            if (!material.shader.name.Contains("Clip"))
            {
                // 命名规范：原始名字+'Clip'
                Shader clipShader = ShaderManager.GetInstance().FindShader(material.shader.name + "Clip", true);
                if (null != clipShader)
                {
                    // Assigning a shader resets the render queue, so the old value is put back.
                    int queueBak = material.renderQueue;
                    material.shader = clipShader;
                    material.renderQueue = queueBak;
                }
            }

            material.SetVector("_Area", clipArea);
        }
    }

    void OnDestroy()
    {        
    }  
}
