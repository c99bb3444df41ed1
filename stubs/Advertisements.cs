// Stand-in for the Unity Ads service: no ad is shown; it prints which one would be and reports it
// as watched to the caller's result callback.
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static void Show (string placementId, ShowOptions showOptions = null) {
			Debug.Log ("Showing ad " + placementId);
			showOptions?.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}
