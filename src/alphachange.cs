/*
 * Fades four injury sprites while cotton and brush objects overlap them, and unlocks the brush
 * once enough contact has been counted. The work happens in MessageReceived, the message ItemDrag
 * sends its listener on each frame of a drag. Cotton lowers an injury's alpha to about 0.7 and the
 * brush to about 0.4, by Time.fixedDeltaTime per step. Each overlapping pair adds one to
 * injuriesNo on each call, even when the alpha does not change.
 */
using UnityEngine;

public class alphachange : MonoBehaviour {
	
	public GameObject injury1,injury2,injury3,injury4, cotton,brush;
	/// <summary>
	/// Static so that sunnyplastactivation reads it; it starts again at 0 when the scene starts.
	/// </summary>
	public static int injuriesNo;
	private SpriteRenderer injury1render,injury2render,injury3render,injury4render;
	/// <summary>
	/// Working copy of injury1's colour; the other three injuries go through the shared
	/// AppController.injurycolor instead.
	/// </summary>
	public static Color injury1color;
	
	// Use this for initialization
	void Awake () {
		injuriesNo = 0;
		// With its collider off, the brush cannot be picked up until injuriesNo reaches 4.
		brush.GetComponent<Collider2D> ().enabled = false;
		injury1render = injury1.GetComponent<SpriteRenderer>();
		injury2render = injury2.GetComponent<SpriteRenderer>();
		injury3render = injury3.GetComponent<SpriteRenderer>();
		injury4render = injury4.GetComponent<SpriteRenderer>();
		
		injury1color = new Color(injury1render.color.r, injury1render.color.g, injury1render.color.b, injury1render.color.a);
		
	}
	
	public void MessageReceived(){
		
		if (cotton.GetComponent<Collider2D>().bounds.Intersects(injury1.GetComponent<Collider2D>().bounds )){
			
						// With fixedDeltaTime 0.04, alpha 1.0 goes 0.96, 0.92 and so on down to
						// 0.72, then 0.68, and stops. The test runs before the subtraction, so the
						// floor can land just below 0.7.
						if (injury1color.a > 0.7){
								injury1color.a -= Time.fixedDeltaTime;
								injury1render.color = injury1color;
						}
			// Counted on every call with overlap, so cotton held on one injury reaches 4 after
			// four calls.
			injuriesNo ++;
			
			}
		if (brush.GetComponent<Collider2D>().bounds.Intersects(injury1.GetComponent<Collider2D>().bounds )){
			
			if (injury1color.a > 0.4){
				injury1color.a -= Time.fixedDeltaTime;
				injury1render.color = injury1color;
			}
			injuriesNo ++;
			
		}
		if (cotton.GetComponent<Collider2D>().bounds.Intersects(injury2.GetComponent<Collider2D>().bounds )){
			
			// The colour is read back from the renderer on each call, so the shared injurycolor
			// only carries one injury's value at a time.
			AppController.injurycolor = new Color(injury2render.color.r, injury2render.color.g, injury2render.color.b, injury2render.color.a);
			
			if(AppController.injurycolor.a >0.7){
				
				AppController.injurycolor.a -= Time.fixedDeltaTime;
				
			}
			injuriesNo ++;
			injury2render.color = AppController.injurycolor;
			
		}
		
		if (brush.GetComponent<Collider2D>().bounds.Intersects(injury2.GetComponent<Collider2D>().bounds )){
			
			AppController.injurycolor = new Color(injury2render.color.r, injury2render.color.g, injury2render.color.b, injury2render.color.a);
			
			if(AppController.injurycolor.a >0.4){
				
				AppController.injurycolor.a -= Time.fixedDeltaTime;
				
			}
			injuriesNo ++;
			injury2render.color = AppController.injurycolor;
			
		}
		
		if (cotton.GetComponent<Collider2D>().bounds.Intersects(injury3.GetComponent<Collider2D>().bounds )){
			
			AppController.injurycolor = new Color(injury3render.color.r, injury3render.color.g, injury3render.color.b, injury3render.color.a);
			
			if(AppController.injurycolor.a > 0.7){
				
				AppController.injurycolor.a -= Time.fixedDeltaTime;
				
			}
			injuriesNo ++;
			injury3render.color = AppController.injurycolor;
			
		}
		
		if (brush.GetComponent<Collider2D>().bounds.Intersects(injury3.GetComponent<Collider2D>().bounds )){
			
			AppController.injurycolor = new Color(injury3render.color.r, injury3render.color.g, injury3render.color.b, injury3render.color.a);
			
			if(AppController.injurycolor.a > 0.4){
				
				AppController.injurycolor.a -= Time.fixedDeltaTime;
				
			}
			injuriesNo ++;
			injury3render.color = AppController.injurycolor;
			
		}
		
		if (cotton.GetComponent<Collider2D>().bounds.Intersects(injury4.GetComponent<Collider2D>().bounds )){
			
			AppController.injurycolor = new Color(injury4render.color.r, injury4render.color.g, injury4render.color.b, injury4render.color.a);
			
			if(AppController.injurycolor.a > 0.7){
				
				AppController.injurycolor.a -= Time.fixedDeltaTime;
				
			}
			injuriesNo ++;
			injury4render.color = AppController.injurycolor;
			
		}
		
		
		if (brush.GetComponent<Collider2D>().bounds.Intersects(injury4.GetComponent<Collider2D>().bounds )){
			
			AppController.injurycolor = new Color(injury4render.color.r, injury4render.color.g, injury4render.color.b, injury4render.color.a);
			
			if(AppController.injurycolor.a > 0.4){
				
				AppController.injurycolor.a -= Time.fixedDeltaTime;
				
			}
			injuriesNo ++;
			injury4render.color = AppController.injurycolor;
			
		}

		// Nothing here lowers injuriesNo, so once the brush is enabled it stays enabled.
		if (injuriesNo >=4) {
			brush.GetComponent<Collider2D>().enabled=true;
		}
	}
	/// <summary>
	/// Empty, but having it lets the drag-end message reach this object without a missing-receiver
	/// error.
	/// </summary>
	public void MessageReceived2(){
	}
}
