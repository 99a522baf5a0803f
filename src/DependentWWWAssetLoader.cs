/*
 * Wraps a single WWWLoader and reports its completion and error state by reading that loader's
 * fields.
 */
using UnityEngine;

public class DependentWWWAssetLoader {

    /// <summary>
    /// Must be assigned before any member is used, since every accessor dereferences it.
    /// </summary>
    public WWWLoader MainLoader;
	
	public DependentWWWAssetLoader()
    {

    }

    //是否已经有加载出错
    public bool _ContainLoadFail
    {
        get
        {
            return MainLoader.error != string.Empty;
        }
    }

    public WWWLoader GetMainAssetLoader()
    {
        return MainLoader;
    }

    public bool IsCompleted()
    {
        return MainLoader.isDone;
    }
}
