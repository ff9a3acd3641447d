/*
 * Plays a sound when something hits the object and lets its rigidbody respond to physics. The
 * trigger path plays the sound once for an object with ThirdPersonStatus, and only when no enabled
 * DroppableMover is present.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Third Person Props/Pin Collision")]
[RequireComponent(typeof(BoxCollider))]
public class Pincollision : MonoBehaviour
{
	public AudioClip sound;
	public float soundVolume = 1.0f;
	
	private bool used = false;
    private DroppableMover mover;

    public virtual void  Start()
    {
        mover = (DroppableMover) GetComponent(typeof(DroppableMover));
    }
	
	public virtual void  OnCollisionEnter()
	{
		if(sound)
			AudioSource.PlayClipAtPoint( sound, transform.position, soundVolume );

        var rb = (Rigidbody) gameObject.GetComponent(typeof(Rigidbody));
        // Turning off kinematic lets physics move the body from this collision onward.
        rb.isKinematic = false;
	}
	
	public virtual void  OnTriggerEnter(Collider col)
	{

        if(mover && mover.enabled)
        {
            return;
        }

		var playerStatus = (ThirdPersonStatus) col.GetComponent(typeof(ThirdPersonStatus));
		
		if( used || playerStatus == null )
			return;
		
		used = true;

        if(sound)
            AudioSource.PlayClipAtPoint( sound, transform.position, soundVolume );
	}
	
	public virtual void  Reset()
	{
		if( collider==null )
			gameObject.AddComponent( typeof(BoxCollider) );
		// A solid collider is needed for OnCollisionEnter to be called.
		collider.isTrigger = false;
	}
	
	public virtual void  Main()
	{
	}
}
