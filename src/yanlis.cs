/*
 * On release, plays yanlis_ses and hides k3. If k3 is already hidden, it hides k2 instead and
 * flags a scene change. "carpi" then grows for 12 frames and shrinks for 4.
 */
using UnityEngine;

public class yanlis : MonoBehaviour 
{

	public AudioClip yanlis_ses;
	public int adet;
	public string sahne;
	
	int z_sahne,flag,say,say2;
	float zaman;
	
	void Start () 
	{
	
	}
	


	void OnMouseUp()
	{

		flag=1;
		audio.PlayOneShot(yanlis_ses);


		// If both k3 and k2 are already hidden, neither branch runs and only the sound and
		// animation play.
		if (GameObject.Find("k3").renderer.enabled==true) 
		{

			GameObject.Find("k3").renderer.enabled=false;
		}

		else if (GameObject.Find("k2").renderer.enabled==true) 
		{
			GameObject.Find("k2").renderer.enabled=false;
			z_sahne=1;
		}
	}

	void Update () 
	{
		if (flag==1) 
		{

			// Set only after k2 is hidden. In that case the scene sahne loads once 0.5 seconds
			// have passed.
			if (z_sahne==1) 
			{

				zaman+=Time.deltaTime;
				if (zaman>=0.5)
				{
					
					Application.LoadLevel(sahne); 
					
				}
 
			}

			say++;
			if (say<13) 
			{
				GameObject.Find("carpi").transform.localScale+=new Vector3(0.1f,0.1f,0);
			}
			
			else
			{
				say2++;
				if (say2<5) {
					GameObject.Find("carpi").transform.localScale-=new Vector3(0.1f,0.1f,0);
				}
			}
			
		}
	}
}
