/// <summary>
/// This class spawns move animation when clicked, turns off gameObject whos holding it (^_^)
/// </summary>
using UnityEngine;

/// <summary>
/// This button rotates the menu camera, then steps MainMenu's chosen champion or vehicle index. It
/// hides itself when no further step exists in its direction.
/// </summary>
public class ButtonMove : Button
{
    public GameObject camera;
    public Vector3 moveCameraBy;
    public bool isCharacter = true;//if not, it is vehicle

    /// <summary>
    /// Clik override
    /// </summary>
    public override void Clicked()
    {
        // The base call flashes the glow or tints the button and turns off its collider.
        base.Clicked();
        // The index changes 0.4 s in, during the 0.7 s camera turn.
        Invoke("SetUpButton", 0.4f);
        // iTween.RotateBy takes its amount in whole turns, so degrees are divided by 360. For
        // example, a y of 72 gives 0.2 turns, which is 72 degrees.
        iTween.RotateBy(camera,moveCameraBy/360,0.7f);
        transform.GetComponent<Collider>().enabled = false;
    }
    /// <summary>
    /// Execute setup button to arrange rotation values
    /// </summary>
    private void Update()
    {
        if (isCharacter)
        {
            // The sign of moveCameraBy.y gives the direction. The button hides at index 0 when
            // pointing left, or at Count-1 when pointing right. && binds tighter than ||, so each
            // side is its own check.
            if(moveCameraBy.y<0 && MainMenu.variables.chosenChampion<=0 ||
                moveCameraBy.y>0 && MainMenu.variables.chosenChampion>=MainMenu.variables.champions.Count-1) {
                // Writing only when the state differs avoids resetting the color and collider
                // every frame. sharedMaterial changes every object that uses this material.
                if(GetComponent<Renderer>().sharedMaterial.color!=Color.clear) {
				    GetComponent<Renderer>().sharedMaterial.color = Color.clear;
                    gameObject.GetComponent<Collider>().enabled = false;
                }
            } else {
                if(GetComponent<Renderer>().sharedMaterial.color==Color.clear) {
                    GetComponent<Renderer>().sharedMaterial.color = Color.white;
                    gameObject.GetComponent<Collider>().enabled = true;
				}
            }
        }
        else
        {
            if ((moveCameraBy.y < 0 && MainMenu.variables.chosenVehicle <= 0) ||
                (moveCameraBy.y > 0 && MainMenu.variables.chosenVehicle >= MainMenu.variables.vehicle.Count-1))
            {
                if (GetComponent<Renderer>().sharedMaterial.color != Color.clear)
                {
                    GetComponent<Renderer>().sharedMaterial.color = Color.clear;
                    gameObject.GetComponent<Collider>().enabled = false;
                }
            } else {
                if (GetComponent<Renderer>().sharedMaterial.color == Color.clear)
                {
                    GetComponent<Renderer>().sharedMaterial.color = Color.white;
                    gameObject.GetComponent<Collider>().enabled = true;
                }
            }
        }
        // While hidden, the collider is forced off every frame, even if a delayed re-enable from
        // Button turns it back on.
        if (GetComponent<Renderer>().sharedMaterial.color == Color.clear)
        {
            gameObject.GetComponent<Collider>().enabled = false;
        }
    }
    /// <summary>
    /// SetUp method to switch choise character or vehecle
    /// </summary>
    private void SetUpButton()
    {
        // A positive y steps the index forward with Increase, and anything else steps it back with
        // Decrease.
        if (isCharacter)
        {
            //set up values depending on rotation 
            if(moveCameraBy.y>0)
			{ MainMenu.variables.chosenChampion = Increase(MainMenu.variables.chosenChampion);
            }
            else
			{ MainMenu.variables.chosenChampion = Decrease(MainMenu.variables.chosenChampion);
			}
        }
        else
        {
            if(moveCameraBy.y>0)
                MainMenu.variables.chosenVehicle = Increase(MainMenu.variables.chosenVehicle);
            else
            {
                MainMenu.variables.chosenVehicle = Decrease(MainMenu.variables.chosenVehicle);
            }
        }
    }
    /// <summary>
    /// Accornding to number it gives us max increas
    /// </summary>
    /// <param name="baseValue"></param>
    /// <returns></returns>
    /// 
    int Increase(int baseValue)
    {
        //number of cases depends of 
        //MainMenu.variables.champions.Count .vehicle.Count
        switch (baseValue) {
            // The forward order is fixed as 0, 3, 2, 1, 4, 5. Any other value, 5 included, wraps
            // to 0.
            case 0:
                return 3;
            case 3:
                return 2;
            case 2:
                return 1;
            case 1:
                return 4;
            case 4:
                return 5;
            default:
                return 0;
        }
    }

    /// <summary>
    /// This walks the same order in reverse: 5, 4, 1, 2, 3, 0. A value of 0 or an unlisted value
    /// stays at or goes to 0.
    /// </summary>
    int Decrease(int baseValue) 
    {
        switch (baseValue) {
            case 5:
                return 4;
            case 4:
                return 1;
            case 1:
                return 2;
            case 2:
                return 3;
            case 3:
                return 0;
            default:
                return 0;   
        }
    }
}
