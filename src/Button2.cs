using UnityEngine;

[System.Serializable]
public class Button2 : MonoBehaviour {
	public bool canNotPress = false;
	public bool hideButtons = false;
	public bool playSound = false;
	public AudioClip clickSound;
	public Color colorStart = new Color(.5f,.5f,.5f,1f);
	public Color colorEnd = new Color(.3f,.3f,.3f,1f);
	public GUITexture btn1;
	public GUITexture btn2;
	
	public void Update () {
		//Reset The buttons colors
		btn1.guiTexture.color = colorStart;
		btn2.guiTexture.color = colorStart;
		
		if(!canNotPress)
			PressButtons();
		HideButtons();
	}
	
	public void PressButtons(){
		//Check For Touches and make it true if you touch a button
		foreach(Touch hit in Input.touches){
			// Only Stationary and Moved darken a button; a touch in its Began frame leaves it
			// light for that one frame.
			if((hit.phase == TouchPhase.Stationary && btn1.HitTest(hit.position)) ||
			   (hit.phase == TouchPhase.Moved && btn1.HitTest(hit.position))){
				btn1.guiTexture.color = colorEnd;
			}else{
				// A click needs the finger to be lifted over the button; Canceled can never match
				// here since the phase is already Ended.
				if(hit.phase == TouchPhase.Ended && btn1.HitTest(hit.position) && hit.phase != TouchPhase.Canceled)				{
					if(playSound)//And if you released the button it sends out a click sound
					AudioSource.PlayClipAtPoint(clickSound, transform.position);
				}
			}
			if((hit.phase == TouchPhase.Stationary && btn2.HitTest(hit.position)) ||
			   (hit.phase == TouchPhase.Moved && btn2.HitTest(hit.position))){
				btn2.guiTexture.color = colorEnd;
			}else{
				if(hit.phase == TouchPhase.Ended && btn2.HitTest(hit.position) && hit.phase != TouchPhase.Canceled){
					if(playSound)//And if you released the button it sends out a click sound
					AudioSource.PlayClipAtPoint(clickSound, transform.position);
				}
			}
		}
	}
	
	/// <summary>
	/// Runs every frame even when pressing is off, so setting hideButtons hides or shows both
	/// buttons on the next Update.
	/// </summary>
	public void HideButtons(){
		//If you set HideButtons = true then it makes the buttons dissapear
		if(hideButtons){
			btn1.gameObject.SetActive(false);
			btn2.gameObject.SetActive(false);
		}else{
			btn1.gameObject.SetActive(true);
			btn2.gameObject.SetActive(true);
		}		
	}
}
