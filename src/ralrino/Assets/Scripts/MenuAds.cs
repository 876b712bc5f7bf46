using System;
using UnityEngine;
[Serializable]
public class MenuAds : MonoBehaviour
{
	public virtual void Start()
	{
		// Integer Range excludes 7, so num is 0 to 6, and only 3 (one chance in seven) sends
		// Start3.
		int num = UnityEngine.Random.Range(0, 7);
		if (num == 3)
		{
			print("Iklan tayang=" + num);
			// Invokes methods named Start3 on this GameObject's components.
			gameObject.SendMessage("Start3");
		}
		else if (num == 5)
		{
		}
		else
		{
			print("Iklan tidak tayang=" + num);
		}
	}
	public virtual void Update()
	{
	}
}
