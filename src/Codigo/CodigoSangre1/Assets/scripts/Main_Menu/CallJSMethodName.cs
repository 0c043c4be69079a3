/*
 * Passes the configured methodName and parameter to testAS.callJavascript whenever CallJSM is
 * invoked.
 */
using UnityEngine;

public class CallJSMethodName : MonoBehaviour
{
		public string methodName;
		public string parameter;

		public void CallJSM ()
		{
				testAS.callJavascript (methodName, parameter);
		}


}
