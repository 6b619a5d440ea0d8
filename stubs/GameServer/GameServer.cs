// Stand-in for the game's online server: the players it has records of, the leaderboard by tab, a player's profile,
// duel invites and their answers, and presence. In-process; each call answers at once. The records are kept as a
// plain file in the data folder (GAME_DATA/server-players.txt, one player a line, tab-separated field=value); on the
// first run it holds three other players (Marko, Jelena, Nikola) as the server's existing population. Record fields
// carry the client's own field names, so an answer is read into the client's type by name, as the game's reply would be.
//
// This device's player is the account named after the system user; its record is what the client last uploaded.
// The other players answer by these rules:
// - an invite: an online player (onlineStatus 1) accepts a stake it can afford (stake <= its gold), else declines;
// - invites to this player: after 30 presence pings (the client pings once a second from the hub), the first online
//   player that has not yet challenged it in this run does, staking 500 if its gold allows, else 0;
// - a player in a duel with this one shows "in battle" (2) until this player's next ping.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class GameServer {
	/// <summary>Leaderboard tabs 0-3: coins collected, best distance, PvP duels, PvP earnings.</summary>
	static readonly string[] tabs = { "coinsCollected", "bestDistance", "pvpDuel", "pvpEarnings" };
	static readonly string[] population = {
		"username=Marko\tonlineStatus=1\tgold=6000\tplayerPicture=10\tcoinsCollected=12450\tbestDistance=3120\tpvpDuel=14\tpvpEarnings=5250\tunlockedLevel=12",
		"username=Jelena\tonlineStatus=1\tgold=200\tplayerPicture=1\tcoinsCollected=8800\tbestDistance=5400\tpvpDuel=3\tpvpEarnings=750\tunlockedLevel=9\tminionsKilled=520\tachKill500minions=True",
		"username=Nikola\tonlineStatus=0\tgold=25000\tplayerPicture=3\tcoinsCollected=31000\tbestDistance=2650\tpvpDuel=57\tpvpEarnings=24500\tunlockedLevel=20\tachWind50Duels=True",
	};
	public const int PingsBeforeInvite = 30;

	public static readonly string Me = Environment.UserName;

	static string file;
	static List<Dictionary<string, string>> players;
	static int pings;
	static List<string> challenged;
	static string invitedBy, inBattle;

	/// <summary>The records of the current data folder; a new folder starts a new server.</summary>
	static List<Dictionary<string, string>> Players() {
		string path = Path.Combine(Application.persistentDataPath, "server-players.txt");
		if (path != file) {
			file = path;
			players = new List<Dictionary<string, string>>();
			foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : population) {
				Dictionary<string, string> p = new Dictionary<string, string>();
				foreach (string pair in line.Split('\t'))
					p[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
				players.Add(p);
			}
			pings = 0;
			challenged = new List<string>();
			invitedBy = inBattle = null;
		}
		return players;
	}

	static Dictionary<string, string> Find(string username) {
		return Players().Find(p => p["username"] == username);
	}

	static int Number(Dictionary<string, string> p, string field) {
		string v;
		return p.TryGetValue(field, out v) ? int.Parse(v, CultureInfo.InvariantCulture) : 0;
	}

	static void Save() {
		List<string> lines = new List<string>();
		foreach (Dictionary<string, string> p in players) {
			List<string> pairs = new List<string>();
			foreach (KeyValuePair<string, string> kv in p)
				pairs.Add(kv.Key + "=" + kv.Value);
			lines.Add(string.Join("\t", pairs));
		}
		File.WriteAllLines(file, lines);
	}

	/// <summary>Players ranked by a tab's field, highest first (ties by name).</summary>
	static List<Dictionary<string, string>> Ranked(int tab) {
		List<Dictionary<string, string>> ranked = new List<Dictionary<string, string>>(Players());
		ranked.Sort((a, b) => Number(b, tabs[tab]) != Number(a, tabs[tab]) ? Number(b, tabs[tab]).CompareTo(Number(a, tabs[tab]))
			: string.CompareOrdinal(a["username"], b["username"]));
		return ranked;
	}

	/// <summary>A record read into the client's type by field name, with its rank and presence.</summary>
	static T Read<T>(Dictionary<string, string> p, int rank) where T : new() {
		T t = new T();
		foreach (FieldInfo f in typeof(T).GetFields()) {
			string v;
			if (f.Name == "rank")
				f.SetValue(t, rank);
			else if (f.Name == "onlineStatus" && p["username"] == inBattle)
				f.SetValue(t, 2);
			else if (p.TryGetValue(f.Name, out v))
				f.SetValue(t, Convert.ChangeType(v, f.FieldType, CultureInfo.InvariantCulture));
		}
		return t;
	}

	/// <summary>Stores this player's record: every public field of the client's profile but name and rank.</summary>
	public static void Upload(object profile) {
		Dictionary<string, string> me = Find(Me);
		if (me == null) {
			me = new Dictionary<string, string> { { "username", Me } };
			players.Add(me);
		}
		foreach (FieldInfo f in profile.GetType().GetFields())
			if (f.Name != "username" && f.Name != "rank")
				me[f.Name] = Convert.ToString(f.GetValue(profile), CultureInfo.InvariantCulture);
		Save();
	}

	/// <summary>A player's profile (null: this player's), ranked on the first tab; null if the server has no such player.</summary>
	public static T Profile<T>(string username) where T : class, new() {
		List<Dictionary<string, string>> ranked = Ranked(0);
		int i = ranked.FindIndex(p => p["username"] == (username ?? Me));
		return i < 0 ? null : Read<T>(ranked[i], i + 1);
	}

	public static List<T> Leaderboard<T>(int tab) where T : new() {
		List<T> rows = new List<T>();
		foreach (Dictionary<string, string> p in Ranked(tab))
			rows.Add(Read<T>(p, rows.Count + 1));
		return rows;
	}

	/// <summary>Sends this player's duel invite; returns the invited player's answer.</summary>
	public static bool Invite(string username, int stake) {
		Dictionary<string, string> p = Find(username);
		bool accepts = p != null && p["username"] != inBattle && Number(p, "onlineStatus") == 1 && Number(p, "gold") >= stake;
		if (accepts)
			inBattle = username;
		return accepts;
	}

	/// <summary>Presence: this player is in the hub. True when a duel invite waits for it (who, and the stake).</summary>
	public static bool Ping(out string username, out int stake) {
		Players();
		inBattle = null;
		username = null;
		stake = 0;
		if (invitedBy != null || ++pings < PingsBeforeInvite)
			return false;
		pings = 0;
		Dictionary<string, string> p = players.Find(q => q["username"] != Me && Number(q, "onlineStatus") == 1 && !challenged.Contains(q["username"]));
		if (p == null)
			return false;
		username = invitedBy = p["username"];
		challenged.Add(username);
		stake = Number(p, "gold") >= 500 ? 500 : 0;
		return true;
	}

	/// <summary>This player's answer to the invite it was given.</summary>
	public static void Answer(bool accept) {
		if (accept)
			inBattle = invitedBy;
		invitedBy = null;
	}
}
