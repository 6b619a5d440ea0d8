/*
 * Drifts a shared 2D offset back and forth inside randomly shrinking bounds, then writes it into
 * the "_QOffset" vector of every material in Mat each frame. x and y are static, and isWorking
 * gates the motion. Start resets every bound and sets isWorking, so it has to run before Update
 * does anything.
 */
using UnityEngine;

public class Krivine : MonoBehaviour {
public Material[] Mat;
public Vector2 Offset = Vector2.zero;
public static float x;
public static float y;
public static bool oduzimanjeX;
public static bool oduzimanjeY;
public float brzinaSkretanjaX = 0.3f;
public float brzinaSkretanjaY = 0.3f;
public bool krenuloX = true;
public bool krenuloY = true;
public float maxX1 = 30;
public float maxX2 = -30;
private float maxX1const = 30;
private float maxX2const = -30;
public float maxY1 = 20;
public float maxY2 = -20;
private float maxY1const = 20;
private float maxY2const = -20;
public static bool isWorking = false;
private bool izravnatX;
private bool izravnatY;

void Start () {
	x = 0;
	y = 0;
	oduzimanjeX = false;
	oduzimanjeY = false;
	brzinaSkretanjaX = 0.3f;
	brzinaSkretanjaY = 0.3f;
	krenuloX = true;
	krenuloY = true;
	maxX1 = 15;
	maxX2 = -15;
	maxX1const = 15;
	maxX2const = -15;
	maxY1 = 4;
	maxY2 = -4;
	maxY1const = 4;
	maxY2const = -4;
	izravnatX = false;
	izravnatY = false;
	isWorking = true;
	// X starts anywhere in [-15, 15) but Y in [-10, 10), so Y may begin outside its ±4 bounds; it
	// is then turned back on the first frame.
	x = Random.Range(maxX2,maxX1);
	y = Random.Range(-10f,10f);
}

// Update is called once per frame
void Update () {
	if(isWorking)
	{
		if(krenuloX)
		{
			if(Random.Range(0f,2f)<1)
				oduzimanjeX=true;
			else
				oduzimanjeX=false;
			krenuloX = false;
		}
		if(krenuloY)
		{
			if(Random.Range(0f,2f)<1)
				oduzimanjeY=true;
			else
				oduzimanjeY=false;
			krenuloY = false;
		}
		if(!oduzimanjeX)
		{
			// At the default 0.3 this is 1.5 units per second.
			x+=brzinaSkretanjaX*Time.deltaTime*5;
		}
		else
		{
			x-=brzinaSkretanjaX*Time.deltaTime*5;
		}
		
		if(!oduzimanjeY)
		{
			y+=brzinaSkretanjaY*Time.deltaTime*5;
		}
		else
		{
			y-=brzinaSkretanjaY*Time.deltaTime*5;
		}
		if(x>maxX1)
		{
			oduzimanjeX=true;
			// After each turn the next limit is drawn from [0, 15), so the next swing can reverse
			// anywhere between the centre and the starting edge.
			maxX1 = Random.Range(0,maxX1const);
		}
			
		if(x<maxX2)
		{
			oduzimanjeX=false;
			maxX2 = Random.Range(maxX2const,0);
		}
		if(y>maxY1)
		{
			oduzimanjeY=true;
			maxY1 = Random.Range(0,maxY1const);
		}
			
		if(y<maxY2)
		{
			oduzimanjeY=false;
			maxY2 = Random.Range(maxY2const,0);
		}
		Offset.x  = x;
		Offset.y = y;
		for(int i=0; i<Mat.Length; i++) {
			Mat[i].SetVector("_QOffset",Offset);
		}
	}
}
}
