/*
 * Plans a route between two logical 2D points as FWMovement steps. Inside one scene it uses
 * MapInstance's straight-line test and A*; when teleports are loaded it runs Dijkstra over a
 * 64-node weight matrix. InitSceneJumps fills that matrix: teleport i (1-based) is entry node i
 * and exit node i + jumpPointNum, with preset weights in MGraph and step lists in paths. Each
 * multi-scene query adds start node 2n+1 and end node 2n+2, links them to chosen teleports by
 * walks, and runs DijFindWay. It then joins the step lists along the chain and removes its own
 * edges. Results stay in mResultPath until the next query.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using LuaInterface;

public class DijFindPath
{
	/// <summary>
	/// Side of the square weight matrix. Every node index, including the query end node 2n+2, must
	/// be below 64, which allows at most 30 teleport points.
	/// </summary>
	static readonly int MAXNUM = 64;
	/// <summary>
	/// Weight value meaning no edge; DijFindWay ignores any negative weight or distance.
	/// </summary>
	static readonly int INFINITE = -1;
	
	private float[,] MGraph = new float[MAXNUM, MAXNUM];
	/// <summary>
	/// Steps behind each matrix edge, null where an edge has no steps; FindPathListImpl appends
	/// these lists in chain order.
	/// </summary>
	private List<FWMovement>[,] paths = new List<FWMovement>[MAXNUM, MAXNUM];
	/// <summary>
	/// Number of parsed teleports, which is also the offset from a teleport's entry node to its
	/// exit node.
	/// </summary>
	private int jumpPointNum;
	
	private List<JumpPoint> mSceneJumps = new List<JumpPoint>();// 传送点列表
	/// <summary>
	/// Keyed by start area, then end area, each holding the configured teleport routes between the
	/// two.
	/// </summary>
	private Dictionary<int, Dictionary<int, List<AreaJumpPath>>> mAreaList = 
		new Dictionary<int, Dictionary<int, List<AreaJumpPath>>>();// 跨地图传送路径
	
	private int mResultLen;
	private List<FWMovement> mResultPath = new List<FWMovement>();
	/// <summary>
	/// Maximum distance between the final step's end and a teleport entry for that teleport to be
	/// appended as the last step.
	/// </summary>
	private int jumpPointRange = 2;

	public DijFindPath()
	{
		
	}
	
	/// <summary>
	/// Keeps x and z truncated toward zero and drops y; (3.7, 5, -2.6) becomes (3, -2).
	/// </summary>
	private Vector2 Vector3ToLogicalV2(Vector3 point)
	{
		return new Vector2((int)point.x, (int)point.z);
	}

	public FWMovement[] GetDijPath()
	{
		return mResultPath.ToArray();
	}

	public int GetDijLength()
	{
		return mResultPath.Count;
	}
	
	public Vector2 GetNewEndPos()
	{
		return new Vector2(0f, 0f);
	}
	
	/// <summary>
	/// 清除x/y的一条边(因为是双向图，所以必须同时将与该边相对称的对角线重置)
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	private void ClearMGraph(int x, int y)
	{
		MGraph[x, y] = INFINITE;
		if(paths[x, y] != null)
			paths[x, y] = null;
	}

	// 寻找到达指定点的路点，返回的值通过GetDijPath获得
	public bool FindPathList(Vector2 start, Vector2 end, float range)
	{
		// Reset before each query, so a failed query leaves an empty result rather than the
		// previous route.
		mResultLen = 0;
		mResultPath.Clear();

		// 有传送点则进入多场景查找，否则单场景查找
		if(mSceneJumps.Count > 0)
		{
			// 多场景寻路
			if(!FindPathListImpl(start, end, range))
				return false;
		}
		else
		{
			// Replaces the list object; arrays already handed out by GetDijPath are separate
			// copies and stay unchanged.
			mResultPath = AStarFindPath(start, end, range);
			mResultLen = mResultPath.Count;
		}
		
		// 当终点点在传送点附近时，加上最后一步的寻路
		if(mResultLen > 0)
		{
			// If the walk ends within jumpPointRange of a teleport entry, the teleport itself is
			// appended. Only the first match in list order is used, and way_config is its 1-based
			// index.
			Vector2 _t_end = mResultPath[mResultLen-1].end_point;
			var _len_num = mSceneJumps.Count;
			for(int i = 0; i < _len_num; ++i)
			{
				// Example: a walk ending at (10,10) and a teleport entry at (11,11) are about 1.41
				// apart, within the range of 2, so that teleport is added.
				float _t_d = Vector2.Distance(_t_end, mSceneJumps[i].start);
				if(_t_d <= jumpPointRange)
				{
					FWMovement _mt = new FWMovement();
					_mt.start_point = mSceneJumps[i].start;
					_mt.end_point = mSceneJumps[i].end;
					_mt.type = mSceneJumps[i].isSpecialJump ? FWMoveType.DOOR_SPECIAL : FWMoveType.DOOR;
					_mt.way_config = i + 1;
					mResultPath.Add(_mt);
					mResultLen += 1;
					break;
				}
			}
		}
		// A teleport step is only added after a non-empty walk, so an unreachable target returns
		// false even if it sits on a teleport.
		return mResultLen > 0;
	}

	// 多场景寻路
	public bool FindPathListImpl(Vector2 start, Vector2 end, float range)
	{
		// 起点和终点所在的地图编号
		int startArea = MapInstance.GetInstance().GetAreaNoOfPosition((int)start.x, (int)start.y);
		// The area numbers of the two points choose between the same-scene and cross-scene linking
		// below.
		int endArea = MapInstance.GetInstance().GetAreaNoOfPosition((int)end.x, (int)end.y);
		
		// 在原有的驻点间，添加起点和终点驻点，分别为2*n+1和2*n+2
		int sIndex = 2 * mSceneJumps.Count + 1;
		// Example: with 5 teleports, entries are nodes 1..5, exits 6..10, the start node is 11 and
		// the end node is 12.
		int eIndex = 2 * mSceneJumps.Count + 2;
		// Drops any direct start-to-end edge; only the same-scene branch sets one again.
		MGraph[sIndex, eIndex] = INFINITE;
		paths[sIndex, eIndex] = null;
		
		if(startArea == endArea)
		{
			// 起点与终点在同一场景
			if(!CalculateSameAreaIndexList(start, end, range, sIndex, eIndex, startArea, endArea))
				return false;
		}
		else
		{
			// 起点与终点在不同场景
			if(!CalculateDiffAreaIndexList(start, end, range, sIndex, eIndex, startArea, endArea))
				return false;
		}

		// Returns the node chain from sIndex to eIndex, or null when the end node cannot be
		// reached.
		int[] _t_path = DijFindWay(MGraph, sIndex, eIndex);
		
		if(_t_path != null)
		{
			for(int i = 0; i < _t_path.Length-1; ++i)
			{
				// Chain 11, 3, 8, 12 appends paths[11,3], paths[3,8] and paths[8,12] in that
				// order; every edge on the chain is expected to carry a step list.
				foreach(FWMovement m in paths[_t_path[i], _t_path[i+1]])
				{
					mResultPath.Add(m);
				}
			}
		}
		
		mResultLen = mResultPath.Count;
		
		// 将起点、终点驻点数据清除 
		for(int i = 0; i < MAXNUM; ++i)
		{
			// The query wrote only into row sIndex and column eIndex; clearing these rows and that
			// column returns the matrix to the preset teleport graph before the next query.
			ClearMGraph(i, eIndex);	// 清除(i,2*jumpPointNum + 2)的权值
			ClearMGraph(sIndex, i);	// 清除(2*jumpPointNum + 1,i)的权值
			ClearMGraph(eIndex, i);	// 清除(2*jumpPointNum + 2,i)的权值
		}
		
		return mResultLen > 0;
	}

	private List<FWMovement> AStarFindPath(Vector2 start, Vector2 end, float range)
	{
		List<FWMovement> path_list = new List<FWMovement>();
		// A walkable straight line gives one MOVE step that stops range short of the target;
		// anything else goes to MapInstance's path search.
		if (MapInstance.GetInstance().IsStraightLine(start, end, true) )
		{
			FWMovement fwm = new FWMovement{};
			fwm.start_point = start;
			float range_dis = Vector2.Distance(start, end);
			// Example: start (0,0), end (10,0) and range 3 give end point (7,0); with range 10 or
			// more the step ends where it starts.
			if (range_dis <= range )
			{
				fwm.end_point = start;
			}
			else
			{
				fwm.end_point = (end - start).normalized * (range_dis - range)  + start;
			}
			fwm.type = FWMoveType.MOVE;
			fwm.way_config = 0;
			path_list.Add(fwm);
		}
		else
		{
			bool _t_ret = MapInstance.GetInstance().FindWay(start, end, range, false);
			if (_t_ret == true)
			{
				AStarPoint[] _t_path = MapInstance.GetInstance().getPath();
				// The loop pairs array elements from the last toward index 0, so the last element
				// is taken as the first waypoint. n points give n-1 steps, and a failed search
				// gives an empty list.
				for(int i = _t_path.Length - 1; i > 0; --i)
				{
					path_list.Add(new FWMovement{
						start_point = new Vector2(_t_path[i].x, _t_path[i].y),
						end_point = new Vector2(_t_path[i-1].x, _t_path[i-1].y),
						type = FWMoveType.MOVE,
						way_config = 0});
				}
			}
		}
		return path_list;
	}

	private float CalcMovePathWeight(List<FWMovement> path)
	{
		// Sum of step lengths: steps (0,0) to (3,4) and (3,4) to (3,10) weigh 5 + 6 = 11; an empty
		// list weighs 0.
		float weight = 0.0f;
		for(int i = 0; i < path.Count; ++i)
		{
			FWMovement fwm = path[i];
			weight += Vector2.Distance(fwm.start_point, fwm.end_point);
		}
		
		return weight;
	}
	
	/// <summary>
	/// Pairs a configured teleport route with its estimated total cost for sorting and filtering.
	/// </summary>
	private class JumpPathInfo
	{
		public AreaJumpPath jumpPath;
		public float weight;
	}
	
	// 查找起点,驻点,终点之间权值最小的路径，从而确定是否需要修改矩阵
	private bool CalculateDiffAreaIndexList(Vector2 start, Vector2 end, float range, int sIndex, int eIndex, int startArea, int endArea)
	{
		// Returns false when no route is configured from startArea to endArea. Otherwise each
		// route is scored as the straight distance to its entry, plus the distance from its exit
		// end to the target, plus its own weight; e.g. 12 + 8 + 30 = 50. Only the cheapest route
		// after the ascending sort is linked into the graph.
		List<JumpPathInfo> _t_jump_paths = new List<JumpPathInfo>();
		
		if(!mAreaList.ContainsKey(startArea) || !mAreaList[startArea].ContainsKey(endArea))
			return false;
		
		List<AreaJumpPath> paths = mAreaList[startArea][endArea];
		for(int i = 0; i < paths.Count; ++i)
		{
			// Teleport indices are 1-based, hence the -1 when indexing mSceneJumps.
			AreaJumpPath p = paths[i];// 驻点列表
			// 起点到驻点sIndex的距离 + 终点到驻点eIndex的距离 + 驻点sIndex~驻点eIndex的距离
			float d = Vector2.Distance(start, mSceneJumps[p.sIndex-1].start) 
						+ Vector2.Distance(end, mSceneJumps[p.eIndex-1].end) 
						+ p.weight;
			_t_jump_paths.Add(new JumpPathInfo{jumpPath = paths[i], weight = d});
		}

		// 权值从低到高排序
		_t_jump_paths.Sort((a, b) => { return a.weight.CompareTo(b.weight); });
		
		// 确定sIndex的邻接表情况
		CalculateStartAndEndAdjacencyList(start, end, range, sIndex, eIndex, _t_jump_paths[0].jumpPath.sIndex, _t_jump_paths[0].jumpPath.eIndex);
		return true;
	}

	// 查找起点,驻点,终点最短权值路径
	private bool CalculateSameAreaIndexList(Vector2 start, Vector2 end, float range, int sIndex, int eIndex, int start_area, int end_area)
	{
		// Starts at int.MaxValue so that, when no direct walk exists, every teleport candidate
		// passes the cost check below.
		float w = int.MaxValue;// 起终点直线距离
		// 将起点和终点组成一条路径，然后排除
		List<FWMovement> p = AStarFindPath(start, end, range);
		if(p.Count > 0)
		{
			// A direct walk becomes the sIndex-to-eIndex edge and sets the cost that teleport
			// routes must beat.
			MGraph[sIndex, eIndex] = CalcMovePathWeight(p);
			paths[sIndex, eIndex] = p; 
			
			w = MGraph[sIndex, eIndex];
		}

		List<JumpPathInfo> _t_jump_paths = new List<JumpPathInfo>();
		
		// Without a same-area entry in mAreaList only the direct edge is available, and the query
		// still proceeds.
		if(!mAreaList.ContainsKey(start_area) || !mAreaList[start_area].ContainsKey(end_area))
			return true;
		
		List<AreaJumpPath> areapa = mAreaList[start_area][end_area];
		for(int i = 0; i < areapa.Count; ++i)
		{
			// Same-area entries hold one teleport index in both fields. Its entry start and exit
			// end are both taken from pa.sIndex, and the middle term is that teleport's preset
			// entry-to-exit weight.
			AreaJumpPath pa = areapa[i];
			// 起点到驻点sIndex的距离 + 终点到驻点eIndex的距离 + 驻点sIndex~驻点eIndex的距离
			float d = Vector2.Distance(start, mSceneJumps[pa.sIndex-1].start) 
						+ Vector2.Distance(end, mSceneJumps[pa.sIndex-1].end) 
						+ MGraph[pa.sIndex, pa.sIndex + jumpPointNum];
			// Example: a direct walk of 100 and a teleport estimate of 40 links the teleport;
			// Dijkstra then chooses between both edges by their walk weights.
			if(d < w)
				_t_jump_paths.Add(new JumpPathInfo{jumpPath = areapa[i], weight = d});
		}
		for(int i = 0; i < _t_jump_paths.Count; ++i)
		{
			// Each passing candidate gets its own start and end edges, so several teleports can be
			// linked at once.
			CalculateStartAndEndAdjacencyList(start, end, range, sIndex, eIndex, _t_jump_paths[i].jumpPath.sIndex, _t_jump_paths[i].jumpPath.sIndex); 
		}
		
		return true;
	}

	// 添加传送点的逻辑，起点及终点如果与此点可直接联通则建立权值邻接表关系 
	// range:起点到传送点的距离要求；当同地图时，与传送点有一定距离则不与传送点建立连接关系
	private void CalculateStartAndEndAdjacencyList(Vector2 start, Vector2 end, float range, int sindex, int eindex, int j_sindex, int j_eindex)
	{
		// 起点到传送驻点
		List<FWMovement> p = AStarFindPath(start, mSceneJumps[j_sindex-1].start, 0);
		// The walk to the entry uses range 0 so it ends on the teleport; only a non-empty walk
		// creates the start-node edge.
		if(p.Count > 0)
		{
			paths[sindex, j_sindex] = p;
			MGraph[sindex, j_sindex] = CalcMovePathWeight(p);
		}

		// 传送驻点到终点
		p = AStarFindPath(mSceneJumps[j_eindex-1].end, end, range);
		if(p.Count > 0)
		{
			// The exit node is the teleport index plus jumpPointNum. With 5 teleports, teleport 2
			// exits at node 7, giving edges 11 to 2 and 7 to 12 around the preset 2-to-7 edge.
			j_eindex += jumpPointNum;
			paths[j_eindex, eindex] = p;
			MGraph[j_eindex, eindex] = CalcMovePathWeight(p);
		}
	}
	
	public void InitSceneJumps(LuaTable sceneJumpsTable, LuaTable jumpWeights, LuaTable areaListsConfig)
	{
		// 读取传送点
		mSceneJumps.Clear();
		mAreaList.Clear();
		// Without a teleport table the method returns here, before the graph and area lists below
		// are rebuilt.
		if(sceneJumpsTable == null)
			return;
		for(int i = 1; i <= sceneJumpsTable.Length; ++i)
		{
			JumpPoint _jp = new JumpPoint();
			try {
				// Lua tables are 1-based. An entry that fails to parse is logged and skipped, so
				// later teleports take the next index in mSceneJumps, and config indices must
				// match that numbering.
				LuaTable tmp = (LuaTable)sceneJumpsTable[i];
				
				// 是否特殊传送点
				_jp.isSpecialJump = (bool)tmp["IsSpecialJump"];
				
				// 起始点
				_jp.start = Vector3ToLogicalV2((Vector3)tmp["StartPoint"]);
				// 终止点
				_jp.end = Vector3ToLogicalV2((Vector3)tmp["EndPoint"]);
				// 传送门特效
				_jp.pointEffect = (string)tmp["PointEffect"];
				// 连续传送点
				LuaTable cp = (LuaTable)tmp["ContinuesPoint"];
				for(int index = 1; index <= cp.Length; ++index)
				{
					LuaTable tcp = (LuaTable)cp[index];
					JumpPoint.ContinuePoint tmpcp = new JumpPoint.ContinuePoint{
						point = Vector3ToLogicalV2((Vector3)tcp["Point"]),
						effect = (string)tcp["Effect"]};
					_jp.cps.Add(tmpcp);
				}
				mSceneJumps.Add(_jp);
			}
			catch(System.Exception ex)	
			{
				QLog.Log("Parse SceneJumps Table Error. ex:{0}", ex.ToString());
			}
		}
		jumpPointNum = mSceneJumps.Count;
		
		// 初始化图
		for(int i = 0; i < MAXNUM; ++i)
		{
			for(int j = 0; j < MAXNUM; ++j)
			{
				// Every weight starts at -1 and every step list at null, so only edges from the
				// weight config exist before a query.
				paths[i, j] = null;
				MGraph[i, j] = INFINITE;
			}
		}
		
		// 读取传送点矩阵
		LuaDictTable swls = jumpWeights.ToDictTable();
		// Outer keys are source nodes and inner keys are target nodes; each inner value holds a
		// weight and a path_list of steps with x/z coordinates. A parse error abandons the rest of
		// that source node's targets.
		foreach(DictionaryEntry sw in swls)
		{
			try
			{
				LuaTable sw_d = (LuaTable)sw.Value;
				LuaDictTable ewls = sw_d.ToDictTable();
				foreach(DictionaryEntry ew in ewls)
				{
					LuaTable ew_d = (LuaTable)ew.Value;
					int st = Convert.ToInt32(sw.Key);
					int et = Convert.ToInt32(ew.Key);
					
					// The value must be boxed as a double; any other boxed type makes this cast
					// throw.
					float w = (float)(double)ew_d["weight"];// 权值
					// 传送路径字典
					MGraph[st, et] = w;
					LuaTable pl = (LuaTable)ew_d["path_list"];
					for(int index = 1 ; index <= pl.Length; ++index)
					{
						LuaTable _t_tmp = (LuaTable)pl[index];
						LuaTable spoint = (LuaTable)_t_tmp["start_point"];
						LuaTable epoint = (LuaTable)_t_tmp["end_point"];
						FWMovement m = new FWMovement{
							start_point = new Vector2((float)(double)spoint["x"], (float)(double)spoint["z"]),
							end_point = new Vector2((float)(double)epoint["x"], (float)(double)epoint["z"]),
							type = (FWMoveType)Convert.ToInt32(_t_tmp["move_type"]),
							way_config = Convert.ToInt32(_t_tmp["way_config"])
							};
						if(paths[st, et] == null)
						{
							paths[st, et] = new List<FWMovement>();
						}
						paths[st, et].Add(m);
					}
				}
			}
			catch(Exception ex)
			{
				QLog.Log("Parse Weights Config Table Error. ex:{0}", ex.ToString());
			}
		}

		// 读取场景传送点列表配置
		LuaDictTable areals = areaListsConfig.ToDictTable();
		// Outer and inner keys are area numbers. Same-area lists hold bare teleport indices;
		// cross-area lists hold tables with sindex, eindex and weight.
		foreach(DictionaryEntry al in areals)
		{
			try
			{
				int key1 = Convert.ToInt32(al.Key);
				LuaTable value1 = (LuaTable)al.Value;
				if(value1 == null)
					continue;
				LuaDictTable vl = value1.ToDictTable();
				foreach(DictionaryEntry v in vl)
				{
					int key2 = Convert.ToInt32(v.Key);
					LuaTable value2 = (LuaTable)v.Value;
					if(value2 == null)
						continue;
					
					for(int i = 1; i <= value2.Length; ++i)
					{
						AreaJumpPath para = new AreaJumpPath();
						if(key1 == key2)
						{
							// 当场景ID一致时，在路线中添加传送点
							para.sIndex = Convert.ToInt32(value2[i]);
							para.eIndex = Convert.ToInt32(value2[i]);
							para.weight = 0;
						}
						else
						{
							// 地图驻点静态配置
							LuaTable st = (LuaTable)value2[i];
							para.sIndex = Convert.ToInt32(st["sindex"]);
							para.eIndex = Convert.ToInt32(st["eindex"]);
							para.weight = (float)(double)st["weight"];
						}
						
						// Creates the nested dictionary and list on first use, so repeated keys
						// append to the same list.
						if(mAreaList.ContainsKey(key1))
						{
							if(!mAreaList[key1].ContainsKey(key2))
								mAreaList[key1].Add(key2, new List<AreaJumpPath>());
						}
						else
						{
							mAreaList.Add(key1, new Dictionary<int, List<AreaJumpPath>>());
							mAreaList[key1].Add(key2, new List<AreaJumpPath>());
						}
						mAreaList[key1][key2].Add(para);
					}
				}
			}
			catch(Exception ex)
			{
				QLog.Log("Parse Area List Config Table Error. ex:{0}", ex.ToString());
			}
		}
	}

	// 获取最短路径
	private int[] DijFindWay(float[,] graph, int start, int end)
	{
		// Array-based Dijkstra over all 64 nodes. Distances start as the start node's row, where
		// -1 means unknown, and each round settles the closest reachable unsettled node. It stops
		// once the end node is settled or nothing reachable remains.
		float[] dist = new float[MAXNUM];   
		bool[] isFinding = new bool[MAXNUM];
		int[] pre = new int[MAXNUM];
		List<int> finding = new List<int>();
		
		isFinding[start] = true;
		for(int i = 0; i < MAXNUM; i++){
			if(i != start){
				finding.Add(i);
				dist[i] = graph[start, i];
				pre[i] = start;
			}
		}
		
		while(finding.Count > 0){
			int loc = -1;
			float minDis = int.MaxValue;
			for(int i = 0; i < MAXNUM; i++){
				// dist[i] >= 0 skips unknown distances; minDis starts at int.MaxValue so any real
				// distance qualifies.
				if(!isFinding[i] && minDis > dist[i] && dist[i] >= 0){
					minDis = dist[i];
					loc = i;
				}
			}
			
			if(loc == -1){
				// 剩下的顶点不可达图（因为断图了）
				break;
			}
			
			if(!isFinding[loc]){
				isFinding[loc] = true;
				finding.Remove(loc);
			}
			if(isFinding[end]){
				break;
			}
			for(int k = 0; k < MAXNUM; k++){
				if(!isFinding[k] && graph[loc, k] >= 0){ 
					// A -1 distance can't be compared with >, so an unknown distance is set
					// directly.
					if(dist[k] == INFINITE){// 原本不存在
						dist[k] = dist[loc] + graph[loc, k];
						pre[k] = loc;
					}
					else if(dist[k] > dist[loc] + graph[loc, k]){// 原本权值较大
						dist[k] = dist[loc] + graph[loc, k];
						pre[k] = loc;
					}
				}
			}
		}
		
		if(dist[end] == INFINITE){
			QLog.Log(string.Format("Can't find the path from {0} to {1}" ,start, end));
			return null;
		}
		
		// pre starts as the start node for every other node. Example: pre[12]=7, pre[7]=2 and
		// pre[2]=11 push 12, 7, 2, 11, and ToArray yields them in pop order as 11, 2, 7, 12.
		Stack<int> stemp = new Stack<int>();
		stemp.Push(end);
		int temp = end;
		while(temp != start) {
			if(temp >= pre.Length)
			{
				QLog.LogError("[fatal]DijFindWay get error.");
				return null;
			}
			temp = pre[temp];
			stemp.Push(temp);
		}
		return stemp.ToArray();// 逆序
	}
	
	#region 场景传送点数据和功能
	// 传送点组
	private class JumpPoint
	{
		public Vector2 start;		// 起始点
		public Vector2 end;			// 结束点
		public bool isSpecialJump;	// 是否是特殊传送点
		public string pointEffect;	// 传送点特效名称

		// 连续传送点
		public List<ContinuePoint> cps = new List<ContinuePoint>();
		/// <summary>
		/// Filled from each teleport's ContinuesPoint list, with points truncated to x/z like the
		/// teleport ends.
		/// </summary>
		public class ContinuePoint
		{
			public Vector2 point;
			public string effect;
		}
	}
	
	/// <summary>
	/// Indices are 1-based positions in mSceneJumps; same-area entries use one teleport index for
	/// both and weight 0.
	/// </summary>
	private class AreaJumpPath
	{
		public int sIndex;	// 起始点
		public int eIndex;	// 结束点
		public float weight;// 己点权重(总权重是 传送点到起始点权重 + 传送点到终止点权重 + weight)
	}
	#endregion
}
