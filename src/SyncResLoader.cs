/*
 * Loads assets synchronously from AssetBundles and loose files. LoadBundle turns a resource name
 * into a local path, asks ResService whether and where the file exists and which versioned path to
 * use, then opens the bundle. The other loaders call LoadBundle, take the asset they need, and
 * free the bundle container with Unload(false) so the extracted asset stays alive. Textures and
 * materials are first looked up in ModelResourceManager's common cache, and ones loaded from a
 * bundle are added to it after a miss.
 */
using UnityEngine;
using EngineCore;

public class SyncResLoader
{
    /// <summary>
    /// Returns null in two cases: when ResService reports the resource missing, and when Unity
    /// cannot open the file. Only the second case logs a warning.
    /// </summary>
    public static AssetBundle LoadBundle(string resName)
    {
        string filePath = Util.GetAssetPath(resName);

        LocalResourceStatus status = Singleton<ResService>.Instance.GetLocalResourceStatus(filePath);
        if (status == LocalResourceStatus.RESOURCE_NOT_FOUND)
        {
            return null;
        }

        // The versioned path depends on the status, so it is resolved only after the not-found
        // case has been ruled out.
        filePath = Singleton<ResService>.Instance.GetFilePathWithVersion(filePath, status);

        AssetBundle a = null;
        // Streaming-asset bundles are opened with a CRC of 0, which skips the check, and start
        // AssetBundleConfig.Offset bytes into the file. Bundles in other locations are read from
        // the start of the file.
        if (status == LocalResourceStatus.READ_STREAMINGASSETS)
        {
            a = AssetBundle.LoadFromFile(filePath, 0, AssetBundleConfig.Offset);
        }
        else
        {
            a = AssetBundle.LoadFromFile(filePath);
        }

        if (a != null)
            return a;
        else
        {
            QLog.LogWarning("SyncResLoader: Load AssetBundle Failed. filePath = {0}", filePath);
        }
        return null;
    }

    //同步加载GameObject
    public static GameObject LoadGameObjectFromBundle(string resName)
    {
        if (string.IsNullOrEmpty(resName))
        {
            return null;
        }

        AssetBundle assetBundle = LoadBundle(resName);
        if (assetBundle != null)
        {
            GameObject go = assetBundle.mainAsset as GameObject;
            // Unload(false) frees the bundle but keeps the loaded main asset, so the returned
            // object stays valid. Loading anything else from this bundle means opening it again.
            assetBundle.Unload(false);
            return go;
        }
        else
        {
            QLog.LogWarning("SyncResLoader: LoadTextureFromBundle Failed. filePath = {0}", resName);
        }
        return null;
    }

    //同步加载Texture2D
    public static Texture2D LoadTextureFromBundle(string resName)
    {
        // A cached texture is returned without touching the disk. On a miss, the bundle's main
        // asset is cached only when it is a Texture2D.
        Texture2D tex = ModelResourceManager.GetInstance().GetCommTexture2D(resName);
        if (tex == null)
        {
            AssetBundle assetBundle = LoadBundle(resName);
            if (assetBundle != null)
            {
                tex = assetBundle.mainAsset as Texture2D;
                assetBundle.Unload(false);
                if (tex != null)
                {
                    ModelResourceManager.GetInstance().AddCommTexture2D(resName, tex);
                }
                return tex;
            }
            else
            {
                QLog.LogWarning("SyncResLoader: LoadTextureFromBundle Failed. filePath = {0}", resName);
            }
            return null;
        }
        else
        {
            return tex;
        }
    }

    /// <summary>
    /// Reads an image file under /misc/ through ResService and decodes it. When has_alpha is false
    /// the texture is 16-bit RGB565; when true it uses the default constructor format.
    /// </summary>
    public static Texture2D LoadTexture(string resName,bool has_alpha = false)
    {
        Texture2D ret_tex = ModelResourceManager.GetInstance().GetCommTexture2D(resName);

        if (ret_tex == null)
        {
            // CommonConst.StringBuffer is a shared builder, so its length is reset before
            // formatting. For example, resName "a.png" gives the path "/misc/a.png", which is
            // copied out with ToString right away.
            CommonConst.StringBuffer.Length = 0;
            CommonConst.StringBuffer.AppendFormat("/misc/{0}", resName);
            string path = CommonConst.StringBuffer.ToString ();
            byte[] texData = Singleton<ResService>.Instance.ReadFileWithVersion(path);
            if (texData != null && texData.Length > 0)
            {
                Texture2D temp_tex = null;
                
                if (!has_alpha)
                {
                    // The 1x1 size is only a starting size; LoadImage resizes the texture to the
                    // decoded image.
                    temp_tex = new Texture2D(1, 1, TextureFormat.RGB565, false);
                }
                else
                {
                    temp_tex = new Texture2D (1,1);
                }
                temp_tex.name = resName;
                temp_tex.LoadImage(texData);
                // Apply(false, true) skips mipmap updates and marks the texture no longer
                // readable, which releases its CPU-side copy. Pixel reads on the result will fail,
                // and the result is not stored in the common cache.
                temp_tex.Apply (false,true);
                return temp_tex;
            }
            else
            {
                QLog.LogWarning("SyncResLoader: Load Texture Failed. filePath = {0}", path);
            }
            return null;
        }
        else
        {
            return ret_tex;
        }
    }

    //同步加载Material
    public static Material LoadMaterialFromBundle(string resFile, bool getCopy = false)
    {
        Material mat = ModelResourceManager.GetInstance().GetCommMaterial(resFile);

        if (mat == null)
        {
            AssetBundle assetBundle = LoadBundle(resFile);
            if (assetBundle == null)
            {
                QLog.LogWarning("SyncResLoader: LoadMaterialFromBundle Failed. filePath = {0}", resFile);
                return null;
            }
            mat = assetBundle.mainAsset as Material;
            assetBundle.Unload(false);
            ModelResourceManager.GetInstance().AddCommMaterial(resFile, mat);
        }

        // With getCopy the caller gets a new Material built from the cached one, so changes to it
        // don't reach other users of the shared material.
        if(getCopy)
        {
            return new Material(mat);
        }
        else
        {
            return mat;
        }
    }

    /// <summary>
    /// Assigns the RuntimeAnimatorController named resName from the bundle at resFile to the
    /// animator. Returns false without touching the animator when the bundle or the controller is
    /// missing.
    /// </summary>
    public static bool LoadAnimationControllerFromBundle(string resName, string resFile, ref Animator animator)
    {
        AssetBundle assetBundle = LoadBundle(resFile);
        if (assetBundle == null)
        {
            QLog.LogWarning("SyncResLoader: LoadAnimationClipFromBundle Failed. filePath = {0}", resFile);
            return false;
        }
        
        var runtime_asset = assetBundle.LoadAsset(resName, typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
        assetBundle.Unload(false);

        if(runtime_asset != null)
        {
            animator.runtimeAnimatorController = runtime_asset;
            return true;
        }

        QLog.LogWarning("SyncResLoader: LoadAnimationClipFromBundle can't find a AnimatorController. filePath = {0}", resFile);
        return false;
    }

    public static AnimationClip LoadAnimationClipFromBundle(string resName, string resFile)
    {
        AssetBundle assetBundle = LoadBundle(resFile);
        if (assetBundle != null)
        {
            
            // LoadAsset without a type returns whatever object is named resName; the cast yields
            // null when that object is not an AnimationClip.
            AnimationClip clip = assetBundle.LoadAsset(resName) as AnimationClip;
            assetBundle.Unload(false);
            return clip;
        }
        else
        {
            QLog.LogWarning("SyncResLoader: LoadAnimationClipFromBundle Failed. filePath = {0}", resFile);
        }
        return null;
    }
}
