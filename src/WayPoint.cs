using UnityEngine;

public class WayPoint : MonoBehaviour {
	
	[System.NonSerialized]
	public static WayPoint start;
	public WayPoint next;

	public bool isStart;

	public Vector3 CalculateTargetPosition (Vector3 position)
	{
		// Within 6 units of this point, the target moves on to the next point, if there is one.
		return Vector3.Distance(transform.position, position) < 6 && next ? next.transform.position : transform.position;
	}
	public void Awake()
	{
		// A start-flagged point becomes the shared start.
		if(isStart)
			start = this;
	}
	public void OnDrawGizmos()
	{
		Gizmos.color = new Color(1,0,0,0.3f);
		Gizmos.DrawCube(transform.position,new Vector3(5,5,5));
		if(next)
		{
			Gizmos.color = Color.green;
			Gizmos.DrawLine(transform.position,next.transform.position);
		}
	}
}
