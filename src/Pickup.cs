/*
 * Makes a collectible that, the first time an object with ThirdPersonStatus enters its trigger,
 * grants health or time and then hides and destroys itself. OnTriggerEnter drives the flow.
 * ApplyPickup applies the effect and, for coins, clones a scene GUI object whose copy is destroyed
 * along with the pickup. The spin runs only while the pickup is visible.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Third Person Props/Pickup")]
[RequireComponent(typeof(SphereCollider))]
public class Pickup : MonoBehaviour
{
	public PickupType pickupType = PickupType.Coin;
	public int amount = 1;
	public AudioClip sound;
	public float soundVolume = 2.0f;
	
	private GUITexture guitext;
	
	private ThirdPersonStatus playerStatus;
	/// <summary>
	/// Set after the first successful pickup, so later trigger entries do nothing while the object
	/// waits to be destroyed.
	/// </summary>
	private bool used = false;
	
	private GameObject guiobj;
	
	
	public virtual void  Awake()
	{
	}
	
	public virtual void  Update()
	{
		// Rotate the object around its local Y axis at 90 degrees per second
    	transform.Rotate(0,90 * Time.deltaTime, 0);
	}
	
	public virtual void  OnBecameVisible()
	{
		enabled = true;
	}
	
	public virtual void  OnBecameInvisible()
	{
		enabled = false;
	}
	
	public virtual bool  ApplyPickup( ThirdPersonStatus playerStatus  )
	{
		switch( pickupType )
		{
			case PickupType.Health:
				playerStatus.AddHealth( amount );
				break;
			case PickupType.Coin:
                GameObject guiitem = null;
                if(pickupType == PickupType.Coin)
                {
                    // An amount of 1 shows the first bonus graphic; any other amount, such as 5 or
                    // 3, shows the second.
                    if(amount == 1)
                    {
                        guiitem = GameObject.Find("GUItimebonus_1");
                     }
                    else
                    {
                        guiitem = GameObject.Find("GUItimebonus_5");
                    }

                    if(!guiitem) Debug.Log ("fuckoff?");
                }
                // The copy is kept in guiobj so that OnTriggerEnter can destroy it together with
                // the pickup.
                guiobj = (GameObject) Instantiate(guiitem, guiitem.transform.position, guiitem.transform.rotation);
                guitext = (GUITexture) guiobj.GetComponent(typeof(GUITexture));
                guitext.enabled = true;
				playerStatus.GiveTime( amount );
				break;
		}
		return true;
	}
	
	public virtual void  OnTriggerEnter(Collider col)
	{
		playerStatus = (ThirdPersonStatus) col.GetComponent(typeof(ThirdPersonStatus));
		
		if( used || playerStatus == null )
			return;
		
		if( !ApplyPickup( playerStatus ) )
			return;
		
		used = true;
		
		// Hidden now because, when a sound is set, the object is only destroyed after the clip's
		// length has passed.
		transform.renderer.enabled=false;
		
		if( sound )
		{
			AudioSource.PlayClipAtPoint( sound, transform.position, soundVolume );
			Destroy( guiobj, sound.length );
			Destroy( gameObject, sound.length );
		}
		else
		{
			Destroy( guiobj );
			Destroy( gameObject );
		}
	}

	
	public virtual void  OnDisable()
	{
	}
	
	public virtual void  Reset()
	{
		if( collider==null )
			gameObject.AddComponent( typeof(SphereCollider) );
		collider.isTrigger = true;
	}
	
	public virtual void  Main()
	{
	}
}

public enum PickupType { Health = 0, Coin = 1 }
