// Stand-in for Everyplay, the replay-recording service. It records and plays nothing: it prints what it
// was asked.
using UnityEngine;

public static class Everyplay
{
	public static void StopRecording () { Debug.Log ("Everyplay: recording stopped"); }
	public static void ResumeRecording () { Debug.Log ("Everyplay: recording resumed"); }
	public static void PlayLastRecording () { Debug.Log ("Everyplay: playing the last recording"); }
	public static void SetMetadata (string key, object value) { Debug.Log ("Everyplay: metadata " + key + " = " + value); }
}
