/*
 * Each frame draws the outline of every path of this object's PolygonCollider2D with the
 * LineRenderer, in blue at width 0.1. Local path points are rotated by the object's z angle and
 * shifted by its position. Each path is closed by repeating its first point.
 */
using UnityEngine;

[System.Serializable]
public class PolyRender : MonoBehaviour {

public void Start () 
{
}


public void Update () 
{
  int awal = 0;
  for(int lp = 0;lp < (gameObject.GetComponent(typeof(PolygonCollider2D)) as PolygonCollider2D).pathCount;lp++)
  {
    Vector2[] pathData = (gameObject.GetComponent(typeof(PolygonCollider2D)) as PolygonCollider2D).GetPath(lp);
    
    LineRenderer linerenderer = (LineRenderer)GetComponent(typeof(LineRenderer));
	linerenderer.SetWidth(0.1f,0.1f);
	linerenderer.SetColors(Color.blue,Color.blue);
	// awal counts the vertices already written, so paths are appended one after another. Two
	// 4-point paths give 5 vertices each, and the second starts at index 5.
	linerenderer.SetVertexCount(awal + pathData.Length + 1);
	
	for(int i = 0; i < pathData.Length + 1 ; i++)
	{
		if(i == pathData.Length)
		{
				float angl = transform.eulerAngles.z;
				float x = pathData[0].x;
			    float y = pathData[0].y;
				float sin = Mathf.Sin(angl*Mathf.PI/180);
				float cos = Mathf.Cos(angl*Mathf.PI/180);
				
				float xx = x * cos - y * sin;
				float xy = x * sin + y * cos;
				
				float lx = xx + transform.position.x;
				float ly = xy + transform.position.y ;
				Vector2 yLama = new Vector2(lx,ly);
				
				linerenderer.SetPosition(awal + i,yLama);
		}
		else
		{
				float angl2 = transform.eulerAngles.z;
				float x2 = pathData[i].x;
			    float y2 = pathData[i].y;
				float sin2 = Mathf.Sin(angl2*Mathf.PI/180);
				float cos2 = Mathf.Cos(angl2*Mathf.PI/180);
				
				float xx2 = x2 * cos2 - y2 * sin2 ;
				float xy2 = x2 * sin2 + y2 * cos2 ;
				
				float ly2 = xy2 + transform.position.y ;
				float lx2 = xx2 + transform.position.x;
				Vector2 yLama2 = new Vector2(lx2,ly2);
				
				linerenderer.SetPosition(awal + i,yLama2);
		}
	}
	awal += pathData.Length + 1;
   }
  }
}
