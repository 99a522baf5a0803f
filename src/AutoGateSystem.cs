/*
 * Opens a group of gate doors when the main role enters a trigger zone and closes them after a
 * delay when it leaves. AutoGateGear collects the AutoGateDoor components under its parent and
 * forwards enter and exit events to all of them. Each door moves through its WelrovoSimpleMotor,
 * and a delayed close runs only if no move started after it was scheduled.
 */
using System.Collections;
using UnityEngine;

//automatic gate door control system

[RequireComponent(typeof(WelrovoSimpleMotor))]
public class AutoGateDoor : GearParent
{
    public Space coordinate;
    public Vector3 doorOpened;
    public Vector3 doorClosed;
    /// <summary>
    /// Delay in seconds, handed to WaitForSeconds.
    /// </summary>
    public int closeDelayTime;
    protected uint closingID;
    /// <summary>
    /// Shared by every door; each Close takes the next value as its id.
    /// </summary>
    private static uint closingCount;

	// Use this for initialization
	void Start ()
    {
        gearType = "AutoGateDoor";
        // uint.MaxValue marks that no close is pending.
        closingID = uint.MaxValue;
	}

    public void Open()
    {
        MoveDoor(doorOpened, coordinate);
    }

    public void Close()
    {
        // closingID names the pending close; an Open or a later Close before the delay ends drops it.
        closingID = ++closingCount;
        StartCoroutine(CloseAfterDelay(closingID));
    }

    private IEnumerator CloseAfterDelay(uint id)
    {
        yield return new WaitForSeconds(closeDelayTime);
        if (closingID == id)
        {
            MoveDoor(doorClosed, coordinate);
        }
    }

    private void MoveDoor(Vector3 target, Space coordinate)
    {
        // Any move clears the id, so a close still waiting finds a mismatch and does nothing.
        closingID = uint.MaxValue;
        GetComponent<WelrovoSimpleMotor>().MoveTo(target, coordinate);
    }
}



///
/// 这是用来判断用户角色进入和走出传送门区域来控制相应相应走出自动
/// 
public class AutoGateGear : GearParent
{
    protected AutoGateDoor[] doors;

	// Use this for initialization
	void Start ()
    {
        gearType = "AutoGateGear";
        // Searches the parent's whole subtree, so every door beside this trigger is included.
        doors = transform.parent.gameObject.GetComponentsInChildren<AutoGateDoor>();

		triggleEnable = true;//打开传送门的碰撞检测
	}
	
    void OnTriggerEnter(Collider other)
    {
        ModelData mr = ModelDataManager.GetInstance().GetModelDataByObject(other.gameObject);
        if (mr.IsMainRole() && triggleEnable)
        {
            for (int i = 0; i < doors.Length; i++)
            {
                doors[i].Open();
            }
        }

    }

    void OnTriggerExit(Collider other)
    {
        ModelData mr = ModelDataManager.GetInstance().GetModelDataByObject(other.gameObject);
        if (mr.IsMainRole() && triggleEnable)
        {
            for (int i = 0; i < doors.Length; i++)
            {
                doors[i].Close();
            }
        }
    }

    void OnTriggerStay(Collider other)
    {
        
    }
}
