using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One object pool, found by its name: hands out an inactive object again or a new copy of the
/// prefab. Objects go back to the pool by being deactivated.
/// </summary>
public class PullManager : MonoBehaviour {

	public string pullName;
	public GameObject prefab;

	private List<GameObject> objekti = new List<GameObject>();

	// Only pools of the loaded scene are listed: a pool leaves the list when it is disabled or
	// destroyed with its scene.
	private static List<PullManager> pulls = new List<PullManager>();

	void OnEnable ()
	{
		pulls.Add(this);
	}

	void OnDisable ()
	{
		pulls.Remove(this);
	}

	public static PullManager GetPull (string name)
	{
		return pulls.FindLast(p => p.pullName == name);
	}

	/// <summary>
	/// Places and turns the object before activating it (minions read their lane from
	/// position.x in OnEnable). A new copy keeps the prefab's name, without "(Clone)", and a track
	/// segment gets its GradjenjeNivoa link. The callers give the last argument no meaning; it is
	/// not used.
	/// </summary>
	public GameObject PullObject (Vector3 position, Vector3 eulerAngles, bool flag)
	{
		// Pooled objects destroyed elsewhere (tutorial minions) are skipped.
		GameObject go = objekti.Find(o => o != null && !o.activeSelf);
		if(go == null)
		{
			go = (GameObject)Instantiate(prefab, position, Quaternion.Euler(eulerAngles));
			go.name = prefab.name;
			KretanjeObjekata segment = go.GetComponent<KretanjeObjekata>();
			if(segment)
				segment.GradjenjeNivoa = (GradjenjeNivoa)FindObjectOfType(typeof(GradjenjeNivoa));
			objekti.Add(go);
		}
		go.transform.position = position;
		go.transform.eulerAngles = eulerAngles;
		go.SetActive(true);
		return go;
	}
}
