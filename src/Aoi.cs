/*
 * Tracks watchers and markers by 2D position and raises per-type enter and leave callbacks, to Lua
 * functions and to C# delegates, as markers come within or go beyond a watcher's radius. Each
 * entity carries Move, Hot and Interest bits. EntityUpdate sets Move, DistributeEntity sorts
 * entities into moving and static lists, and GenPair puts a close marker into the watcher's
 * interest list or a farther one into the hot pair list. FlushPair and FlushInterestEntity then
 * recheck those pairs directly each update, and markers flagged Hot or Interest stay out of the
 * full pairing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Aoi : Singleton<Aoi> {

	/// <summary>
	/// Bit flags combined in Entity.mode; a mode can hold any mix of them.
	/// </summary>
	private static int Move = 0x01;
	private static int Hot = 0x02;
	private static int Interest = 0x04;

	/// <summary>
	/// One tracked object; the same instance is shared by mEntityMap, the interest lists and the
	/// hot pairs, so a flag change made through any of them is seen by all.
	/// </summary>
	private class Entity {
		/// <summary>
		/// Combined key from CreateId, not the caller's typeId.
		/// </summary>
		public int id;
		public AoiType type;
		public int typeId;
		//flush时判断是否要从相应的列表中删除
		public int version;
		//是否需要处理
		public int mode;
		//是观察者还是可标志
		public bool isWatcher;
		//当前位置
		public Vector2 curPos;
		//上次通知时的位置
		public Vector2 lastPos;
	}
	/// <summary>
	/// A watcher-marker pair in the hot zone; the versions recorded at creation are compared in
	/// FlushPair so a pair made before a ChangeType is dropped.
	/// </summary>
	private struct EntityPair {
		public Entity watcher;
		public Entity marker;
		public int watcherVersion;
		public int markerVersion;
	}

	private bool mEnabled;             //是否打开

	private float mDefaultEnterRadis;  //aoi默认进入半径
	private float mDefaultLeaveRadis;	//aoi默认离开半径
	private float mMinEnterRadis;		//aoi最小进入半径

	private List<float> mAoiEnterRadis2List;	//aoi类型进入半径平方轭
	private List<float> mAoiLeaveRadis2List;	//aoi类型离开半径平方轭
	private List<float> mHotRadis2List;        //aoi类型热点半径冗余半径的平方轭

	private float mMoveRadis2;		//Aoi移动距离冗余平方

	private float mHotFactor;		//热区移除比例
	private float mMoveFactor;		//aoi冗余比例

	private Dictionary<int, Entity> mEntityMap; //队伍和标志集合
	/// <summary>
	/// Keyed by watcher reference; each list holds the markers currently inside that watcher's
	/// range.
	/// </summary>
	private Dictionary<Entity, List<Entity>> mWatcherInterestMap; //队伍对应兴趣列表

	private List<EntityPair> mHotEntityPair;	//热点列表

	private List<Entity> mStaticWatcher;		//静止的观察者
	private List<Entity> mMoveWatcher;		//移动的观察者
	private List<Entity> mStaticMarker;		//静止的标志
	private List<Entity> mMoveMarker;		//移动的标志

	/// <summary>
	/// Reused buffer that lets FlushInterestEntity remove markers after its index loop rather than
	/// during it.
	/// </summary>
	private List<Entity> mTmpDelList2;	//临时列表

	public delegate void aoiDelegate(AoiType type, int typeid);

	private Dictionary<AoiType, LuaInterface.LuaFunction> mEnterCallBackMap;	//std call back
	private Dictionary<AoiType, LuaInterface.LuaFunction> mLeaveCallBackMap;	//std call back
	private Dictionary<AoiType, aoiDelegate> mEnterCallBackDelegateMap;      //UPVC call back
	private Dictionary<AoiType, aoiDelegate> mLeaveCallBackDelegateMap;      //UPVC call back

	public Aoi() {
		mEntityMap = new Dictionary<int, Entity>();
		mWatcherInterestMap = new Dictionary<Entity, List<Entity>>();
		mEnterCallBackMap = new Dictionary<AoiType, LuaInterface.LuaFunction>();
		mLeaveCallBackMap = new Dictionary<AoiType, LuaInterface.LuaFunction>();
		mEnterCallBackDelegateMap = new Dictionary<AoiType, aoiDelegate>();
		mLeaveCallBackDelegateMap = new Dictionary<AoiType, aoiDelegate>();
		mHotEntityPair = new List<EntityPair>();
		mStaticWatcher = new List<Entity>();
		mMoveWatcher = new List<Entity>();
		mStaticMarker = new List<Entity>();
		mMoveMarker = new List<Entity>();
		mTmpDelList2 = new List<Entity>();
		// Defaults give squared radii of 1521 for entering, 2025 for leaving, 3802.5 for hot and
		// 380.25 for the move threshold, that is about 19.5 units of travel.
		InitRadis(39.0f, 45.0f);
	}
	public static Aoi GetInstance() {
		return Singleton<Aoi>.GetInstance();
	}

	public void OnUpdate() {
		if (!mEnabled) {
			return;
		}

		// Hot pairs and interest lists are checked before DistributeEntity clears the Move bits,
		// so they still see movement reported since the last update.
		FlushPair();
		FlushInterestEntity();

		DistributeEntity();
		// Static watchers against static markers are skipped, as neither has moved since they were
		// last paired.
		GenPairList(mStaticWatcher, mMoveMarker);
		GenPairList(mMoveWatcher, mStaticMarker);
		GenPairList(mMoveWatcher, mMoveMarker);
	}

	public void SetEnable(bool flag) {
		mEnabled = flag;
	}

	private void InitRadis(float enterRadis, float leaveRadis) {
		// Radius lists are indexed by (int)AoiType, so every enum value must be below this count
		// or the assignments below throw.
		int count = 24;
		mAoiEnterRadis2List = new List<float>(count);
		mAoiLeaveRadis2List = new List<float>(count);
		mHotRadis2List = new List<float>(count);

		mDefaultEnterRadis = enterRadis;
		mDefaultLeaveRadis = leaveRadis;

		float defaultEnterRadis2 = mDefaultEnterRadis * mDefaultEnterRadis;
		float defaultLeaveRadis2 = mDefaultLeaveRadis * mDefaultLeaveRadis;

		mMinEnterRadis = mDefaultEnterRadis;
		//！！！目前需要的Hot类型只有战斗队伍感知Hot，战报模型感知Interest
		mHotFactor = 2.5f;
		mMoveFactor = 0.25f;
		// A quarter of the squared enter radius is half the enter distance: 19.5 for an enter
		// radius of 39.
		mMoveRadis2 = defaultEnterRadis2 * mMoveFactor;

		for (int i = 0; i < count; ++i) {
			mAoiEnterRadis2List.Add(0);
			mAoiLeaveRadis2List.Add(0);
			mHotRadis2List.Add(0);
		}
		foreach (AoiType type in Enum.GetValues(typeof(AoiType))) {
			mAoiEnterRadis2List[(int)type] = defaultEnterRadis2;
			mAoiLeaveRadis2List[(int)type] = defaultLeaveRadis2;
			// The hot value is squared, so the factor 2.5 widens the distance by its square root,
			// about 1.58: 39 becomes roughly 61.7.
			mHotRadis2List[(int)type] = defaultEnterRadis2 * mHotFactor;
		}
		// Marking watchers as moved makes the next update pair them against markers again.
		foreach (Entity entity in mEntityMap.Values) {
			if (entity.isWatcher) {
				entity.mode |= Move;
			}
		}
	}

	/// <summary>
	/// 设置不同类型的标志的默认感知半径（地图经过长宽比缩放调整）
	/// </summary>
	/// <param name="type">类型</param>
	/// <param name="enterRadis">进入半径</param>
	/// <param name="leaveRadis">离开半径</param>
	public void SetRadis(AoiType type, float enterRadis, float leaveRadis) {
		// Negative radii leave the settings unchanged.
		if (enterRadis >= 0 && leaveRadis >= 0) {
			mAoiEnterRadis2List[(int)type] = enterRadis * enterRadis;
			mAoiLeaveRadis2List[(int)type] = leaveRadis * leaveRadis;
			mHotRadis2List[(int)type] = enterRadis * enterRadis * mHotFactor;
			// The move threshold follows the smallest enter radius set so far, so entities trigger
			// rechecks after shorter moves; nothing here makes it grow again.
			if (enterRadis < mMinEnterRadis) {
				mMinEnterRadis = enterRadis;
				mMoveRadis2 = mMinEnterRadis * mMinEnterRadis * mMoveFactor;
			}

			foreach (Entity entity in mEntityMap.Values) {
				if (entity.isWatcher) {
					entity.mode |= Move;
				}
			}
		}
	}

	private float GetEnterRadis2(AoiType type) {
		int t = (int)type;
		// Types beyond the list fall back to the default radius squared.
		if (mAoiEnterRadis2List.Count > t) {
			return mAoiEnterRadis2List[t];
		} else {
			return mDefaultEnterRadis * mDefaultEnterRadis;
		}
	}
	private float GetLeaveRadis2(AoiType type) {
		int t = (int)type;
		if (mAoiLeaveRadis2List.Count > t) {
			return mAoiLeaveRadis2List[t];
		} else {
			return mDefaultLeaveRadis * mDefaultLeaveRadis;
		}
	}
	private float GetHotRadis2(AoiType type) {
		int t = (int)type;
		if (mHotRadis2List.Count > t) {
			return mHotRadis2List[t];
		} else {
			return mDefaultEnterRadis * mDefaultEnterRadis * 2.5f;
		}
	}

	//距离的平方，目测和实际距离是同一个效果
	private float Dist(Vector2 pos1, Vector2 pos2) {
		return Vector2.SqrMagnitude(pos1 - pos2);
	}
	private float Dist(Entity a, Entity b) {
		return Vector2.SqrMagnitude(a.curPos - b.curPos);
	}

	/// <summary>
	/// Near the specified pos1 and pos2.
	/// 平方计算，应该比距离计算快一些
	/// </summary>
	/// <param name="pos1">Pos1.</param>
	/// <param name="pos2">Pos2.</param>
	private bool IsNear(Vector2 pos1, Vector2 pos2) {
		// Squared distance against the squared threshold, so no square root is taken.
		return Dist(pos1, pos2) <= mMoveRadis2;
	}

	///下面是开放给lua的接口

	/// <summary>
	/// Clears all used feilds like entityMap, watcherInterestMap and hotEntityPair.
	/// 退出战斗场景时清空使用
	/// </summary>
	public void ClearAll() {
		// Callback registrations and radius settings are kept; the moving and static lists are
		// rebuilt at the next update anyway.
		mEntityMap.Clear();
		mWatcherInterestMap.Clear();
		mHotEntityPair.Clear();
	}

	/// <summary>
	/// 为了把同一类型的标志和同一id的标志的id唯一化
	/// 这样搞目前最大1千万的id，+type后最大10亿
	/// </summary>
	/// <returns>The identifier.</returns>
	/// <param name="type">Type.</param>
	/// <param name="typeId">Type identifier.</param>
	private int CreateId(AoiType type, int typeId) {
		// Type fills the digits above the lowest seven: type 3 with typeId 42 gives 30000042, and
		// typeId 12345678 keeps only 2345678, giving 32345678.
		return (int)type * 10000000 + typeId % 10000000;
	}

	/// <summary>
	/// 添加一个标志依赖
	/// </summary>
	/// <param name="isWatcher">True-观察者,False-被标志者.</param>
	/// <param name="type">类型.</param>
	/// <param name="typeId">类型对应的id</param>
	/// <param name="pos">初始位置.</param>
	public int AddEntity(bool isWatcher, AoiType type, int typeId, Vector2 pos) {
		int id = CreateId(type, typeId);
		// Adding an existing id keeps the old entity and its position and still returns the id.
		if (!mEntityMap.ContainsKey(id)) {
			Entity entity = new Entity();
			entity.id = id;
			entity.curPos = pos;
			entity.lastPos = pos;
			entity.isWatcher = isWatcher;
			entity.type = type;
			entity.typeId = typeId;
			// Starting with Move puts the new entity in a moving list at the next update so it is
			// paired at once.
			entity.mode = Move;
			mEntityMap[id] = entity;
		}
		return id;
	}

	/// <summary>
	/// 删除一个标志依赖.
	/// </summary>
	/// <param name="type">类型.</param>
	/// <param name="typeId">类型对应的id</param>
	public void DelEntity(AoiType type, int typeId) {
		Entity entity;
		int id = CreateId(type, typeId);
		if (mEntityMap.TryGetValue(id, out entity)) {
			if (entity.isWatcher) {
				//观察者需要从观察者兴趣轭里删除，外面的标志者应该没了
				if (mWatcherInterestMap.ContainsKey(entity)) {
					// Its markers lose Interest and are marked moved so the next update pairs them
					// with the remaining watchers.
					foreach (Entity marker in mWatcherInterestMap[entity]) {
						marker.mode = (marker.mode & ~Interest) | Move;
					}
					mWatcherInterestMap.Remove(entity);
				}
				//可能还需要从热点列表里面删除
				for (int i = mHotEntityPair.Count - 1; i >= 0; --i) {
					// Backward iteration keeps indexes valid while RemoveAt shifts later pairs.
					EntityPair pair = mHotEntityPair[i];
					if (pair.watcher.id == id) {
						pair.marker.mode = (pair.marker.mode & ~Hot) | Move;
						mHotEntityPair.RemoveAt(i);
					}
				}
			} else {
				//标志者需要从各个观察者兴趣轭里删除
				foreach (Entity watcher in mWatcherInterestMap.Keys) {
					List<Entity> interest = mWatcherInterestMap[watcher];
					bool isBreak = false;
					for (int i = 0; i < interest.Count; ++i) {
						Entity marker = interest[i];
						if (marker.id == id) {
							interest.RemoveAt(i);
							isBreak = true;
							break;
						}
					}
					if (isBreak) {
						break;
					}
				}
				//可能还需要从热点列表里面删除
				for (int i = mHotEntityPair.Count - 1; i >= 0; --i) {
					EntityPair pair = mHotEntityPair[i];
					if (pair.marker.id == id) {
						mHotEntityPair.RemoveAt(i);
					}
				}
			}
			// No leave callbacks are raised on this removal path.
			mEntityMap.Remove(id);
		}
	}

	public void RegisterEnterCallBack(AoiType type, LuaInterface.LuaFunction cb) {
		mEnterCallBackMap[type] = cb;
	}

	public void RegisterLeaveCallBack(AoiType type, LuaInterface.LuaFunction cb) {
		mLeaveCallBackMap[type] = cb;
	}

	public void RegisterEnterCallBackDelegate(AoiType type, aoiDelegate dg) {
		mEnterCallBackDelegateMap[type] = dg;
	}

	public void RegisterLeaveCallBackDelegate(AoiType type, aoiDelegate dg) {
		mLeaveCallBackDelegateMap[type] = dg;
	}

	/// <summary>
	/// 更新一个依赖的位置
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="pos">Position.</param>
	public void EntityUpdate(int id, Vector2 pos) {
		Entity entity;
		if (mEntityMap.TryGetValue(id, out entity)) {
			entity.curPos = pos;
			// curPos always follows the caller, but lastPos and Move change only past the
			// threshold: with 380.25, moving from (0,0) to (10,10) gives 200 and is ignored, to
			// (15,15) gives 450 and flags Move.
			if (!IsNear(pos, entity.lastPos)) {
				entity.lastPos = pos;
				entity.mode |= Move;
			}
		}
	}

	/// <summary>
	/// 修改依赖类型 走到Distribute时会根据类型向对应的列表中添加
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="isWatcher">If set to <c>true</c> is watcher.</param>
	public void ChangeType(int id, bool isWatcher) {
		Entity entity;
		if (mEntityMap.TryGetValue(id, out entity)) {
			if (entity.isWatcher != isWatcher) {
				List<Entity> interest;
				// Leaving the watcher role drops its interest list and frees those markers for
				// repairing.
				if (mWatcherInterestMap.TryGetValue(entity, out interest)) {
					foreach (Entity marker in interest) {
						marker.mode = (marker.mode & ~Interest) | Move;
					}
					mWatcherInterestMap.Remove(entity);
				}
				// As a marker it is taken out of any watcher list holding it.
				if ((entity.mode & Interest) != 0) {
					foreach (List<Entity> list in mWatcherInterestMap.Values) {
						list.Remove(entity);
					}
					entity.mode &= ~Interest;
				}
				// The version bump below makes FlushPair drop every hot pair recorded with the old
				// version.
				entity.isWatcher = isWatcher;
				//下次更新会按照类型重新分配
				entity.version++;
			}
		}
	}

	//entity分发
	private void DistributeEntity() {
		mMoveWatcher.Clear();
		mStaticWatcher.Clear();
		mMoveMarker.Clear();
		mStaticMarker.Clear();

		// Move is cleared as each entity is queued, so it is paired once per reported movement.
		var enumerator = mEntityMap.GetEnumerator();
		while (enumerator.MoveNext()) {
			Entity entity = enumerator.Current.Value;
			int mode = entity.mode;
			if (entity.isWatcher) {
				if ((mode & Move) != 0) {
					mMoveWatcher.Add(entity);
					entity.mode &= ~Move;
				} else {
					mStaticWatcher.Add(entity);
				}
			} else {
				// Markers already in an interest list or hot pair are rechecked by the flush
				// methods instead.
				if ((mode & Hot) != 0 || (mode & Interest) != 0) {
					continue;
				}
				if ((mode & Move) != 0) {
					mMoveMarker.Add(entity);
					entity.mode &= ~Move;
				} else {
					mStaticMarker.Add(entity);
				}
			}
		}
		enumerator.Dispose();
	}

	private void AddToInterestList(Entity watcher, Entity marker) {
		// A marker already flagged Interest is not added again, so it sits in one watcher's list
		// at a time.
		if ((marker.mode & Interest) != 0) {
			return;
		}
		marker.mode |= Interest;
		List<Entity> list;
		if (!mWatcherInterestMap.TryGetValue(watcher, out list)) {
			list = new List<Entity>();
			mWatcherInterestMap[watcher] = list;
		}
		list.Add(marker);
		LuaInterface.LuaFunction enterCallBack;
		// The Lua callback runs before the delegate; both get the marker's type and its own
		// typeId, not the combined id.
		if (mEnterCallBackMap.TryGetValue(marker.type, out enterCallBack)
			&& enterCallBack != null) {
			enterCallBack.Call((int)marker.type, marker.typeId);
		}
		aoiDelegate enterD;
		if (mEnterCallBackDelegateMap.TryGetValue(marker.type, out enterD)
			&& enterD != null) {
			enterD(marker.type, marker.typeId);
		}
	}

	private void DelFromInterestList(Entity watcher, Entity marker) {
		// Only clears the flag and raises leave callbacks; the caller removes the marker from the
		// list.
		marker.mode &= ~Interest;
		LuaInterface.LuaFunction callBack;
		if (mLeaveCallBackMap.TryGetValue(marker.type, out callBack)
			&& callBack != null) {
			callBack.Call((int)marker.type, marker.typeId);
		}
		aoiDelegate leaveD;
		if (mLeaveCallBackDelegateMap.TryGetValue(marker.type, out leaveD)
			&& leaveD != null) {
			leaveD(marker.type, marker.typeId);
		}
	}

	private void AddToHotList(Entity watcher, Entity marker) {
		// The Hot bit keeps the marker out of DistributeEntity until FlushPair removes the pair.
		marker.mode |= Hot;
		EntityPair pair;
		pair = new EntityPair();
		pair.watcher = watcher;
		pair.marker = marker;
		pair.watcherVersion = watcher.version;
		pair.markerVersion = marker.version;
		mHotEntityPair.Add(pair);
	}

	//处理一个可标志者给watcher带来的影响，是进入兴趣列表，还是进入热点列表
	private void GenPair(Entity watcher, Entity marker) {
		// With defaults a squared distance of 1000 enters the interest list, 3000 becomes a hot
		// pair and 4000 is ignored.
		float dist = Dist(watcher, marker);
		if (dist < GetEnterRadis2(marker.type)) {
			AddToInterestList(watcher, marker);
		} else if (dist < GetHotRadis2(marker.type)) {
			AddToHotList(watcher, marker);
		}
	}

	private void GenPairList(List<Entity> watcherList, List<Entity> markerList) {
		for (int i = 0; i < watcherList.Count; ++i) {
			for (int j = 0; j < markerList.Count; ++j) {
				Entity watcher = watcherList[i];
				Entity marker = markerList[j];
				GenPair(watcher, marker);
			}
		}
	}

	//更新热点对，从热点列表移动到兴趣列表，或者从热点列表里面删除
	private void FlushPair() {
		for (int i = mHotEntityPair.Count - 1; i >= 0; --i) {
			// A pair is dropped when either side changed role since it was made or the marker
			// already joined some interest list.
			EntityPair pair = mHotEntityPair[i];
			//删除这项
			if (pair.watcher.version != pair.watcherVersion || pair.marker.version != pair.markerVersion) {
				pair.marker.mode &= ~Hot;
				mHotEntityPair.RemoveAt(i);
				continue;
			}
			if ((pair.marker.mode & Interest) != 0) {
				pair.marker.mode &= ~Hot;
				mHotEntityPair.RemoveAt(i);
				continue;
			}
			// Beyond the hot radius the pair is dropped, inside the enter radius it is promoted,
			// and in between it stays for the next update.
			float dist = Dist(pair.watcher, pair.marker);
			//删除这项
			if (dist > GetHotRadis2(pair.marker.type)) {
				pair.marker.mode &= ~Hot;
				mHotEntityPair.RemoveAt(i);
			} else if (dist < GetEnterRadis2(pair.marker.type)) {//进入兴趣列表
				AddToInterestList(pair.watcher, pair.marker);
				pair.marker.mode &= ~Hot;
				mHotEntityPair.RemoveAt(i);
			}
		}
	}

	//刷新兴趣轭，判断一个依赖是否需要从队伍的兴趣轭里删除
	private void FlushInterestEntity() {
		var enumerator = mWatcherInterestMap.GetEnumerator();
		while (enumerator.MoveNext()) {
			Entity watcher = enumerator.Current.Key;
			//观察者移动，或其兴趣集合里的标志者移动时，重新检查这个兴趣集合
			if ((watcher.mode & Move) != 0 || enumerator.Current.Value.Exists(m => (m.mode & Move) != 0)) {
				List<Entity> list = enumerator.Current.Value;
				mTmpDelList2.Clear();
				for (int i = 0; i < list.Count; i++) {
					Entity marker = list[i];
					float dist = Dist(watcher, marker);
					// Leaving uses the larger leave radius, so with defaults a marker that entered
					// inside 39 is removed only beyond 45 and does not enter and leave repeatedly
					// at the edge.
					if (dist > GetLeaveRadis2(marker.type)) {
						DelFromInterestList(watcher, marker);
						mTmpDelList2.Add(marker);
					}
				}
				// Removal happens after the scan so the index loop above is not disturbed.
				for (int i = 0; i < mTmpDelList2.Count; ++i) {
					list.Remove(mTmpDelList2[i]);
				}
			}
		}
		enumerator.Dispose();
	}
}
