/*
 * Posts a JSON body to a URL and reports the outcome through a callback. The wait runs as a
 * coroutine on the given MonoBehaviour, which checks the task once per frame instead of blocking
 * until it finishes.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;

public class ServerCallHandler {

	//the game's server
	public static string CONTROLLER_URL = "http://localhost:8090/";

	/// <summary>
	/// A single client is shared by every post.
	/// </summary>
	static HttpClient client = new HttpClient();

	/*
	 * posts the json to url on obj's coroutine, then calls back (true, response) or (false, error)
	*/
	public static void SendCallToServer(MonoBehaviour obj, string url, string json, Action<bool, string> callback)
	{
		obj.StartCoroutine(PostJSON(url, json, callback));
	}

	static IEnumerator PostJSON(string url, string json, Action<bool, string> callback)
	{
		Task<HttpResponseMessage> request = client.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json"));
		while(!request.IsCompleted)
			yield return null;

		// The fault is checked first because reading Result on a faulted task would throw instead
		// of returning a response.
		if(request.IsFaulted)
			callback(false, request.Exception.InnerException.Message);
		else if(!request.Result.IsSuccessStatusCode)
			callback(false, request.Result.ReasonPhrase);
		else
			callback(true, request.Result.Content.ReadAsStringAsync().Result);
	}

	public static void PrintMessageInLog(string message)
	{
		Debug.Log(message);
	}
}
