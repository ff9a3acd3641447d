/*
 * Holds the rigidbody kinematic from the start so physics does not move it, and sets up a solid
 * sphere collider when the component is reset.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Third Person Props/PoliceRigidbody")]
[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(SphereCollider))]
public class PoliceObject : MonoBehaviour
{
	
	public virtual void  Start()
	{
        rigidbody.isKinematic = true;
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  OnBecameVisible()
	{
	}
	
	public virtual void  OnBecameInvisible()
	{
	}
	
	public virtual void  Reset()
	{
		if( collider==null )
			gameObject.AddComponent( typeof(SphereCollider) );
		collider.isTrigger = false;
	}
	
	public virtual void  Main()
	{
	}
}
