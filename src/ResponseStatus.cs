using System.Collections.Generic;

public class ResponseStatus {

	// status code to the server's message
	public Dictionary<int, string> info;
}
