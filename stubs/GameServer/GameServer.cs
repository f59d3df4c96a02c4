// Stand-in for the game's server: one gang's gold and cash in memory, on loopback, answering the
// item-upgrade request. Status codes as the game's server sends them: 1 Success, 3 not enough gold,
// 4 not enough cash. Start: GameServer GOLD CASH [URL].
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class GameServer
{
	HttpListener listener = new HttpListener();
	int gold, cash;

	public GameServer(string url, int gold, int cash)
	{
		listener.Prefixes.Add(url);
		this.gold = gold;
		this.cash = cash;
		listener.Start();
	}

	public static void Main(string[] args)
	{
		GameServer server = new GameServer(args.Length > 2 ? args[2] : "http://localhost:8090/", int.Parse(args[0]), int.Parse(args[1]));
		Console.WriteLine("game server: gold " + args[0] + ", cash " + args[1]);
		server.Serve();
	}

	// Answers requests until Stop.
	public void Serve()
	{
		while (true)
		{
			HttpListenerContext context;
			try { context = listener.GetContext(); }
			catch (Exception) { return; }
			JObject request = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
			byte[] body = Encoding.UTF8.GetBytes(Upgrade((int)request["CashDelta"], (int)request["GoldDelta"]));
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}

	public void Stop()
	{
		listener.Close();
	}

	string Upgrade(int cashDelta, int goldDelta)
	{
		JObject response = new JObject();
		if (goldDelta > gold)
			response["ResponseStatus"] = Status(3, "Not enough gold.");
		else if (cashDelta > cash)
			response["ResponseStatus"] = Status(4, "Not enough cash.");
		else
		{
			gold -= goldDelta;
			cash -= cashDelta;
			response["ResponseStatus"] = Status(1, "Items upgraded.");
			response["Ganginfo"] = new JObject { ["gold"] = gold, ["CashInHand"] = cash }.ToString(Formatting.None);
		}
		return new JObject { ["ServerResponse"] = new JObject { ["Response"] = response } }.ToString(Formatting.None);
	}

	static string Status(int code, string message)
	{
		return new JObject { ["info"] = new JObject { [code.ToString()] = message } }.ToString(Formatting.None);
	}
}
