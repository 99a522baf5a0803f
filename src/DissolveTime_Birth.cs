/*
 * Fades a per-renderer copy of the first child skinned mesh's material by lowering its _Amount
 * from 1 to 0, then removes this component.
 */
using UnityEngine;

public class DissolveTime_Birth : MonoBehaviour
{
    private Material m_Mat;
    private float m_fDestruktionSpeed = 1f;
    private float m_fTime = 1;

    void Start()
    {
        SkinnedMeshRenderer renderer = transform.GetComponentInChildren<SkinnedMeshRenderer>();
        if (renderer != null)
        {
            m_Mat = renderer.material;
            m_Mat.SetFloat("_Amount", m_fTime);
        }
        else
        {
            enabled = false;
        }
    }
    void Update()
    {
        // At speed 1 and factor 0.5 this takes two seconds.
        m_fTime -= Time.deltaTime * m_fDestruktionSpeed * 0.5f;
        if (m_fTime <= 0)
        {
            m_fTime = 0;
            Destroy(this);
        }
        m_Mat.SetFloat("_Amount", m_fTime);
    }
}
