#pragma warning disable 1591

using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityScript.Lang;
[Serializable]
public class MenuAds : MonoBehaviour
{
	public virtual void Start()
	{
		int num = UnityEngine.Random.Range(0, 7);
		if (num == 3)
		{
			MonoBehaviour.print(RuntimeServices.op_Addition("Iklan tayang=", num));
			gameObject.SendMessage("Start3");
		}
		else if (num == 5)
		{
		}
		else
		{
			MonoBehaviour.print(RuntimeServices.op_Addition("Iklan tidak tayang=", num));
		}
	}
	public virtual void Update()
	{
	}
	public virtual void Main()
	{
	}
}
#pragma warning restore 1591
