using UnityEngine;

[System.Serializable]
public class FPS : MonoBehaviour {
	
	/**
	 * fps holds the calculated frames per second.
	 * This is the same number as would appear
	 * if one used the built-in Unity FPS meter,
	 * but with a customiseable updateRate.
	 */
	public int frameCount = 0;
	public float dt = 0.0f;
	public float fps = 0.0f;
	public float updateRate = 4.0f;
	// 4 updates per sec., to even out the fps indicator
	
	// Called from Unity3D
	public void  Update (){
		frameCount++;		
		dt += Time.deltaTime;
		 
		// 4 updates per sec - to even it out	  
	    if (dt > 1.0f/updateRate)	    
		{
			// Average over the window, e.g. 16 frames in 0.26 s gives about 61.5 fps.
			fps = frameCount / dt ;
			frameCount = 0;
			// Subtracting the window instead of zeroing keeps the overshoot, so rounding errors do
			// not pile up over time.
			dt -= 1.0f/updateRate;
		}
		print (fps);
	}
}
