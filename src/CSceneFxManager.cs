/// <summary>
/// Singleton that rents SceneFx objects from a small object pool and gives them back by hash code.
/// </summary>
public class CSceneFxManager : Singleton<CSceneFxManager>
{
	private ObjectPool<SceneFx> mSceneFxPool = new ObjectPool<SceneFx>();

	public CSceneFxManager()
	{
		mSceneFxPool.Initialize(typeof(SceneFx), null, 10, 10);
	}

	public static CSceneFxManager GetInstance()
	{
		return Singleton<CSceneFxManager>.GetInstance();
	}

	public SceneFx CreateSceneFx()
	{
		return mSceneFxPool.RentObject() as SceneFx;
	}

	public void DestroySceneFx(SceneFx sfx)
	{
		mSceneFxPool.GiveBackObject(sfx.GetHashCode());
	}
}
