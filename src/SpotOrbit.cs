/*
 * Keeps a spot object halfway between its target and the main camera, facing the target, whenever
 * the camera is within 25 units of it.
 */
using System;

using UnityEngine;

	public class SpotOrbit : MonoBehaviour
	{
		public Transform target;
		public Transform cam;

		public Vector3 offset = (new Vector3(3,3,0))+Vector3.up;
		
		void Start ()
		{

		}
		
		void Update ()
		{
			if (!target)
			{
				return;
			}
			
			cam = Camera.main.transform;
			
			Vector3 v = cam.transform.position - target.position;
			double d = Math.Sqrt(Math.Pow(v.x,2)+Math.Pow(v.y,2)+Math.Pow(v.z,2));
			if(d < 25)
			{
				// E.g. target at (0,0,0) and camera at (10,0,0) put the spot at (5,0,0).
				transform.position = (target.transform.position)+((cam.transform.position - target.position)/2);
				transform.LookAt(target);
			}

		}
	}
