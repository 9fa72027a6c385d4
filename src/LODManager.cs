/*
 * Shows one of Models at a time by camera distance: Start hides all, Update picks the first index
 * whose Distances entry exceeds the distance, else the last index, and SetLOD swaps models when
 * that index changes.
 */
using System.ComponentModel.Design;
using UnityEngine;

public class LODManager : MonoBehaviour {

	public float[] Distances;
	public GameObject[] Models;
	
	/// <summary>
	/// -2 matches no stage, so the first Update always calls SetLOD, and SetLOD's negative check
	/// skips hiding a previous model.
	/// </summary>
	private int current = -2;
	
	// Use this for initialization
	void Start () {
		for (int i = 0; i < Models.Length; i++){
			Models[i].SetActiveRecursively(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
			float distance = Vector3.Distance(Camera.main.transform.position,transform.position);
			
			int nextStage = -1;
			for (int i = 0; i < Distances.Length;i++){
				if (distance < Distances[i]){
					nextStage = i;
					i = Distances.Length;
				}
			}
			
			if (nextStage == -1)
				nextStage = Distances.Length-1;
			
			if (current != nextStage)
				SetLOD (nextStage);
	}
	
	void SetLOD (int stage)
	{
		Models[stage].SetActiveRecursively(true);
		if (current >= 0)
			Models[current].SetActiveRecursively(false);
		
		current = stage;
	}
}
