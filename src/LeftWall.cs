/*
 * Pushes platforms and Bee objects back to the right when they enter this trigger. Objects whose
 * names start with "platform" or "Bee" have their velocity zeroed and a 300-unit rightward force
 * applied, and Bees also take the right-facing texture.
 */
using UnityEngine;

public class LeftWall : MonoBehaviour
{
	public Texture2D right_Bee;

	private void OnTriggerEnter(Collider theCollision)
	{
		if (theCollision.gameObject.name.StartsWith("platform"))
		{
			Transform platformTransform = theCollision.gameObject.transform;
			// Clearing velocity first makes the push-off the same whatever speed the object
			// arrived with.
			platformTransform.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
			platformTransform.GetComponent<Rigidbody>().AddForce(new Vector3(300f, 0f, 0f), ForceMode.Force);
		}
		if (theCollision.gameObject.name.StartsWith("Bee"))
		{
			Transform beeTransform = theCollision.gameObject.transform;
			beeTransform.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
			beeTransform.renderer.material.mainTexture = this.right_Bee;
			beeTransform.GetComponent<Rigidbody>().AddForce(new Vector3(300f, 0f, 0f), ForceMode.Force);
		}
	}
}
