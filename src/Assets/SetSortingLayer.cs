using UnityEngine;

/// <summary>
/// Update also runs in the editor, so sorting changes show up without entering play mode.
/// </summary>
[ExecuteInEditMode]
public class SetSortingLayer : MonoBehaviour {
   // Should be a renderer that is in the sorting layer we want to set.
	public Renderer MyRenderer;  
	// The name of the sorting layer we want to use.
	public string MySortingLayer; 
	// The sorting order in the layer that we want to use.
	public int MySortingOrderInLayer;

	private void Start()
	{
		if (MyRenderer == null)
		{
			MyRenderer = GetComponent<Renderer>();
		}
	}

	private void Update () {
		// The lookup is repeated every frame. With MyRenderer left empty, the object needs its own
		// Renderer for the next lines.
		if (MyRenderer == null)
		{
			MyRenderer = GetComponent<Renderer>();
		}

		MyRenderer.sortingLayerName = MySortingLayer;
		MyRenderer.sortingOrder = MySortingOrderInLayer;
	}
}
