using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Records a drawn stroke, then builds a polygon collider from its points.
/// </summary>
public class Line : MonoBehaviour
{
	public float colOffset;
	public float colOffset1;
	private float valueX;
	private float valueY;
	
	public LineRenderer lineRender;
	public PolygonCollider2D polyCol;
	public Vector2 pointVector;
	public Vector2 endPoint;
	List<Vector2> points;
	
	public float distance ;
	public bool isMaxLength;
	
	/// <summary>
	/// The first call only sets the start point; later calls add a point only after moving over
	/// 0.01 units.
	/// </summary>
	public void UpdateLine (Vector2 mousePos)
	{
		//if no points add start point
		if (points == null) {
			points = new List<Vector2> ();
			//add a points to lines reperesents our start point
			setPoint (mousePos);
			return;
		}
		
		if (Vector2.Distance (points.Last (), mousePos) > 0.01f)
		{
			//Increment the distance traveled
			distance += Vector2.Distance (points.Last (), mousePos);
			// Once the total length reaches 50, points stop being added but the length still
			// grows.
			if(distance<50)
			{
			setPoint (mousePos);
			}
			
		}
	}
	
	
	// Adds a point to our line
	private void setPoint (Vector2 point)
	{
		points.Add (point);
		//passing the point for the final end point for future use
		endPoint=point;
		//setting the position of the line
		lineRender.positionCount = points.Count;
		// The renderer's size grows by one each call, so its points always match the list.
		lineRender.SetPosition (points.Count - 1, point);

		
	}
	/// <summary>
	/// Adds the points again in reverse, so a stroke A,B,C becomes A,B,C,C,B,A, a closed outline.
	/// </summary>
	public void GoToInitialPoint ()
	{
		for (int i = points.Count; i > 0; i--) {
			pointVector = points [i - 1];
			DrawCollider (pointVector);
		}
		DrawCollider ();
	}
	
	private void DrawCollider (Vector2 point)
	{
		points.Add (point);
	}
	/// <summary>
	/// Shifts points in the first half up and right, later ones down and left, to give the outline
	/// thickness.
	/// </summary>
	void DrawCollider ()
	{
		
		int count = points.Count;
		// The last point is never shifted; the collider is rebuilt after each change.
		for (int a = 0; a < count - 1; a++) {
			
			if (a <= points.Count / 2) {
				
				valueX = points [a].x + 0.06f;
				valueY = points [a].y + 0.07f;
			} else {
				
				valueX = points [a].x - 0.06f;
				valueY = points [a].y - 0.1f;
			}
			points [a] = new Vector2 (valueX, valueY);
			polyCol.points = points.ToArray ();
		}
	}
	
	
}
