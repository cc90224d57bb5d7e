/*
 * Lets a CharacterController push loose physics objects it walks into.
 */
using System;
using UnityEngine;
public class PushObject : MonoBehaviour
{
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        GameObject obj = hit.collider.gameObject;
        Rigidbody rigid = obj.GetComponent<Rigidbody>();
        if (rigid != null && !rigid.isKinematic && !obj.name.Equals("Terrain"))
        {
            // Only the horizontal part of the move is used: a direction of (0.6, -0.8, 0) gives a
            // force of (6, 0, 0).
            rigid.AddForce(new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z) * 10f);
        }
    }
}
