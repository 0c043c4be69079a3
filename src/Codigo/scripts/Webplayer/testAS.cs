/*
 * Static methods named after page-side calls. In this code each one only logs its arguments or
 * returns a fixed default: empty strings from getID and getName, and false from GetCloseAN.
 * Callers such as CallJSMethodName and destroyAppNextAds therefore only produce log lines.
 */
using UnityEngine;

[NotConvertedAttribute]
[NotRenamedAttribute]
public class testAS
{
		[NotRenamedAttribute]
		public static void addFBCallBack ()
	{
		Debug.Log("INIT ADDFBCALLBACK");
	}
	
		[NotRenamedAttribute]
		public static void callJavascript(string mFunction, string par) {
		Debug.Log("UNITY "+mFunction+" "+par);
	}
	
		[NotRenamedAttribute]
		public static void showAlert(string msg)
	{
		Debug.Log("ALERTA "+msg);
	}
	
		[NotRenamedAttribute]
		public static string getID()
	{
		return string.Empty;
	}
	
		[NotRenamedAttribute]
		public static string getName()
	{
		return string.Empty;
	}

		[NotRenamedAttribute]
		public static void resetCloseAN(){
				Debug.Log("RESETED CLOSEAN");
		}

		[NotRenamedAttribute]
		public static bool GetCloseAN ()
	{
		return false;
	}
}
