using System.Collections.Generic;

public class RequestBuilder {

	/*
	 * the cash and gold spent on upgrades, to be taken off the gang's balance
	*/
	public static Dictionary<string, int> GetItemUpgradedRequestObject(int pCashDelta, int pGoldDelta)
	{
		Dictionary<string, int> request = new Dictionary<string, int>();
		request["CashDelta"] = pCashDelta;
		request["GoldDelta"] = pGoldDelta;
		return request;
	}
}
