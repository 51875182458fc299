/*
 * Pulses the Phone's scale between about 0.985 and 1.01 and loads scene 1 on the first click or
 * key press. Loading stays true afterwards, so the load is requested only once while the pulse
 * continues.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Transmission.Runtime.Components
{
	public class MainMenu : MonoBehaviour 
	{
		public	Transform	Phone;
		public	float		Speed					=	0.1f;
		public	float		ScaleDirection	=	-1;
		public	bool		Loading;
		
		public void Update () 
		{
			Vector3	scale	=	Phone.localScale;
			scale			+=	new Vector3(Time.deltaTime, Time.deltaTime, 0) * ScaleDirection * Speed;
			Phone.localScale	=	scale;
			
			if(scale.x < 0.985f)
			{
				ScaleDirection	=	1;
			}
			else if(scale.x > 1.01f)
			{
				ScaleDirection	=	-1;
			}
			
			if(Loading)
			{
				return;
			}
			
			Loading	=	(Input.GetMouseButtonDown(0) || Input.anyKey);
			
			if(Loading)
			{
				SceneManager.LoadScene(1);
			}
		}
	}
}
