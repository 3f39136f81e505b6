/*
 * Forwards ad requests to the current Android activity by calling its Java methods by name. Start
 * requests the ads once, and the button handlers then show or hide them.
 */
using UnityEngine;

public class BaiduUnionAds : MonoBehaviour
{
	AndroidJavaClass mJc;
	AndroidJavaObject mJo;
	int mPoints;
	int flag;
	// Use this for initialization
	void Start()
	{
		flag = 1;
		mJc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		mJo = mJc.GetStatic<AndroidJavaObject>("currentActivity");
		//<>请求横向Banner
		mJo.Call("requestBanner", flag);
		mJo.Call("requestSpot");
	}
	public void Awake()
	{
		// Keeps this object across scene loads, so GameControl finds the existing clone instead of
		// creating another.
		DontDestroyOnLoad(gameObject);
	}
	// Update is called once per frame
	void Update()
	{
	}

	public void OnExitButtonClick()
	{
		Application.Quit();
	}

	public void OnShowBannerButtonClick()
	{
		mJo.Call("showBanner");
	}
	public void OnHideBAnnerButtonClick()
	{
		mJo.Call("HideBanner");
	}

	public void OnSpotButtonClick()
	{
		print("Table Plaque Button Pressed");
		mJo.Call("showSpot");
	}

}
