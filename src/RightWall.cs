/*
 * Sends objects back leftward when they enter this trigger: names starting with "platform" or
 * "Bee" lose their velocity and get a leftward push of 300, and bees also switch to the
 * left-facing texture.
 */
using UnityEngine;

public class RightWall : MonoBehaviour {

	public Texture2D left_Bee;

	void OnTriggerEnter(Collider theCollision){
		
		if ( theCollision.gameObject.name.StartsWith("platform") )
		{
			Transform platform = theCollision.gameObject.transform;
			// Clearing the velocity first means the new motion comes only from the push.
			platform.GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
			platform.GetComponent<Rigidbody>().AddForce(new Vector3(-300,0,0),ForceMode.Force);
		}
		if ( theCollision.gameObject.name.StartsWith("Bee") )
		{
			Transform bee = theCollision.gameObject.transform;
			bee.GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
			//改为向左
			bee.renderer.material.mainTexture = left_Bee;
			//传向左边的值
			bee.GetComponent<Rigidbody>().AddForce(new Vector3(-300,0,0),ForceMode.Force);
		}
	}
}
