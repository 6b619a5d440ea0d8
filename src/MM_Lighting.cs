/*
 * Pulses a light by moving a tracked value between 0.3 and 3 at 0.2 per second, about 13.5 seconds
 * per sweep, and shifting the Light's intensity the same way.
 */
using UnityEngine;

public class MM_Lighting : MonoBehaviour {
float intensity = 1.4f;
bool fazaPlus = true;

void Start () {
}

void Update () {
	if(intensity<3f && fazaPlus) intensity+=0.2f*Time.deltaTime;
	if(intensity>0.3f && !fazaPlus) intensity-=0.2f*Time.deltaTime;
	if(intensity >= 3f && fazaPlus) fazaPlus = false;
	if(intensity <= 0.3f && !fazaPlus) fazaPlus = true;
	
	if(fazaPlus)
	{
		GetComponent<Light>().intensity+=0.2f*Time.deltaTime;
	}
	else
	{
		GetComponent<Light>().intensity-=0.2f*Time.deltaTime;
	}
}
}
