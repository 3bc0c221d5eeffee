// Stand-in for ARPGcameraC, the camera script of an asset pack that the game uses: it keeps behind
// and above targetBody and looks at it.
using UnityEngine;

public class ARPGcameraC : MonoBehaviour
{
	public Transform targetBody;
	Vector3 offset = new Vector3(0f, 2f, -4f);

	void Update()
	{
		if (targetBody)
		{
			transform.position = targetBody.position + offset;
			transform.LookAt(targetBody.position);
		}
	}
}
