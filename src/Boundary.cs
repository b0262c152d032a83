/*
 * Plain holder for a 2D min/max pair, both starting at the origin.
 */
using UnityEngine;

public class Boundary
{ 
	public Vector2 min = Vector2.zero; 
	public Vector2 max = Vector2.zero; 
}
