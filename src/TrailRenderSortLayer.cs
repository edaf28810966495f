/*
 * Sets the trail renderer's sorting order to the chosen layer on start.
 */
using UnityEngine;

public class TrailRenderSortLayer : MonoBehaviour
{
	public TrailRenderer trail;
	public int layer = 2;

	void Start ()
	{
		trail.sortingOrder = layer;
	}
}
