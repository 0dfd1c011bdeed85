using UnityEngine;
public class SteeringController : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

    }
    /// <summary>
    /// While this object is enabled, RCCCarControllerV2 is told not to draw steering; disabling it
    /// turns drawing back on.
    /// </summary>
    private void OnEnable()
    {
       
        RCCCarControllerV2.SteeringDraw = false;
    }
    private void OnDisable()
    {
       
        RCCCarControllerV2.SteeringDraw = true;
    }
}
