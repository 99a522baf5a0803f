/// <summary>
/// Singleton that rents AttachedFX objects from an object pool and gives them back, keyed by each
/// object's hash code.
/// </summary>
public class CAttachedFxManager : Singleton<CAttachedFxManager>
{
	private ObjectPool<AttachedFX> mAttachedFxPool = new ObjectPool<AttachedFX>();

	public CAttachedFxManager()
	{
		mAttachedFxPool.Initialize(typeof(AttachedFX), null, 50, 100);
	}

	public AttachedFX CreateAttachedFx()
	{
		return mAttachedFxPool.RentObject() as AttachedFX;
	}

	public void DestroyAttachedFx(AttachedFX afx)
	{
		mAttachedFxPool.GiveBackObject(afx.GetHashCode());
	}
}
