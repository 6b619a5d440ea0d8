/*
 * Keeps static gold and resource totals and three per-character stat arrays, and draws each stat
 * of the selected character as a row of point markers. Start builds 35 markers per stat by copying
 * a template object, then SetAll shows the totals and lights the first N markers of each row,
 * where N is that stat's value. Clicks are raycast from this object's camera onto Button objects.
 * A ButtonMove click plays every child's out animation and redraws after 1.2 seconds, and any
 * other button redraws at once.
 */
using UnityEngine;

public class ClickControler : MonoBehaviour {
	public static int gold = 100;
	public static int resourses = 10;
	
	/// <summary>
	/// Index into the stat arrays for the character whose points are shown; it must stay below
	/// characterLength.
	/// </summary>
	public static int character = 0;
	public static int characterLength = 6;
	
	public static int[] stamnia;
	public static int[] power;
	public static int[] health;
	
	public TextMesh goldText;
	public TextMesh resourseText;
	
	public GameObject stamniaPoint;
	public GameObject powerPoint;
	public GameObject healthPoint;
	
	public Material training;
	
	private GameObject[] stamniaPoints;
	private GameObject[] powerPoints;
	private GameObject[] healthPoints;
	
	
	// Use this for initialization
	void Start () {
		stamnia = new int[characterLength];
		power = new int[characterLength];
		health = new int[characterLength];
		
		for(int i = 0; i < characterLength; i++){
			stamnia[i] = 0;
			power[i] = 0;
			health[i] = 0;
		}
		
		// Each row holds 35 markers, so every stat value drawn by SetAll must lie between 0 and
		// 35.
		stamniaPoints = new GameObject[35];
		powerPoints = new GameObject[35];
		healthPoints = new GameObject[35];
		
		for ( int i = 0; i < stamniaPoints.Length; i++ ){
			stamniaPoints[i] = (GameObject)Instantiate(stamniaPoint);
			stamniaPoints[i].transform.parent = stamniaPoint.transform.parent;
			// Copies step 0.144 units right from the template: copy 0 sits on it, and copy 10 is
			// 1.44 units along.
			stamniaPoints[i].transform.position = stamniaPoint.transform.position + .144f * i * Vector3.right;
		}
		
		for ( int i = 0; i < powerPoints.Length; i++ ){
			powerPoints[i] = (GameObject)Instantiate(powerPoint);
			powerPoints[i].transform.parent = powerPoint.transform.parent;
			powerPoints[i].transform.position = powerPoint.transform.position + .144f * i * Vector3.right;
		}
		
		for ( int i = 0; i < healthPoints.Length; i++ ){
			healthPoints[i] = (GameObject)Instantiate(healthPoint);
			healthPoints[i].transform.parent = healthPoint.transform.parent;
			healthPoints[i].transform.position = healthPoint.transform.position + .144f * i * Vector3.right;
		}
		
		for(int i = 0; i < characterLength; i++){
			stamnia[i] = 0;
			power[i] = 0;
			health[i] = 0;
		}
		
		// The templates keep the training material, and the copies made above keep the material
		// they were copied with.
		stamniaPoint.GetComponent<Renderer>().sharedMaterial = training;
		powerPoint.GetComponent<Renderer>().sharedMaterial = training;
		healthPoint.GetComponent<Renderer>().sharedMaterial = training;
		
		SetAll();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Ray ray = GetComponent<Camera>().ScreenPointToRay (Input.mousePosition);
			RaycastHit hit = new RaycastHit();
			
			if(Physics.Raycast(ray, out hit)){
				if(hit.collider.gameObject.GetComponent<Button>()){
					hit.collider.gameObject.GetComponent<Button>().Clicked();
					
					if(hit.collider.gameObject.GetComponent<ButtonMove>()){
						foreach(Button btn in GetComponentsInChildren<Button>()){
							btn.AnimationOut();
						}
						foreach(Fade btn in GetComponentsInChildren<Fade>()){
							btn.AnimationOut();
						}
						TurnOffAllPoints();
						// Markers stay hidden for 1.2 seconds while the out animations play, then
						// SetAll draws them again.
						Invoke("SetAll", 1.2f);
					}else
						SetAll();
				}
			}
		}
	}
	
	void TurnOffAllPoints(){
		// This stops at the first inactive point or after the 35th slot, so it relies on the active
		// points forming an unbroken run from slot 0, as SetAll leaves them.
		for ( int i = 0; i < stamniaPoints.Length && stamniaPoints[i].activeSelf; i ++ )
			stamniaPoints[i].SetActive(false);
		for ( int i = 0; i < powerPoints.Length && powerPoints[i].activeSelf; i ++ )
			powerPoints[i].SetActive(false);
		for ( int i = 0; i < healthPoints.Length && healthPoints[i].activeSelf; i ++ )
			healthPoints[i].SetActive(false);
	}
	
	void SetAll(){
		// Clearing first matters when a stat drops: going from 5 to 3 would otherwise leave
		// markers 3 and 4 lit.
		TurnOffAllPoints();
		goldText.text = gold.ToString();
		resourseText.text = resourses.ToString();
		for(int i = 0; i < stamnia[character]; i ++)
			stamniaPoints[i].SetActive(true);
		for(int i = 0; i < power[character]; i ++)
			powerPoints[i].SetActive(true);
		for(int i = 0; i < health[character]; i ++)
			healthPoints[i].SetActive(true);
	}
	
	private void Train(){
		
	}
}
