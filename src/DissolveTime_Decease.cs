/*
 * Raises _Amount on the first child skinned mesh's own material from 0 to 1, then removes this
 * component; without such a mesh it disables itself.
 */
using UnityEngine;

public class DissolveTime_Decease : MonoBehaviour
{
    private Material m_Mat;
    private float m_fTime = 0;
    private float m_fDestruktionSpeed = 1f;
    void Start()
    {
        SkinnedMeshRenderer renderer = transform.GetComponentInChildren<SkinnedMeshRenderer>();
        if (renderer != null)
        {
            m_Mat = renderer.material;
        }
        else
        {
            enabled = false;
        }
    }
    void Update()
    {
        // At speed 1 and factor 0.75 this takes about 1.33 seconds.
        m_fTime += Time.deltaTime * m_fDestruktionSpeed * 0.75f;
        if (m_fTime >= 1.0f)
        {
            m_fTime = 1.0f;
            Destroy(this);
        }
        m_Mat.SetFloat("_Amount", m_fTime);
    }
}
