/*
 * Start destroys the objects level2_k onward for levels saved as 2 in PlayerPrefs. On release, the
 * object pulses and the scene sahne loads after 0.5 seconds. Escape quits.
 */
using UnityEngine;

public class ilk_level_sahneyukle : MonoBehaviour 
{
	public string sahne;

	int flag,say,say2;
	float zaman;

	void Start()
	{

		//ESKİ LEVEL2
		
		if (PlayerPrefs.GetInt("level2")==2) 
		{

			// Each deeper check runs only when the one before it passed, so destruction stops at
			// the first level not saved as 2. For example, with level2=2, level3 unset (read as 0)
			// and level4=2, only level2_k is destroyed.
			Destroy(GameObject.Find("level2_k"));
			//ESKİ LEVEL3
			
			if (PlayerPrefs.GetInt("level3")==2) 
			{
				
				Destroy(GameObject.Find("level3_k"));
				//ESKİ LEVEL4
				
				if (PlayerPrefs.GetInt("level4")==2) 
				{

					Destroy(GameObject.Find("level4_k"));
					//ESKİ LEVEL5
					
					if (PlayerPrefs.GetInt("level5")==2) 
					{
						
						Destroy(GameObject.Find("level5_k"));
						//ESKİ LEVEL6
						
						if (PlayerPrefs.GetInt("level6")==2) 
						{
							
							Destroy(GameObject.Find("level6_k"));
							//ESKİ LEVEL7
							
							if (PlayerPrefs.GetInt("level7")==2) 
							{
								
								Destroy(GameObject.Find("level7_k"));
								//ESKİ LEVEL8
								
								if (PlayerPrefs.GetInt("level8")==2) 
								{
									
									Destroy(GameObject.Find("level8_k"));
									//ESKİ LEVEL9
									
									if (PlayerPrefs.GetInt("level9")==2) 
									{
										
										Destroy(GameObject.Find("level9_k"));
										
									}
									
								}
								
							}
							
						}
						
					}
					
				}
				
			}
			
		}

	}


	void OnMouseUp()
	{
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
			// Once 0.5 seconds have passed, the load is requested again on every frame until the
			// scene changes.
			if (zaman>=0.5)
			{
				
				Application.LoadLevel(sahne); 
				
			}

			// The pulse counts frames, not time. Three frames grow by 0.1 and three shrink by 0.1,
			// so the object returns to its start size.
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
