/*
 * On release, plays dogru_ses and animates the object named "tik". It grows by 0.1 for 16 frames,
 * then shrinks for 4, ending 1.2 larger.
 */
using UnityEngine;

public class dogru : MonoBehaviour 
{
	public AudioClip dogru_ses;
	int flag,say,say2;

	void Start () 
	{
	

	}
	


	void OnMouseUp()
	{
		flag=1;
		audio.PlayOneShot(dogru_ses);
	}

	void Update () 
	{
		if (flag==1) 
		{


			say++;
			if (say<17) 
			{
				GameObject.Find("tik").transform.localScale+=new Vector3(0.1f,0.1f,0);
			}

			else            
			{
				say2++;
				if (say2<5) {
					GameObject.Find("tik").transform.localScale-=new Vector3(0.1f,0.1f,0);
				}
			}


		}
	
	}


}
