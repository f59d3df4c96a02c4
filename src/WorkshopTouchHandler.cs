/*
 * Spins the object's Rigidbody around its local Y axis in response to horizontal drag gestures. It
 * does nothing while the game is paused or after disableTouchHandler has turned movement off,
 * which also hides workShopCam.
 */
using UnityEngine;

public class WorkshopTouchHandler : MonoBehaviour {

    public DragRecognizer drag; 
	private float tempX, tempY;
    private float currentSensitivity = 7.0f;
    private float rotationX ;

	private bool isMovementDisabled;
    public GameObject workShopCam;
	void Start () 
	{
        rotationX = transform.localEulerAngles.y ;
	}
    void Update() 
    {
    
    }

    void OnDrag(DragGesture gesture)
    {
        if (Methods.isPaused()) {
            return;
        }
        if (isMovementDisabled)
            return;
        

        // Torque scales with frame time: a 10-unit drag over a 0.02 s frame gives 10 × 0.02 × 7 =
        // 1.4.
        tempX = gesture.DeltaMove.x* (Time.deltaTime * currentSensitivity);

        rigidbody.AddRelativeTorque(0,tempX, 0);
    }

    void OnEnable()
    {
        // Subscribing only while enabled, and unsubscribing in OnDisable, keeps drags from
        // reaching a disabled object. drag must be assigned before the object is enabled.
        drag.OnGesture += OnDrag;
    }

    void OnDisable()
    {
        drag.OnGesture -= OnDrag;
    }



	public void enableTouchHandler()
	{
		isMovementDisabled = false;
        workShopCam.SetActive(true);
	}
	
	public void disableTouchHandler()
	{
		isMovementDisabled = true;
        workShopCam.SetActive(false);
	}

   



}
