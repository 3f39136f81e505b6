using UnityEngine;

public class beeAnim : MonoBehaviour {

	public float offset;//偏移量
	public float animate;//图片变化,向左边偏移
	public bool status;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {	
		// The offset applied is the one chosen last frame, so the sheet alternates between 0 and
		// 0.5 each frame; 0.5 assumes two frames side by side.
		renderer.material.mainTextureOffset = new Vector2(animate,0);
		if(!status)
		{
			animate = 0.5f;
		}
		else
		{
			animate = 0;
		}
		status = !status;
	}
}
