using UnityEngine;

	/// <summary>
	/// Keeps its object's GUIText label at its target's point on the screen.
	/// </summary>
	public class NameOrbit : MonoBehaviour
	{
		public Transform target;
		
		void Update ()
		{
			if (!target)
			{
				return;
			}
			
			// A GUIText is placed in viewport coordinates.
			transform.position = Camera.main.WorldToViewportPoint(target.position);
		}
	}
