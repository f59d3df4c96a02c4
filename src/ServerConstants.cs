using Newtonsoft.Json;

public class ServerConstants {

	// The server's status codes, the keys of ResponseStatus.info; NoResponce is the client's own.
	public enum ResponceStatusCodes { Success = 1, FailToupdate = 2, StoreNotEnoughGold = 3, StoreNotEnoughCash = 4, ServerBusy = 5, NoResponce = 0 };

	public static string GetJSONFromObject(object obj)
	{
		return JsonConvert.SerializeObject(obj);
	}

	public static T GetValueFromJSON<T>(string json)
	{
		return JsonConvert.DeserializeObject<T>(json);
	}
}
