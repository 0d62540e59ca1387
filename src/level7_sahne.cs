/*
 * On release, saves level7 as 2 in PlayerPrefs, pulses the object over six frames, and loads sahne
 * after 0.5 seconds. Escape quits.
 */
using UnityEngine;

public class level7_sahne : MonoBehaviour 
{
	
	public string sahne;
	
	int level7,flag,say,say2;
	float zaman;
	
	void Start () 
	{
		
	}
	
	
	void OnMouseUp()
	{
		level7=2;
		PlayerPrefs.SetInt("level7",level7);
		// Saved at once. ilk_level_sahneyukle only reads this key when levels 2 through 6 are also
		// 2.
		PlayerPrefs.Save();
		flag=1;
	}
	
	void OnMouseDown()
	{
		
	}
	
	void Update () 
	{
		
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			
			Application.Quit();
			
		}

		if (flag==1) 
		{
			
			zaman+=Time.deltaTime;
			if (zaman>=0.5)
			{
				
				Application.LoadLevel(sahne); 
				
			}
			
			
			say++;
			if (say<4) 
			{
				transform.localScale+=new Vector3(0.1f,0.1f,0);
			}
			
			
			else
			{
				say2++;
				if (say2<4) {
					transform.localScale-=new Vector3(0.1f,0.1f,0);
				}
			}
			
		}


		
	}
}
