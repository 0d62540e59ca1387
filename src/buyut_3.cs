/*
 * Spins the object 3 degrees each frame. From 2 seconds on, it grows by 0.1 for three frames, then
 * plays ses once.
 */
using UnityEngine;

public class buyut_3 : MonoBehaviour 
{
	public AudioClip ses;
	float zaman;
	int flag;

	void Start () 
	{
	
	}
	
	void Update () 
	{

		transform.Rotate(0,0,3);
		zaman+=Time.deltaTime;

		if (zaman>=2) 
		{
			flag++;

			if (flag< 4) 
			{
				transform.localScale+=new Vector3(0.1f,0.1f,0);
			}

			if (flag==4) 
			{
				audio.PlayOneShot(ses);
			}


		}


	}
}
