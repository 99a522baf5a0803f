/*
 * Runs DijFindPath queries on one background thread and hands results back through queues.
 * FindPathListAsync enqueues a task and signals the worker, which takes one task at a time under
 * dijLock, runs the search and queues a FindWayResult. Each Update call dequeues at most one
 * result and calls its Lua callback, so callbacks run on the thread calling Update. InitSceneJumps
 * must run first: it starts the thread if needed and replaces the search object, dropping queued
 * tasks and results.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using LuaInterface;

public class DijFindPathAsync
{
	/// <summary>
	/// Static, so all instances share one wake-up signal; auto-reset means each Set releases a
	/// single wait.
	/// </summary>
	static readonly AutoResetEvent FindTaskEvent = new AutoResetEvent(false);
	
	private Thread mFindThread;
	private DijFindPath mDij;// 路径寻找算法
	private object dijLock = new object();
	private object tqLock = new object();
	private object rqLock = new object();
	
	private class FindWayTask
	{
		public Vector2 start;
		public Vector2 end;
		public float range;
		public LuaFunction callback;
	}
	private Queue<FindWayTask> mTasksQueue = new Queue<FindWayTask>();
	
	private class FindWayResult
	{
		public bool success;
		public int pathLength;
		public FWMovement[] path;
		public Vector2 newEndPos;
		public LuaFunction callback;
		public FindWayResult(bool success, FWMovement[] path, int pathLength, Vector2 newEndPos, LuaFunction callback)
		{
			this.success = success;
			this.path = path;
			this.pathLength = pathLength;
			this.newEndPos = newEndPos;
			this.callback = callback;
		}
	}
	private Queue<FindWayResult> mResultQueue = new Queue<FindWayResult>();
	
	private bool mThreadRun = true;
	/// <summary>
	/// 8 MB stack for the worker thread.
	/// </summary>
	private int mStackSize = 1024 * 1024 * 8;
	
	public DijFindPathAsync()
	{
		
	}
	
	public void InitSceneJumps(LuaTable sceneJumps, LuaTable jumpWeights, LuaTable areaList)
	{
		mThreadRun = true;
		// A still-running worker is reused; a new thread starts only when none exists or the
		// previous one has ended.
		if(mFindThread == null || !mFindThread.IsAlive)
		{
			mFindThread = new Thread(this.FindWayInThread, mStackSize);
			mFindThread.Start();
		}
			
		lock(dijLock)
		{
			mDij = new DijFindPath();
			mDij.InitSceneJumps(sceneJumps, jumpWeights, areaList);
			
			mTasksQueue.Clear();
			mResultQueue.Clear();
		}
	}

	// 界面消失时调用
	public void Stop()
	{
		// The worker exits at the top of its next loop pass, after at most the 200 ms wait.
		mThreadRun = false;
	}

	public void Update()
	{
		FindWayResult res = null;
		lock(rqLock)
		{
			if(mResultQueue.Count > 0)
			{
				res = mResultQueue.Dequeue();
			}
		}
		if(res != null)
		{
			// Arguments are passed as success, step array, step count and new end position; the
			// callback is disposed after this single call.
			res.callback.Call(res.success, res.path, res.pathLength, res.newEndPos);
			res.callback.Dispose();
		}
	}

	private void FindWayInThread(object status)
	{
		while(mThreadRun)
		{
			bool sleepflag = true;
			lock(dijLock)
			{
				FindWayTask newTask = null;
				lock(tqLock)
				{
					if(mTasksQueue.Count > 0)
					{
						newTask = mTasksQueue.Dequeue();
						sleepflag = false;
					}
				}
				if(newTask != null)
				{
					FindWayResult res;
					bool found;
					// An exception counts as a failed search, so the worker loop keeps running.
					try { found = mDij.FindPathList(newTask.start, newTask.end, newTask.range); }
					catch(System.Exception ex) { QLog.LogError("FindPathList error: {0}", ex.Message); found = false; }
					if(found)
					{
						// GetDijPath returns a copy, so later searches do not change a queued
						// result.
						res = new FindWayResult(true, 
							mDij.GetDijPath(), 
							mDij.GetDijLength(),
							mDij.GetNewEndPos(),
							newTask.callback);
					}
					else
					{
						res = new FindWayResult(false, null, 0, new Vector2(0,0), newTask.callback);
					}
					
					lock(rqLock)
					{
						mResultQueue.Enqueue(res);
					}
				}
			}
			// Sleeps only when the queue was empty, until signaled or 200 ms pass.
			if(sleepflag)
				FindTaskEvent.WaitOne(200);
		}
	}

	//异步寻路接口
	public void FindPathListAsync(Vector2 start, Vector2 end, float range, LuaFunction callback)
	{
		var newTask = new FindWayTask{start = start, end = end, range = range, callback = callback};
		lock(tqLock)
		{
			mTasksQueue.Enqueue(newTask);
		}
		// Wakes the worker right away instead of waiting out its 200 ms timeout.
		FindTaskEvent.Set();
	}
    public void OnDestroy()
    {
		QLog.Log("DijFindPathAsync thread stop.");
		mThreadRun = false;
    }
}
