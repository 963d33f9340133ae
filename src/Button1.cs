using UnityEngine;

[System.Serializable]
public class Button1 : MonoBehaviour {
	
	public bool canNotPress = false; 
	public bool hideButtons = false;
	public bool playSound = false;
	public AudioClip clickSound;
	public Color colorStart = new Color(.5f,.5f,.5f,1f);
	public Color colorEnd = new Color(.3f,.3f,.3f,1f);
	public float firstPressLocation; 
	public GUITexture btn1;
	public GUITexture screen;
	public bool touchedButton = false;
	public float originalScreen;
	
	public void Start () { 
		//Make the black screen 20 pixels wider so that it can draw around the screen, then put it on the opposite side of the screen		
		Rect inset = screen.pixelInset;
		inset.width = Screen.width + 20;
		inset.height = Screen.height + 20;
		// Puts the overlay fully left of the screen edge, ready to be dragged in.
		inset.x = -inset.width;
		screen.pixelInset = inset;
		// Taken before y is changed; on a 1280-wide screen this is -1300.
		originalScreen = -screen.pixelInset.width;
		inset.y = -inset.height/2;
		screen.pixelInset = inset;
	}
	
	public void Update () {
		if(!canNotPress){
			PressButtons();
		}
		HideButtons();
	}
    
	public void PressButtons(){
		foreach(Touch hit in Input.touches){
			if(btn1.HitTest(hit.position) && hit.phase != TouchPhase.Ended)
				{// Check if you touched the button	
					touchedButton = true; 
					// Zero means no drag yet; a real press at exactly x = 0 is treated the same
					// and gets overwritten.
					if(firstPressLocation == 0)
						firstPressLocation = hit.position.x;
				}else{
					// Any ended touch, even off the slider, ends the drag and snaps it.
					if(hit.phase == TouchPhase.Ended)
					{	// If you released still check wich side it needs to snap to
						touchedButton = false;
						leftRight();
					}
				}
			
			if(touchedButton == true)
			{/* If it touches it, it will follow your finger, we use +20 pixels because your finger may touch it at an offset,
									however when you lift your finger it will check wich side it is closest to*/
				Rect temp = btn1.guiTexture.pixelInset;
				// Offset from where the finger first landed keeps the slider from jumping to it.
				temp.x = hit.position.x - firstPressLocation+20;
				btn1.guiTexture.pixelInset = temp;
				
				temp = screen.guiTexture.pixelInset;
				// The overlay's left edge stays a fixed distance behind the slider, so it trails
				// the finger.
				temp.x = btn1.guiTexture.pixelInset.x + originalScreen + 60;
				screen.guiTexture.pixelInset = temp;
			}
		}
	}
	
	public void leftRight(){ 
		// Screen.width/2 is integer division, so odd widths round the midpoint down.
		if(btn1.guiTexture.pixelInset.x < Screen.width/2)
		{/*If it is on the left, it needs to move back 60 pixels to the left side, + 60px because we want to use it 				 for selecting the levels. 
						Every level button is 60x60.*/
			firstPressLocation = 0;
			Rect temp = btn1.guiTexture.pixelInset;
			temp.x = -60;
			btn1.guiTexture.pixelInset = temp;
			temp = screen.guiTexture.pixelInset;
			temp.x = btn1.guiTexture.pixelInset.x + originalScreen;
			screen.guiTexture.pixelInset = temp;
		}else{/*If it is on the right, it needs to move back to the right side, 93 px from the right edge of the screen*/						
			Rect temp = btn1.guiTexture.pixelInset;
			temp.x = Screen.width-93;
			btn1.guiTexture.pixelInset = temp;
			temp = screen.guiTexture.pixelInset;
			temp.x = btn1.guiTexture.pixelInset.x + originalScreen +93;
			screen.guiTexture.pixelInset = temp;
		}
	}
	
	public void HideButtons(){
		//If you set HideButtons = true then it makes the buttons dissapear
		if(hideButtons)
			btn1.gameObject.SetActive(false);
		else
			btn1.gameObject.SetActive(true);	
	}
}
