/// <summary>
/// The gang's balance as read from the server's Ganginfo JSON.
/// </summary>
public class gangBO {

	public int gold;
	public float CashInHand;
}
