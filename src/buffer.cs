/*
 * Drag handle for the nail buffer: a touch that begins on its collider (filtered by layermask)
 * moves it vertically within 0.6 units of its start, and each dragged frame adds 0.01 to a static
 * timer. When the timer reaches 3, timechk hides this object and activates buffer1 at a fixed
 * position. Lifting the touch snaps it back home.
 */
using UnityEngine;

public class buffer : MonoBehaviour {
	
	/// <summary>
	/// Static, so every buffer instance shares it and only one can grab a touch at a time; reset in
	/// Start.
	/// </summary>
	private static bool objectDetected = false;
	private bool detected;                            
	private Vector2 offset;                           
	private Vector3 initialPosition;
	private bool insideBucket= false;
	
	public LayerMask layermask;
	public GameObject buffer1;
	/// <summary>
	/// Counts dragged frames across instances; only timechk zeroes it.
	/// </summary>
	public static float timer;
	private float startTime=1;
	private Vector3 bufferposition=new Vector3(-5.479582f,1.869420f,0);
	void Awake()
	{
		buffer1.SetActive (false);
		initialPosition = transform.position;                      
		
	}
	// Use this for initialization
	void Start () {
		objectDetected = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		timechk ();
		if (insideBucket) {
			
			startTime += 0.01f;
			
		} 
		else if((Utility.isTouched()==false)||startTime<1)
		{
			if(insideBucket==false)
			{
				startTime+=0.01f;
			}
		}
		if (Utility.isTouched()) {
			
			
			
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && GetComponent<Collider2D>() == Physics2D.OverlapPoint(Utility.getPositionVector2(), layermask) && insideBucket==false && objectDetected==false) {
				startTime=0;
				detected = true;  
				offset = new Vector2(transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);             //for taking a reference for the objects position at the time of click
				objectDetected=true;
			}
			if((detected == true))
			{
				// Clamping x between the current x on both sides leaves x unchanged, while y stays
				// within initialPosition.y ± 0.6.
				transform.position = new Vector3( Mathf.Clamp ((Utility.getPositionVector2 ().x + offset.x),transform.position.x,transform.position.x), Mathf.Clamp ((Utility.getPositionVector2().y + offset.y),(initialPosition.y-0.6f),(initialPosition.y+0.6f)), transform.position.z);
				timer+=0.01f;
			}
		}
		
		// Checked outside the isTouched block, so drag state and position reset on the Ended
		// phase.
		if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
		{
			detected = false;  
			objectDetected=false;
			insideBucket = false ;
			startTime=0;
			transform.position = initialPosition;
		}
	}
	void timechk()
	{
		// At 0.01 per dragged frame, 3 is reached after about 300 frames.
		if (timer >= 3) {
			timer = 0;
			gameObject.SetActive (false);
			buffer1.transform.position = bufferposition;
			buffer1.SetActive (true);
		}
	}
}
