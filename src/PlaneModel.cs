/*
 * Shows only the model at the given index; an index out of range hides every model.
 */
using UnityEngine;

public class PlaneModel : MonoBehaviour
{
	// One model object per plane
	public GameObject[] models;

	public int modelCount { get { return models.Length; } }

	public void SetModel (int index, bool animate)
	{
		for (int i = 0; i < models.Length; i++)
		{
			models[i].SetActive (i == index);
		}
	}
}
