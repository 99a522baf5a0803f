/*
 * Draws a jagged bolt from this object to a target, using the first LineRenderer found among its
 * children. Each frame, UpdateLength refreshes the target from the tracked transform plus offset
 * and picks the point count. RenderLightning then places both end points exactly and moves each
 * inner point by up to noise on every axis. SetChainTarget and SetChainArg configure the bolt.
 * Nothing is drawn unless Start found a renderer.
 */
using UnityEngine;

public class ChainLightingFx : MonoBehaviour
{
	public Vector3 targetPos;

	public Transform targetTrans;

	public Vector3 offsetPos;

	private LineRenderer lineRenderer;

	private int length;

	private float sectionLen;

	private Vector3 dir;

	private Transform cachedTransform;

	public float startBoltWidth = 0.15f;

	public float endBoltWidth = 0.15f;

	public float noise = 0.1f;

	public int segmentFactor = 5;

	/// <summary>
	/// Upper limit on the number of line points.
	/// </summary>
	private static int maxLength = 15;

	public Color color = Color.blue;

	public void Start()
	{
		LineRenderer[] componentsInChildren = base.gameObject.GetComponentsInChildren<LineRenderer>(includeInactive: true);
		if (componentsInChildren != null && componentsInChildren.Length > 0)
		{
			lineRenderer = componentsInChildren[0];
			lineRenderer.SetWidth(startBoltWidth, endBoltWidth);
			lineRenderer.SetColors(color, color);
			// length is still 0 here; the first UpdateLength sets the real count.
			lineRenderer.SetVertexCount(length);
			lineRenderer.receiveShadows = false;
			lineRenderer.useWorldSpace = true;
			cachedTransform = base.transform;
		}
		else
		{
			QLog.LogWarning("ChainLightingFx need a lineRender on gameObject, no lineRender found!!");
		}
	}

	public void Update()
	{
		if (lineRenderer != null)
		{
			RenderLightning();
		}
	}

	public void RenderLightning()
	{
		UpdateLength();
		cachedTransform.LookAt(targetPos);
		Vector3 point = Vector3.zero;
		for (int i = 0; i < length; i++)
		{
			if (i == 0)
			{
				point = cachedTransform.position;
			}
			else if (i == length - 1)
			{
				point = targetPos;
			}
			else
			{
				Vector3 jitter = new Vector3(Random.Range(0f - noise, noise), Random.Range(0f - noise, noise), Random.Range(0f - noise, noise));
				point = cachedTransform.position + dir * (float)i * sectionLen + jitter;
			}
			lineRenderer.SetPosition(i, point);
		}
	}

	public void UpdateLength()
	{
		if (targetTrans != null)
		{
			targetPos = targetTrans.position + offsetPos;
		}
		dir = Vector3.Normalize(targetPos - cachedTransform.position);
		float distance = Vector3.Distance(cachedTransform.position, targetPos);
		// Example: distance 2 with segmentFactor 5 gives 10 points spaced 2/9 apart. Distance 4
		// gives 20, which is capped at 15 with spacing 4/14. Anything under 2 points is raised to
		// 2.
		int pointCount = Mathf.RoundToInt(distance * (float)segmentFactor);
		if (length != pointCount)
		{
			length = pointCount;
			if (length > maxLength)
			{
				length = maxLength;
			}
			if (length <= 2)
			{
				length = 2;
			}
			lineRenderer.SetVertexCount(length);
			sectionLen = distance / (float)(length - 1);
		}
	}

	public void SetChainTarget(Vector3 targetP, Transform targetTra, Vector3 offset)
	{
		targetPos = targetP;
		targetTrans = targetTra;
		offsetPos = offset;
	}

	public void SetChainArg(Color clr, float startWidth, float endWidth, int segmentFac, float noiseFac)
	{
		color = clr;
		startBoltWidth = startWidth;
		endBoltWidth = endWidth;
		segmentFactor = segmentFac;
		noise = noiseFac;
		// Colours and widths reach the renderer only after Start has found it. segmentFactor and
		// noise take effect on the next frame.
		if (lineRenderer != null)
		{
			lineRenderer.SetColors(color, color);
			lineRenderer.SetWidth(startBoltWidth, endBoltWidth);
		}
	}
}
