/*
 * Pushes non-kinematic rigidbodies the character controller walks into, except the object named
 * Terrain, along the horizontal move direction.
 */
using UnityEngine;
using System;


//物体碰撞之后做出的反应
public class TestCollider : MonoBehaviour {
	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		//推动物体
		GameObject hitobj = hit.collider.gameObject;
		Rigidbody body = hitobj.GetComponent<Rigidbody>();
		if(body != null && !body.isKinematic && !hitobj.name.Equals("Terrain"))
		{
			body.AddForce(new Vector3(hit.moveDirection.x,0,hit.moveDirection.z)*10);
		}
		
	}
}
