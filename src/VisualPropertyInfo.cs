using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Visual config of one model, filled from Lua: either a prefab, or parts (part/mesh/material
/// names, index-aligned, partCount of them) on a bone with an animation set. The spawn kind and
/// the template key that shares loaded models are derived from it.
/// </summary>
public class VisualPropertyInfo
{
    public string prefabName;
    public string boneName;
    public string animName;
    public int partCount;
    public string[] partName;
    public string[] meshName;
    public string[] materialName;
    public bool rapidCreate;        // load at high priority
    public bool useAbsolutePath;    // names are bundle paths, not entity-type relative

    private static readonly List<string> mSubAnimNameList = new List<string>();

    public bool getRapidCreate()
    {
        return rapidCreate;
    }

    public void setRapidCreate(bool value)
    {
        rapidCreate = value;
    }

    public bool getUseAbsolutePath()
    {
        return useAbsolutePath;
    }

    public void setUseAbsolutePath(bool value)
    {
        useAbsolutePath = value;
    }

    /// <summary>Clip names a single-skin model keeps from its animation bundle.</summary>
    public static List<string> GetSubAnimNameList()
    {
        return mSubAnimNameList;
    }

    public string GetInfo()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat("prefab={0}, bone={1}, anim={2}, partCount={3}, parts=[", prefabName, boneName, animName, partCount);
        for (int i = 0; i < partCount; i++)
        {
            if (i > 0)
            {
                sb.Append(", ");
            }
            sb.AppendFormat("{0}:{1}:{2}", At(partName, i), At(meshName, i), At(materialName, i));
        }
        sb.AppendFormat("], rapid={0}, absPath={1}", rapidCreate, useAbsolutePath);
        return sb.ToString();
    }

    #region validity
    public bool CheckIsValidPrefab()
    {
        return !string.IsNullOrEmpty(prefabName);
    }

    public bool CheckIsValidMultiSkin()
    {
        if (partCount < 1 || !HasParts(partCount) || string.IsNullOrEmpty(boneName))
        {
            return false;
        }
        for (int i = 0; i < partCount; i++)
        {
            if (string.IsNullOrEmpty(partName[i]) || string.IsNullOrEmpty(meshName[i]) || string.IsNullOrEmpty(materialName[i]))
            {
                return false;
            }
        }
        return true;
    }

    public bool CheckIsValidSingleSkin()
    {
        return HasParts(1) && !string.IsNullOrEmpty(meshName[0]) && !string.IsNullOrEmpty(materialName[0])
            && !string.IsNullOrEmpty(boneName) && !string.IsNullOrEmpty(animName);
    }

    public bool CheckIsValidNoSkin()
    {
        return HasParts(1) && !string.IsNullOrEmpty(meshName[0]) && !string.IsNullOrEmpty(materialName[0]);
    }

    /// <summary>
    /// An outfit change names the parts to replace (an empty mesh and material removes the part)
    /// and/or a new bone; it needs at least one of them.
    /// </summary>
    public bool CheckIsValidChangeElementVPI()
    {
        if (partCount < 0 || (partCount > 0 && !HasParts(partCount)))
        {
            return false;
        }
        for (int i = 0; i < partCount; i++)
        {
            if (string.IsNullOrEmpty(partName[i]))
            {
                return false;
            }
        }
        return partCount > 0 || !string.IsNullOrEmpty(boneName);
    }
    #endregion

    #region template keys
    public string GetPrefabTemplateKey()
    {
        return prefabName;
    }

    public string GetSingleSkinTemplateKey()
    {
        return string.Format("{0}_{1}_{2}_{3}", boneName, animName, meshName[0], materialName[0]);
    }

    public string GetNoSkinTemplateKey()
    {
        return string.Format("{0}_{1}_{2}", meshName[0], materialName[0], boneName);
    }

    /// <summary>Parts are keyed in name order, so the same outfit listed in another order shares.</summary>
    public string GetMultiSkinTemplateKey()
    {
        List<string> parts = new List<string>(partCount);
        for (int i = 0; i < partCount; i++)
        {
            parts.Add(string.Format("{0}:{1}:{2}", partName[i].ToLower(), meshName[i], materialName[i]));
        }
        parts.Sort(System.StringComparer.Ordinal);
        return string.Format("{0}_{1}_{2}", boneName, animName, string.Join("|", parts.ToArray()));
    }
    #endregion

    /// <summary>
    /// Completes an outfit change from the model's original config: the bone and animation it
    /// lacks, the mesh or material a part names only one of, and the parts it does not name.
    /// </summary>
    public static void MergeVisualInfo(VisualPropertyInfo dst, VisualPropertyInfo src)
    {
        if (dst == null || src == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(dst.boneName))
        {
            dst.boneName = src.boneName;
        }
        if (string.IsNullOrEmpty(dst.animName))
        {
            dst.animName = src.animName;
        }

        List<string> parts = new List<string>();
        List<string> meshes = new List<string>();
        List<string> mats = new List<string>();
        for (int i = 0; i < dst.partCount; i++)
        {
            parts.Add(At(dst.partName, i));
            meshes.Add(At(dst.meshName, i));
            mats.Add(At(dst.materialName, i));
        }
        for (int j = 0; j < src.partCount; j++)
        {
            string part = At(src.partName, j);
            if (string.IsNullOrEmpty(part))
            {
                continue;
            }
            int i = parts.FindIndex(p => string.Equals(p, part, System.StringComparison.OrdinalIgnoreCase));
            if (i < 0)
            {
                parts.Add(part);
                meshes.Add(At(src.meshName, j));
                mats.Add(At(src.materialName, j));
            }
            else if (string.IsNullOrEmpty(meshes[i]) != string.IsNullOrEmpty(mats[i]))
            {
                if (string.IsNullOrEmpty(meshes[i]))
                {
                    meshes[i] = At(src.meshName, j);
                }
                else
                {
                    mats[i] = At(src.materialName, j);
                }
            }
        }
        dst.partName = parts.ToArray();
        dst.meshName = meshes.ToArray();
        dst.materialName = mats.ToArray();
        dst.partCount = parts.Count;
    }

    private bool HasParts(int count)
    {
        return partName != null && meshName != null && materialName != null
            && partName.Length >= count && meshName.Length >= count && materialName.Length >= count;
    }

    private static string At(string[] arr, int i)
    {
        return (arr != null && i < arr.Length) ? arr[i] : null;
    }
}

/// <summary>
/// Mesh asset of a model part ("meshHolder" in its bundle): the skinned mesh prefab and the names
/// of the bones its vertices are bound to, in bind order.
/// </summary>
public class MeshHolder : ScriptableObject
{
    public GameObject MeshContent;
    public string[] BoneContent;
}
