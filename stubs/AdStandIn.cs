// Stand-in for the ad service, which is not rebuilt: a script on the object that the game messages
// (Start2, Start3, showcuk), saying that an ad would show.
using UnityEngine;

public class AdStandIn : MonoBehaviour
{
	public void Start2() => print("Ad would show (Start2)");
	public void Start3() => print("Ad would show (Start3)");
	public void showcuk() => print("Ad would show (showcuk)");
}
