using System.Collections.Generic;

/// <summary>
/// The server's answer: each part of ServerResponse.Response is a JSON string of its own.
/// </summary>
public class FinalServerResponse {

	public ServerResponseBO ServerResponse;

	public class ServerResponseBO {
		public Dictionary<string, string> Response;
	}
}
