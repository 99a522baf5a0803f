/*
 * Builds the scene-model hierarchy from a tree of SceneModelInfoProto records and streams its leaf
 * models in and out through the Aoi system. RegistSceneModel clears the shared tables, hooks
 * onSceneModelEnter and onSceneModelLeave to the ScenePrefab AOI type and then runs
 * CreateSceneModel. CreateSceneModel places grouping nodes at once as empty GameObjects and
 * registers each leaf as an AOI entity with a numbered message holding its record and parent. When
 * Aoi reports an entity entering, its prefab and material are taken from SceneModelLoadManager's
 * caches, instantiated and placed under the stored parent, and leaving destroys that instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneModelAoiManagerr : Singleton<SceneModelAoiManagerr> {

	public static Dictionary<int, AoiSceneModelMsg> AoiSceneModelMsgList = new Dictionary<int, AoiSceneModelMsg>();

	public static Dictionary<int, GameObject> SceneModelList = new Dictionary<int, GameObject>();

	public Aoi.aoiDelegate SceneModelEnterAoi;
	public Aoi.aoiDelegate SceneModelLeaveAoi;

	private int SceneModelCount = 0;
	private static Vector2 aoiPos = Vector2.zero;

	//cache combine group info key: GameObject.name value: samename gameobjects count
	private static Dictionary<string, int> combine_model_dic = new Dictionary<string, int>();

	public class AoiSceneModelMsg
	{
		public SceneModelInfoProto msi;
		public GameObject parent;
	}

	public void CreateSceneModel(List<SceneModelInfoProto> SceneInfoList ,GameObject parent)
	{
		Vector3 mv3 = Vector3.zero;
		Quaternion mq = new Quaternion(0,0,0,0);
		Vector3 mv3s = Vector3.zero;
		Vector4 lmv4 = Vector4.zero;
		int count = SceneInfoList.Count;
		for(int i=0;i<count;i++)
		{ 
			SceneModelInfoProto smi = SceneInfoList[i];
			List<SceneModelInfoProto> child_smilist = smi.sceneModelInfoList;
			GameObject gameobj_child = null;
			// Nodes named zudang01 are skipped together with their whole subtree.
			if(smi.name == "zudang01"){continue;}
			
			// Only a null child list marks a leaf that is handed to the AOI system; a node with an
			// empty but non-null list becomes an empty GameObject and nothing below it is created.
			if(child_smilist == null)
			{
				AoiSceneModelMsg cc = new AoiSceneModelMsg();
				cc.msi = smi;
				cc.parent = parent;
				// The counter is raised before use, so after ClearSceneModel resets it the ids
				// start at 1 and each leaf of one registration gets its own id and message.
				SceneModelCount++;
				// The AOI position takes z first and then x, both doubled: px 3 and pz 5 give (10,
				// 6).
				aoiPos.Set(smi.pz*2f, smi.px*2f);
				Aoi.GetInstance().AddEntity(false, AoiType.ScenePrefab,SceneModelCount,aoiPos);
				AoiSceneModelMsgList.Add(SceneModelCount, cc);

			}else{
				gameobj_child = new GameObject(smi.name);
				mv3.Set(smi.px, smi.py, smi.pz);
				mq.Set(smi.rx, smi.ry, smi.rz,smi.rw);
				mv3s.Set(smi.sx, smi.sy, smi.sz);
				lmv4.Set(smi.loffsetx, smi.loffsety, smi.loffsetz, smi.loffsetw);
				
				gameobj_child.transform.localPosition = mv3;
				gameobj_child.transform.localRotation = mq;
				gameobj_child.transform.localScale = mv3s;
				// The values above were set while the object had no parent, so they act as world
				// values, and assigning the parent keeps that world placement.
				gameobj_child.transform.parent = parent.transform;
				if(child_smilist!=null && child_smilist.Count != 0)
				{
					CreateSceneModel(child_smilist,gameobj_child);
				}
			}
		}
	}

	public void RegistSceneModel(List<SceneModelInfoProto> SceneInfoList , GameObject parent)
	{
		// Clearing first restarts the ids at 1 and empties the batching counts before the
		// callbacks and the new entities are registered.
		ClearSceneModel();
		SceneModelEnterAoi = new Aoi.aoiDelegate(onSceneModelEnter);
		SceneModelLeaveAoi = new Aoi.aoiDelegate(onSceneModelLeave);
		Aoi.GetInstance().RegisterEnterCallBackDelegate(AoiType.ScenePrefab, SceneModelEnterAoi);
		Aoi.GetInstance().RegisterLeaveCallBackDelegate(AoiType.ScenePrefab, SceneModelLeaveAoi);
		Aoi.GetInstance().SetRadis(AoiType.ScenePrefab, 80f, 100f);

		CreateSceneModel(SceneInfoList, parent);

		QLog.Log("[key-path] [ChangeScene_second_step_scene_model] RegistSceneModel AOI");
	}

	public void ClearSceneModel()
	{
		AoiSceneModelMsgList.Clear();
		SceneModelList.Clear();
		combine_model_dic.Clear();
		SceneModelCount = 0;
	}

	public void onSceneModelEnter(AoiType type, int type_id)
	{
		if(type == AoiType.ScenePrefab)
		{
			if (!AoiSceneModelMsgList.ContainsKey(type_id))
				return;
			SceneModelInfoProto smi_now = AoiSceneModelMsgList[type_id].msi;
			GameObject parent_now = AoiSceneModelMsgList[type_id].parent;
			
			// The count for a parent name rises on every enter, even when no prefab is cached for
			// the model and nothing is instantiated.
			if(combine_model_dic.ContainsKey(parent_now.name) == false)
			{
				combine_model_dic.Add(parent_now.name, 1);
			}
			else
			{
				combine_model_dic[parent_now.name] = combine_model_dic[parent_now.name] +1;
			}
			
			Vector3 mv3 = Vector3.zero;
			Quaternion mq = new Quaternion(0,0,0,0);
			Vector3 mv3s = Vector3.zero;
			Vector4 lmv4 = Vector4.zero;
			if (SceneModelLoadManager.GetInstance().mSceneModelDic.ContainsKey(smi_now.name))
			{
				GameObject gameobj_child = (GameObject)GameObject.Instantiate(SceneModelLoadManager.GetInstance().mSceneModelDic[smi_now.name]);
				gameobj_child.name = smi_now.name;
				
				Animation lAnimation = gameobj_child.GetComponent<Animation>();
				if (lAnimation != null)
				{
					// Any Animation component is stripped from the fresh copy before it is placed.
					GameObject.DestroyImmediate(lAnimation, true);
				}
				if (SceneModelLoadManager.GetInstance().mSceneMatDic.ContainsKey(smi_now.mat))
				{
					gameobj_child.GetComponent<MeshRenderer>().sharedMaterial=SceneModelLoadManager.GetInstance().mSceneMatDic[smi_now.mat];
				}
				mv3.Set(smi_now.px, smi_now.py, smi_now.pz);
				mq.Set(smi_now.rx, smi_now.ry, smi_now.rz,smi_now.rw);
				mv3s.Set(smi_now.sx, smi_now.sy, smi_now.sz);
				lmv4.Set(smi_now.loffsetx, smi_now.loffsety, smi_now.loffsetz, smi_now.loffsetw);
				gameobj_child.transform.localPosition = mv3;
				gameobj_child.transform.localRotation = mq;
				gameobj_child.transform.localScale = mv3s;
				MeshRenderer ren = gameobj_child.GetComponent<MeshRenderer>();
				if (ren != null)
				{
					ren.lightmapScaleOffset = lmv4;
					ren.lightmapIndex = smi_now.lmindex;
				}

				gameobj_child.transform.parent = parent_now.transform;
				// Add rejects a duplicate key, so an id has to leave before it can enter again.
				SceneModelList.Add(type_id, gameobj_child);
			}
			// On the fifth counted enter under one parent name the parent is static-batched and
			// its count restarts at 0, so batching repeats after every five further enters.
			if(combine_model_dic[parent_now.name] == 5)
			{
				StaticBatchingUtility.Combine(parent_now);
				combine_model_dic[parent_now.name] = 0;
			}
		}
	}
	
	
	public void onSceneModelLeave(AoiType type, int type_id)
	{
		if(type == AoiType.ScenePrefab)
		{
			// Only ids that produced an instance are tracked here; Destroy takes effect at the end
			// of the frame.
			if (SceneModelList.ContainsKey(type_id))
			{
				GameObject leaveObj = null;
				if (SceneModelList.TryGetValue(type_id, out leaveObj))
				{
					GameObject.Destroy(leaveObj);
				}
				SceneModelList.Remove(type_id);
			}
		}
	}
	
}
