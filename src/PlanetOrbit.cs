/*
 * Drives a planet object around its sun. Each frame it spins the planet on its own up axis, and in
 * LateUpdate it orbits the planet around the sun's position. A mouse release toggles a pause that
 * zeroes the speed and tints the planet; the next release restores both. The sun object is active
 * only while the main camera is within 25 units of it.
 */
using System;

using UnityEngine;

	public class PlanetOrbit : MonoBehaviour
	{
		public GameObject sun;
		public float speed;
		public float self;
		
		private float prevspeed;

		public bool toRun = true;
		
		public Vector3 axis = Vector3.up;
		
		Color	prevcolor = Color.white;
		
		void Start ()
		{
			// Spin rate in degrees per second, picked once per instance from
			// Utility.RandomMinMax(45, 75).
			self = Utility.RandomMinMax(45, 75);
		}

		// Update is called once per frame
		void Update ()
		{
			Transform cam = Camera.main.transform;
			Vector3 v = cam.transform.position - sun.transform.position;
			// Euclidean camera-to-sun distance; e.g. v = (15, 20, 0) gives 25, which is not above
			// the limit, so the sun stays active.
			double d = Math.Sqrt(Math.Pow(v.x,2)+Math.Pow(v.y,2)+Math.Pow(v.z,2));
			if(d > 25)
			{
				sun.active = false;
			}
			else
			{
				sun.active = true;
			}
			
			if(toRun) transform.Rotate(Vector3.up * self * Time.deltaTime);
		}

		void LateUpdate()
		{
			// Orbit step in degrees per second around axis, taken after this frame's Update has
			// spun the planet.
			if(toRun)
			{
				transform.RotateAround (sun.transform.position, axis, speed * Time.deltaTime);
			}
		}
		
		void OnMouseEnter()
		{
		}
		
		void OnMouseDown()
		{
			if(Input.GetMouseButton(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if(Physics.Raycast(ray, out hit))
				{
					if(hit.transform == transform)
					{
						Debug.Log(transform.name);
					}
				}
			}
		}
		
		void OnMouseUp()
		{
			if(toRun)
			{
				// Pausing stores speed and colour so the resume branch can put them back; the
				// magenta tint has alpha 0.
				toRun = false;
				prevspeed = speed;
				speed = 0f;
				prevcolor = renderer.material.color;
				renderer.material.color = new Color(Color.magenta.r, Color.magenta.g, Color.magenta.b, 0);
			}
			else
			{
				speed = prevspeed;
				toRun = true;
				// Restores the colour found before pausing.
				renderer.material.color = prevcolor;
			}
			GUILayer layer = Camera.main.GetComponent<GUILayer>();
			if (null != layer.HitTest(Input.mousePosition))
			{
				Debug.Log(layer.HitTest(Input.mousePosition).name);
			}
		}
		
		
	}
