/*
 * A mouse release plays a clip and hides k3, or else k2. Hiding k2 loads the scene named sahne 0.5
 * seconds later, while carpi2 grows and then shrinks.
 */
using UnityEngine;

public class yanlis2 : MonoBehaviour {
public AudioClip yanlis_ses;
public string sahne;
float zaman;
int flag=0;
int say=0;
int say2=0;
int z_sahne=0;
	// Use this for initialization
	void Start () {
	}
	
	void OnMouseUp () {
		flag=1;
			audio.PlayOneShot(yanlis_ses);
								if(GameObject.Find("k3").renderer.enabled)
                               {GameObject.Find("k3").renderer.enabled=false;}
							   else if(GameObject.Find("k2").renderer.enabled)
							   {GameObject.Find("k2").renderer.enabled=false;
							   z_sahne=1;}
	}
	void Update()
	{
		if(flag==1)
		{
			if(z_sahne==1){
			zaman=zaman+Time.deltaTime;
			if(zaman>=0.5)
			{Application.LoadLevel(sahne);}
			}
			say++;
			// Frames 1 to 12 each add 0.1 to x and y, then four frames subtract it, for a net
			// growth of 0.8.
			if(say<13)
			{
			GameObject.Find("carpi2").transform.localScale=GameObject.Find("carpi2").transform.localScale+new Vector3(0.1f,0.1f,0);
			}
			else
			{say2++;
			if(say2<5){
			GameObject.Find("carpi2").transform.localScale=GameObject.Find("carpi2").transform.localScale-new Vector3(0.1f,0.1f,0);
			}
			}

		}
	} 
}
