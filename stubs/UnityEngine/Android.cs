// Stand-in for the Unity engine's Java bridge, and for the Android ad activity behind it: the
// activity prints what each ad call does and keeps the banner's state.
using System;

namespace UnityEngine
{
	public class AndroidJavaClass
	{
		string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		public T GetStatic<T>(string fieldName)
		{
			if (className + "." + fieldName != "com.unity3d.player.UnityPlayer.currentActivity")
				throw new MissingFieldException(className, fieldName);
			return (T)(object)new AndroidJavaObject(AdActivity.current);
		}
	}

	public class AndroidJavaObject
	{
		object target;

		internal AndroidJavaObject(object target)
		{
			this.target = target;
		}

		// A method the activity lacks throws, as a missing Java method does.
		public void Call(string methodName, params object[] args)
		{
			var method = target.GetType().GetMethod(methodName);
			if (method == null)
				throw new MissingMethodException(target.GetType().Name, methodName);
			method.Invoke(target, args);
		}
	}

	public class AdActivity
	{
		public static AdActivity current = new AdActivity();
		public bool bannerShown;

		public void requestBanner(int flag)
		{
			Console.WriteLine("ad: banner requested");
		}

		public void requestSpot()
		{
			Console.WriteLine("ad: spot requested");
		}

		public void showBanner()
		{
			bannerShown = true;
			Console.WriteLine("ad: banner shown");
		}

		public void HideBanner()
		{
			bannerShown = false;
			Console.WriteLine("ad: banner hidden");
		}

		public void showSpot()
		{
			Console.WriteLine("ad: spot shown");
		}
	}
}
