/// <summary>
/// Holds an entity id and a map id; Reset sets both to zero.
/// </summary>
public struct EntitySpawnData
{
    public int mId;

    public ushort mMapID;

    public void Reset()
    {
        mId = 0;
        mMapID = 0;
    }
}
